/*
 * Checks GamePad's start, its windows and its ending. Most tests use the app the fixture runs in
 * the test process: they call its controls on the UI thread, or queue clicks with BeginInvoke
 * where a message box or dialog would block. Tests that would end GamePad, or that need another
 * instance, run a separate mono process through StartProcess. That process is GamePad.exe itself
 * or the test assembly with ChildProgram's arguments.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GamePad.Tests
{
    public class StartTests : GamePadTest
    {
        public StartTests(GamePadFixture fixture) : base(fixture) { }

        /// <summary>
        /// Runs a program under mono with its stdout redirected, by default in the fixture's
        /// folder; the quotes keep a path with spaces as one argument.
        /// </summary>
        internal static Process StartProcess(string program, string arguments, string directory = null)
        {
            return Process.Start(new ProcessStartInfo("mono", "\"" + program + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = directory ?? GamePadFixture.Dir,
            });
        }

        [Fact]
        public void StartShowsNoDeviceConnectedAndWritesMainSettings()
        {
            // The start page is the no-connection page, reached through its private field, and the
            // gamepad page must be hidden.
            UserControlNoConnection page = (UserControlNoConnection)Field(app, "userControlNoConnection");
            Assert.True(Ui(() => page.Visible && !app.userControlGamePad.Visible));
            Assert.Equal("no device connected", page.noConnectionLabel.Text);
            Assert.Equal("add device manually", Find<Button>(page, "buttonAddDevice").Text);
            // Starting writes a [Main] section whose first entry is debug=0.
            string[] ini = File.ReadAllLines(Path.Combine(GamePadFixture.Dir, "GamePad.ini"));
            Assert.Equal("debug=0", ini[Array.IndexOf(ini, "[Main]") + 1]);
        }

        [Fact]
        public void SecondStartExitsAtOnce()
        {
            string exe = Path.Combine(GamePadFixture.Dir, "GamePad.exe");
            using (Process first = StartProcess(exe, ""))
            {
                try
                {
                    // The first instance must still be running after four seconds, which also
                    // gives it time to start before the second one.
                    Assert.False(first.WaitForExit(4000));
                    using (Process second = StartProcess(exe, ""))
                    {
                        // The second instance must end by itself within ten seconds with code 0,
                        // and leave the first one running.
                        Assert.True(second.WaitForExit(10000));
                        Assert.Equal(0, second.ExitCode);
                    }
                    Assert.False(first.HasExited);
                }
                finally
                {
                    // The first instance is killed in any case, since nothing else here ends it.
                    first.Kill();
                }
            }
        }

        [Fact]
        public void AddDeviceFormRejectsMalformedIpAndPort()
        {
            Button add = Find<Button>((Control)Field(app, "userControlNoConnection"), "buttonAddDevice");
            // The form is opened through the no-connection page's button, as a user would open it.
            Ui(add.PerformClick);
            AddDeviceForm form = app.addDeviceForm;
            Assert.True(Ui(() => form.Visible));
            Assert.Equal("add device manually", form.Text);
            // Each row holds an IP, a port and the expected error: an octet above 255, a port with
            // a letter, and ports one below and one above the allowed 24555 to 24675.
            foreach (string[] input in new[] {
                new[] { "1.2.3.999", "24560", "The IP address you entered is malformed." },
                new[] { "127.0.0.1", "24a", "The port you entered is not a number." },
                new[] { "127.0.0.1", "24554", "The port must be between 24555 and 24675." },
                new[] { "127.0.0.1", "24676", "The port must be between 24555 and 24675." } })
            {
                Ui(() =>
                {
                    Find<TextBox>(form, "textBoxIp").Text = input[0];
                    Find<TextBox>(form, "textBoxPort").Text = input[1];
                });
                // The click is queued with BeginInvoke because the error box it shows holds the UI
                // thread until answered; MessageBoxOpen then waits for that box.
                form.BeginInvoke(new MethodInvoker(Find<Button>(form, "buttonConnect").PerformClick));
                Form box = MessageBoxOpen();
                Assert.Equal(input[2], MessageBoxText(box));
                Assert.Equal("Error", box.Text);
                MessageBoxAnswer(box, "OK");
                // After OK the form stays open with Connect usable for the next try.
                Assert.True(Ui(() => form.Visible && Find<Button>(form, "buttonConnect").Enabled));
            }
            Ui(Find<Button>(form, "buttonCancel").PerformClick);
            Assert.False(Ui(() => form.Visible));
        }

        [Fact]
        public void TrayIconShowsWindowAndInfo()
        {
            NotifyIcon icon = (NotifyIcon)Field(app, "notifyIcon");
            Assert.True(icon.Visible);
            // Each way of showing the window starts from a hidden window: first the icon's
            // double-click handler, then the tray menu's settings item.
            Ui(app.Hide);
            Ui(() => Call(app, "notifyIcon_DoubleClick", icon, EventArgs.Empty));
            Assert.True(Ui(() => app.Visible));
            Ui(app.Hide);
            Ui(((ToolStripMenuItem)Field(app, "settingsToolStripMenuItem")).PerformClick);
            Assert.True(Ui(() => app.Visible));
            // right-click: Mono's NotifyIcon opens the menu itself
            Ui(() => Call(app, "notifyIcon_MouseUp", icon, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            Assert.Same(Field(app, "contextMenuStrip"), icon.ContextMenuStrip);

            // The info item is queued rather than run through Ui, so the test can look for the box
            // while the click is being handled.
            app.BeginInvoke(new MethodInvoker(((ToolStripMenuItem)Field(app, "infoToolStripMenuItem")).PerformClick));
            InfoBox info = null;
            Wait.Until(() => (info = Application.OpenForms.OfType<InfoBox>().FirstOrDefault(form => form.Visible)) != null, 10000, "the info box");
            Assert.Equal("Info", info.Text);
            // The box's texts are read through its own Invoke and must include the assembly's
            // version.
            string[] texts = (string[])info.Invoke(new Func<string[]>(() => info.Controls.Cast<Control>().Select(control => control.Text).ToArray()));
            Assert.Contains("Version " + typeof(App).Assembly.GetName().Version, texts);
            Assert.Contains("GamePad App for Android / Windows", texts);
            info.BeginInvoke(new MethodInvoker(Find<Button>(info, "buttonOK").PerformClick));
            Wait.Until(() => info.IsDisposed, 5000, "info box closed");
        }

        [Fact]
        public void ClosingAsksAndNoHidesCancelKeepsMinimizeHides()
        {
            // Close asks first: Cancel keeps the window shown, No hides it while the program goes
            // on, and minimizing hides it as well.
            app.BeginInvoke(new MethodInvoker(app.Close));
            Form box = MessageBoxOpen();
            Assert.Equal("Exit application?", box.Text);
            MessageBoxAnswer(box, "Cancel");
            Assert.True(Ui(() => app.Visible));

            app.BeginInvoke(new MethodInvoker(app.Close));
            MessageBoxAnswer(MessageBoxOpen(), "No");
            Wait.Until(() => !Ui(() => app.Visible), 5000, "window hidden");

            // gamePadFormShow brings the window back before the minimize check.
            Ui(app.gamePadFormShow);
            Ui(() => app.WindowState = FormWindowState.Minimized);
            Wait.Until(() => !Ui(() => app.Visible), 5000, "window hidden");

        }

        [Fact]
        public void ClosingWithYesEndsTheProgram()
        {
            // Yes would end the test run's own process, so it runs in a child. ChildProgram exits
            // with 3 after about 30 seconds if GamePad has not ended, and the 40 second limit
            // leaves room for that.
            using (Process child = StartProcess(Path.Combine(GamePadFixture.Dir, "GamePad.Tests.exe"), "close-yes"))
            {
                Assert.True(child.WaitForExit(40000));
                Assert.Equal(0, child.ExitCode);
            }
        }

        [Fact]
        public void TrayExitSendsExitToEveryPhoneAndEnds()
        {
            // Two silent phones on their own loopback addresses are passed to the child as
            // IP:port, so the child adds them by hand.
            using (Phone first = new Phone("127.0.0.5", "u-exit-1", "--silent"))
            using (Phone second = new Phone("127.0.0.6", "u-exit-2", "--silent"))
            using (Process child = StartProcess(Path.Combine(GamePadFixture.Dir, "GamePad.Tests.exe"), "tray-exit 127.0.0.5:" + first.Port + " 127.0.0.6:" + second.Port))
            {
                // Stdout is read from the start, so the thread stacks ChildProgram writes when
                // GamePad does not end appear in the failure message.
                System.Threading.Tasks.Task<string> output = child.StandardOutput.ReadToEndAsync();
                Assert.True(child.WaitForExit(45000));
                Assert.True(child.ExitCode == 0, "exit code " + child.ExitCode + ", output:\n" + output.Result);
                // Each phone, not just the first, must have received exit.
                first.WaitFor("exit");
                second.WaitFor("exit");
            }
        }
    }
}
