using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GamePad.Tests
{
    /// <summary>
    /// GamePad, started once for the test run the way Program.Main starts it, on a UI thread of
    /// its own. Its GamePad.ini and the user32 stand-in's log lie in this folder.
    /// </summary>
    public class GamePadFixture : IDisposable
    {
        public static readonly string Dir = Path.GetDirectoryName(typeof(App).Assembly.Location);
        public static readonly string User32Log = Path.Combine(Dir, "user32.log");
        public readonly App App;

        public GamePadFixture()
        {
            App = StartApp();
        }

        /// <summary>
        /// Stops what is left of GamePad's threads, so that the test run can end, also after
        /// GamePad has ended: the devices, while the UI thread still runs; the UI thread, where
        /// GamePad's window is still there, which would otherwise be aborted and show that in a
        /// message box, with its tray icon; the thread that waits for announcements, woken by a
        /// datagram.
        /// </summary>
        public void Dispose()
        {
            foreach (Device device in App.Devices.ToArray())
                device.stopAll();
            if (App.IsHandleCreated)
                App.Invoke(new MethodInvoker(() =>
                {
                    ((NotifyIcon)GamePadTest.Field(App, "notifyIcon")).Dispose();
                    Application.ExitThread();
                }));
            typeof(App).GetField("exit", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(App, true);
            using (System.Net.Sockets.UdpClient udp = new System.Net.Sockets.UdpClient())
                udp.Send(new byte[1], 1, "127.0.0.1", 24466);
        }

        public static App StartApp()
        {
            Environment.SetEnvironmentVariable("USER32_LOG", User32Log);
            MethodInfo main = typeof(App).Assembly.GetType("GamePad.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Thread ui = new Thread(() => main.Invoke(null, new object[] { new string[0] })) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            App app = null;
            Wait.Until(() => (app = Application.OpenForms.OfType<App>().FirstOrDefault()) != null && app.IsHandleCreated, 20000, "GamePad's window");
            Wait.Until(() => (bool)app.Invoke(new Func<bool>(() => app.Visible)), 10000, "GamePad shown");
            return app;
        }
    }

    [CollectionDefinition("GamePad")]
    public class GamePadCollection : ICollectionFixture<GamePadFixture> { }

    public static class Wait
    {
        public static void Until(Func<bool> condition, int milliseconds = 10000, string what = "condition")
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    if (condition())
                        return;
                }
                catch (InvalidOperationException) { }
                catch (ArgumentOutOfRangeException) { }
                catch (NullReferenceException) { }
                if (watch.ElapsedMilliseconds > milliseconds)
                    throw new TimeoutException("waited " + milliseconds + " ms for " + what);
                Thread.Sleep(50);
            }
        }
    }

    /// <summary>
    /// The phone stand-in (stubs/Phone) in a process of its own, with its stdin and stdout.
    /// </summary>
    public sealed class Phone : IDisposable
    {
        private static int nextPort = 24555;
        public readonly string Ip;
        public readonly int Port = Interlocked.Increment(ref nextPort);
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public Phone(string ip, string uid, string settings = "")
        {
            Ip = ip;
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(GamePadFixture.Dir, "Phone.exe") + "\" --ip " + ip + " --port " + Port + " --uid " + uid + " " + settings)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            WaitFor("listening on " + ip + ":" + Port);
        }

        public string[] Lines
        {
            get { lock (lines) return lines.ToArray(); }
        }

        public void Send(string command)
        {
            process.StandardInput.WriteLine(command);
            process.StandardInput.Flush();
        }

        public void WaitFor(string line, int milliseconds = 10000)
        {
            Wait.Until(() => Lines.Contains(line), milliseconds, "phone line \"" + line + "\"");
        }

        public void Dispose()
        {
            try
            {
                Send("quit");
                process.WaitForExit(3000);
            }
            catch (Exception) { }
            if (!process.HasExited)
                process.Kill();
        }
    }

    /// <summary>
    /// Base of the tests: reaches into the running App, starts phones and, after each test, has
    /// them leave, so that the next test finds GamePad with no device.
    /// </summary>
    [Collection("GamePad")]
    public abstract class GamePadTest : IDisposable
    {
        protected readonly App app;
        private readonly List<Phone> phones = new List<Phone>();

        protected GamePadTest(GamePadFixture fixture)
        {
            app = fixture.App;
            Ui(() =>
            {
                app.gamePadFormShow();
                app.addDeviceForm.Hide();
            });
            // under Mono with a window manager a minimized window comes back on a later call
            Wait.Until(() =>
            {
                Thread.Sleep(200);
                return Ui(() => app.Visible) || Ui(() => { app.gamePadFormShow(); return false; });
            }, 10000, "GamePad shown");
            File.Delete(GamePadFixture.User32Log);
        }

        public virtual void Dispose()
        {
            foreach (Phone phone in phones)
            {
                phone.Send("exit");
                try { Wait.Until(() => DeviceOf(phone) == null, 5000, "device gone"); }
                catch (TimeoutException) { }
                phone.Dispose();
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                if (form != app && form != app.addDeviceForm && form.Visible)
                    form.BeginInvoke(new MethodInvoker(form.Close));
        }

        protected void Ui(Action action)
        {
            Ui<object>(() => { action(); return null; });
        }

        /// <summary>
        /// Runs on GamePad's UI thread; fails at once, not swallowed by Wait.Until, once GamePad
        /// has ended.
        /// </summary>
        protected T Ui<T>(Func<T> function)
        {
            if (!app.IsHandleCreated)
                throw new Xunit.Sdk.XunitException("GamePad has ended: its window is gone");
            return (T)app.Invoke(function);
        }

        internal static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        internal static object Call(object owner, string name, params object[] arguments)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, arguments);
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        protected Phone StartPhone(string ip, string uid, string settings = "")
        {
            Phone phone = new Phone(ip, uid, settings);
            phones.Add(phone);
            return phone;
        }

        protected Device DeviceOf(Phone phone)
        {
            return app.Devices.ToArray().FirstOrDefault(device => device != null && device.ip == phone.Ip && !device.disposed);
        }

        /// <summary>
        /// Waits until the phone's device shows its settings page, and selects its tab.
        /// </summary>
        protected Device Connect(Phone phone)
        {
            Device device = null;
            Wait.Until(() => (device = DeviceOf(phone)) != null && device.initialized && device.tabPageContent is UserControlDevicePro, 15000, "device of " + phone.Ip);
            Wait.Until(() => phone.Lines.Any(line => line.StartsWith("button vibration: ")), 10000, "the settings sent to the phone");
            Ui(() =>
            {
                TabControl tabs = app.userControlGamePad.tabControl;
                tabs.SelectedIndex = tabs.TabPages.Cast<TabPage>().ToList().FindIndex(tab => Equals(tab.Tag, device.id));
            });
            return device;
        }

        protected UserControlDevicePro Page(Device device)
        {
            return (UserControlDevicePro)device.tabPageContent;
        }

        protected string[] TabTexts()
        {
            return Ui(() => app.userControlGamePad.tabControl.TabPages.Cast<TabPage>().Select(page => page.Text.Trim()).ToArray());
        }

        protected static string[] User32Lines()
        {
            return File.Exists(GamePadFixture.User32Log) ? File.ReadAllLines(GamePadFixture.User32Log) : new string[0];
        }

        protected static void WaitForUser32(string line, int count = 1)
        {
            Wait.Until(() => User32Lines().Count(l => l == line) >= count, 5000, "user32 line \"" + line + "\"");
        }

        /// <summary>
        /// The message box that is open now (Mono's MessageBoxForm), its text and buttons.
        /// </summary>
        internal static Form MessageBoxOpen()
        {
            Form box = null;
            Wait.Until(() => (box = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm" && form.Visible)) != null, 10000, "a message box");
            return box;
        }

        internal static string MessageBoxText(Form box)
        {
            return (string)Field(box, "msgbox_text");
        }

        internal static void MessageBoxAnswer(Form box, string button)
        {
            Button[] buttons = (Button[])Field(box, "buttons");
            box.BeginInvoke(new MethodInvoker(buttons.First(b => b != null && b.Text.Replace("&", "") == button).PerformClick));
            Wait.Until(() => !box.Visible, 5000, "message box closed");
        }

        /// <summary>
        /// The colour of an image's first pixel: the placeholder art is one plain fill a picture.
        /// </summary>
        protected static int Colour(System.Drawing.Image image)
        {
            return new System.Drawing.Bitmap(image).GetPixel(0, 0).ToArgb();
        }
    }
}
