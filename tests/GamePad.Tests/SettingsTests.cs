/*
 * Drives the settings page of a connected phone. Each test starts a phone, connects it, and
 * changes the page's boxes either on the UI thread or with real X input from xdotool. It then
 * checks the result on the page, in the shared GamePad.ini, and in what the phone or the user32
 * log reports. Apply is the common step, since saving is what brings the settings into the ini and
 * then to the device. Each test uses its own phone name, so it reads only its own ini section.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GamePad.Tests
{
    public class SettingsTests : GamePadTest
    {
        public SettingsTests(GamePadFixture fixture) : base(fixture) { }

        /// <summary>
        /// The ini in the fixture's folder is shared by every test with the running app; a test
        /// finds its part by its phone's section name.
        /// </summary>
        private static readonly string IniFile = Path.Combine(GamePadFixture.Dir, "GamePad.ini");

        /// <summary>
        /// Clicks Apply on the UI thread and requires the button to grey again, which the tests
        /// take as the sign that the changes were handled.
        /// </summary>
        private void Apply(UserControlDevicePro page)
        {
            Ui(page.buttonApply.PerformClick);
            Assert.False(Ui(() => page.buttonApply.Enabled));
        }

        [Fact]
        public void KeyBoxShowsThePressedKeyOrAMouseButton()
        {
            Phone phone = StartPhone("127.0.0.1", "u-key-box");
            UserControlDevicePro page = Page(Connect(phone));
            MyTextBox box = page.textBoxButtonA;
            // Pairs of the X key name sent with xdotool and the text the box must show; right and
            // left Shift, Control and Alt must come out as distinct key names.
            foreach (string[] key in new[] { new[] { "7", "7" }, new[] { "F5", "F5" },
                new[] { "Shift_R", "RShiftKey" }, new[] { "Shift_L", "LShiftKey" }, new[] { "Control_R", "RControlKey" }, new[] { "Alt_L", "LMenu" } })
            {
                // The box is cleared first so the wait cannot pass on text left by the previous
                // key, and the window is activated so the X key reaches it.
                Ui(() =>
                {
                    box.Text = "";
                    app.Activate();
                    box.Focus();
                });
                // held until shown: the left or right key is told by the keys held when GamePad reads it
                Process.Start("xdotool", "keydown " + key[0]).WaitForExit();
                // The keyup sits in finally so that a failed wait does not leave the key held for
                // later tests.
                try { Wait.Until(() => Ui(() => box.Text) == key[1], 3000, key[0] + " shown as " + key[1]); }
                finally { Process.Start("xdotool", "keyup " + key[0]).WaitForExit(); }
                // A key taken into the box counts as a change, so Apply must be enabled.
                Assert.True(Ui(() => page.buttonApply.Enabled));
            }
            // Mono's X11 keyboard marks both Enter keys as extended: the key message as Windows
            // sends it, with bit 24 of lParam set for the keypad Enter only
            foreach (string[] enter in new[] { new[] { "0x011C0001", "Enter" }, new[] { "0x001C0001", "Return" } })
            {
                // 0x0100 is WM_KEYDOWN with wParam 13, the Enter key, and ProcessCmdKey is called
                // directly, so only lParam decides: 0x011C0001 has bit 24 set and must show Enter,
                // while 0x001C0001 has it clear and must show Return.
                Message keyDown = Message.Create(box.Handle, 0x0100, (IntPtr)13, (IntPtr)Convert.ToInt32(enter[0], 16));
                Ui(() => Call(page, "ProcessCmdKey", keyDown, Keys.Return));
                Assert.Equal(enter[1], Ui(() => box.Text));
            }
            // a right-click on box B opens the key box menu at the mouse; a click on an item sets
            // the box
            box = page.textBoxButtonB;
            ContextMenuStrip menu = box.ContextMenuStrip;
            // The point 10,5 inside box B is turned into screen coordinates for xdotool on the UI
            // thread, which also brings the window forward.
            Point at = Ui(() =>
            {
                app.Activate();
                return box.PointToScreen(new Point(10, 5));
            });
            foreach (string[] item in new[] { new[] { "left mouse button", "LMB" }, new[] { "middle mouse button", "MMB" }, new[] { "right mouse button", "RMB" }, new[] { "clear", "" } })
            {
                // A right-click at that point opens the menu afresh on each pass, because clicking
                // an item closes it.
                Process.Start("xdotool", "mousemove " + at.X + " " + at.Y + " click 3").WaitForExit();
                Wait.Until(() => Ui(() => menu.Visible && menu.SourceControl == box), 3000, "the key box menu");
                Rectangle entry = Ui(() => menu.Items.Cast<ToolStripItem>().First(i => i.Text == item[0]).Bounds);
                // Item bounds are relative to the menu, which opens at the mouse, so adding the
                // item's middle to the point lands on it: an item at 0,24 sized 150x22 is clicked
                // at X+75, Y+35.
                Process.Start("xdotool", "mousemove " + (at.X + entry.X + entry.Width / 2) + " " + (at.Y + entry.Y + entry.Height / 2) + " click 1").WaitForExit();
                Wait.Until(() => Ui(() => box.Text) == item[1], 3000, "\"" + item[0] + "\" in the box");
                // Only the left mouse button is also applied and tried end to end; the other items
                // just set the box, and clear must leave it empty.
                if (item[1] == "LMB")
                {
                    Apply(page);
                    // the device takes the settings, saved, and then sends them to the phone again
                    Wait.Until(() => phone.Lines.Count(line => line == "button vibration: 4") == 2, 5000, "the settings sent again");
                    // The phone's B now drives the left mouse button: flags 0x2 and 0x4 are
                    // MOUSEEVENTF_LEFTDOWN and MOUSEEVENTF_LEFTUP.
                    phone.Send("press B");
                    WaitForUser32("mouse_event flags=0x2 dx=0 dy=0 data=0");
                    phone.Send("release B");
                    WaitForUser32("mouse_event flags=0x4 dx=0 dy=0 data=0");
                    // Only the u-key-box section, up to its ending blank line, is searched, so a
                    // button_b line in another test's section cannot match.
                    Assert.Contains("button_b=LMB", File.ReadAllLines(IniFile).SkipWhile(line => line != "[u-key-box]").TakeWhile(line => line != ""));
                }
            }
        }

        [Fact]
        public void ApplyStoresTheSettingsAndTheDeviceTakesThem()
        {
            Phone phone = StartPhone("127.0.0.1", "u-apply");
            UserControlDevicePro page = Page(Connect(phone));
            // The shown percentages are kept in tenths, so 70% is saved and sent as 7 and 100% as
            // 10; the key 7 is saved under its key name D7.
            Ui(() =>
            {
                page.textBoxButtonA.Text = "7";
                page.textBoxRepeatDelay.Text = "250";
                page.textBoxRepeatRate.Text = "30";
                page.comboBoxCursorVibration.Text = "70%";
                page.comboBoxButtonVibration.Text = "100%";
            });
            Apply(page);
            // the device takes them after it has saved them too
            phone.WaitFor("cursor vibration: 7");
            phone.WaitFor("button vibration: 10");
            // Only this phone's section is checked, and the regex keeps just the keys set here
            // plus mousecursor, which Apply writes as 0 in this case.
            string[] ini = File.ReadAllLines(IniFile);
            int section = Array.IndexOf(ini, "[u-apply]");
            Assert.Equal(new[] { "button_a=D7", "repeat_delay=250", "repeat_rate=30", "vibration_cursor=7", "vibration_button=10", "mousecursor=0" },
                ini.Skip(section).TakeWhile(line => line != "").Where(line => Regex.IsMatch(line, "^(button_a|repeat|vibration|mousecursor)")).ToArray());
            phone.Send("press A");
            // 0x37 is the virtual-key code of the 7 key, so the device now uses the mapping saved
            // for A.
            WaitForUser32("keybd_event vk=0x37 scan=0x08 flags=0x0");
            phone.Send("release A");
        }

        [Fact]
        public void ApplyKeepsRepeatValuesWithinLimits()
        {
            UserControlDevicePro page = Page(Connect(StartPhone("127.0.0.1", "u-limits")));
            // Each row holds the delay in, the rate in, then the expected delay and rate. Values
            // are held within 1 to 9999: 0 and -5 become 1, and 10000 and 99999 become 9999. Text
            // that is not a number, or empty text, gives 400 for the delay and 50 for the rate.
            foreach (string[] values in new[] { new[] { "0", "-5", "1", "1" }, new[] { "10000", "99999", "9999", "9999" }, new[] { "soon", "", "400", "50" } })
            {
                Ui(() =>
                {
                    page.textBoxRepeatDelay.Text = values[0];
                    page.textBoxRepeatRate.Text = values[1];
                });
                Apply(page);
                Assert.Equal(values[2], Ui(() => page.textBoxRepeatDelay.Text));
                Assert.Equal(values[3], Ui(() => page.textBoxRepeatRate.Text));
                // The stored values must equal the corrected boxes, so the correction happens
                // before saving.
                Assert.Equal(values[2], app.Settings.GetValue("u-limits", "repeat_delay"));
                Assert.Equal(values[3], app.Settings.GetValue("u-limits", "repeat_rate"));
            }
        }

        [Fact]
        public void MouseModeGreysTheDpadAndKeyboardModeBringsItBack()
        {
            UserControlDevicePro page = Page(Connect(StartPhone("127.0.0.1", "u-mode")));
            // Mouse mode puts labels in the four direction boxes and greys them together with the
            // cursor vibration, whose 20% stays.
            Ui(() => page.radioButtonMouse.Checked = true);
            Assert.Equal(new[] { "cursor up False", "cursor left False", "cursor right False", "cursor down False", "20% False" },
                Ui(() => new Control[] { page.textBoxCursorUp, page.textBoxCursorLeft, page.textBoxCursorRight, page.textBoxCursorDown, page.comboBoxCursorVibration }.Select(box => box.Text + " " + box.Enabled).ToArray()));
            // Keyboard mode brings back Up, Left, Right and Down and enables all five controls
            // again.
            Ui(() => page.radioButtonKeyboard.Checked = true);
            Assert.Equal(new[] { "Up True", "Left True", "Right True", "Down True", "20% True" },
                Ui(() => new Control[] { page.textBoxCursorUp, page.textBoxCursorLeft, page.textBoxCursorRight, page.textBoxCursorDown, page.comboBoxCursorVibration }.Select(box => box.Text + " " + box.Enabled).ToArray()));
        }

        [Fact]
        public void ReadSettingsMendsBadValuesAndKnownPhonesGetTheirMapping()
        {
            // u-mend holds one bad value per key, and u-stored a full valid section for a phone
            // not yet connected; both are appended before ReadSettings loads the file again.
            File.AppendAllText(IniFile, "[u-mend]\nbutton_a=NoSuchKey\ncursor_up=LMB\nbutton_b=Z\nrepeat_delay=0\nrepeat_rate=often\nvibration_cursor=11\nvibration_button=-1\n\n" +
                "[u-stored]\nname=Stored\ncursor_up=Up\ncursor_left=Left\ncursor_right=Right\ncursor_down=Down\nbutton_a=Z\nbutton_b=B\nbutton_x=X\nbutton_y=Y\nrepeat_delay=400\nrepeat_rate=50\nvibration_cursor=3\nvibration_button=5\nmousecursor=0\n");
            app.ReadSettings();
            // Reading mends the values this way: the unknown key name becomes empty, LMB and Z
            // stay, delay 0 becomes 400 (where Apply makes it 1), the rate word becomes 50, and
            // vibrations 11 and -1 become 2 and 4.
            Assert.Equal(new[] { "", "LMB", "Z", "400", "50", "2", "4" },
                new[] { "button_a", "cursor_up", "button_b", "repeat_delay", "repeat_rate", "vibration_cursor", "vibration_button" }.Select(key => app.Settings.GetValue("u-mend", key)).ToArray());

            // A phone whose section was read before it connects gets that mapping: Z for A on the
            // page, vibration 5 on the phone, and vk 0x5a, the Z key, on press.
            Phone phone = StartPhone("127.0.0.1", "u-stored");
            UserControlDevicePro page = Page(Connect(phone));
            Assert.Equal("Z", Ui(() => page.textBoxButtonA.Text));
            phone.WaitFor("button vibration: 5");
            phone.Send("press A");
            WaitForUser32("keybd_event vk=0x5a scan=0x2c flags=0x0");
            phone.Send("release A");
        }

        [Fact]
        public void DebugSettingWritesTheLog()
        {
            // A separate copy of GamePad with its own ini turns debug on without touching the ini
            // and log that the other tests share; the process id keeps the folder apart from other
            // runs.
            string dir = Path.Combine(Path.GetTempPath(), "gamepad-debug-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            // GamePad.exe goes to the new folder together with the listed libraries, overwriting
            // any left there by an earlier run with the same process id.
            foreach (string file in new[] { "GamePad.exe", "libuser32.so", "System.Resources.Extensions.dll", "System.Memory.dll", "System.Buffers.dll", "System.Runtime.CompilerServices.Unsafe.dll", "System.Numerics.Vectors.dll" })
                File.Copy(Path.Combine(GamePadFixture.Dir, file), Path.Combine(dir, file), true);
            File.WriteAllText(Path.Combine(dir, "GamePad.ini"), "[Main]\ndebug=1\n");
            using (Process gamePad = StartTests.StartProcess(Path.Combine(dir, "GamePad.exe"), "", dir))
            {
                try
                {
                    // The wait ends once the log holds the constructor's last line, so the whole
                    // start is logged; the process is killed either way, since nothing else ends
                    // it.
                    Wait.Until(() => File.Exists(Path.Combine(dir, "GamePad.log")) && File.ReadAllText(Path.Combine(dir, "GamePad.log")).Contains("Main - Constructor finished"), 20000, "the log");
                }
                finally
                {
                    gamePad.Kill();
                }
            }
            string[] log = File.ReadAllLines(Path.Combine(dir, "GamePad.log"));
            // Every line must start with three slash-separated numbers, a time with fractional
            // seconds, a colon and a space.
            Assert.All(log, line => Assert.Matches(@"^\d+/\d+/\d+ \d+:\d+:\d+\.\d+: ", line));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PrintScreenGoesIntoTheFocusedKeyBox()
        {
            UserControlDevicePro page = Page(Connect(StartPhone("127.0.0.1", "u-snapshot")));
            // Box B is made the page's active control while Apply is still greyed, so Apply's
            // enabling afterwards shows the key was taken.
            Ui(() => page.ActiveControl = page.textBoxButtonB);
            Assert.False(Ui(() => page.buttonApply.Enabled));
            // 0x0312 is WM_HOTKEY, whose lParam carries the modifiers in the low word (none here)
            // and the virtual key 0x2C, Print Screen, in the high word; the message is passed
            // straight to the window procedure.
            Message hotKey = Message.Create(app.Handle, 0x0312, (IntPtr)1, (IntPtr)0x2C0000);
            Ui(() => Call(app, "WndProc", hotKey));
            // Keys.Snapshot and Keys.PrintScreen are one value; Mono names it PrintScreen
            Assert.Equal(Keys.Snapshot.ToString(), Ui(() => page.textBoxButtonB.Text));
            Assert.True(Ui(() => page.buttonApply.Enabled));
        }
    }
}
