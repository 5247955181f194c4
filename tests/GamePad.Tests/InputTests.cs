using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GamePad.Properties;
using Xunit;

namespace GamePad.Tests
{
    public class InputTests : GamePadTest
    {
        public InputTests(GamePadFixture fixture) : base(fixture) { }

        /// <summary>
        /// The key-down line for the default A mapping: virtual key 0x41 with flags 0. The matching
        /// release carries flags 0x2, the key-up bit.
        /// </summary>
        private const string ADown = "keybd_event vk=0x41 scan=0x1e flags=0x0";

        /// <summary>
        /// Counts exact matches in the whole log, so a repeated key shows up as several identical
        /// lines.
        /// </summary>
        private static int Count(string line)
        {
            return User32Lines().Count(l => l == line);
        }

        /// <summary>
        /// Applies a change and waits until the device has taken it: its settings, sent last, reach
        /// the phone once more.
        /// </summary>
        private void Apply(Phone phone, UserControlDevicePro page, Action change)
        {
            // Connect has already waited for one settings message, so the count taken here is the
            // baseline that a newer message must exceed.
            int sent = phone.Lines.Count(line => line.StartsWith("button vibration: "));
            Ui(() =>
            {
                change();
                // PerformClick has no effect on a disabled button, so Apply is enabled first.
                page.enableButtonApply();
                page.buttonApply.PerformClick();
            });
            Wait.Until(() => phone.Lines.Count(line => line.StartsWith("button vibration: ")) > sent, 10000, "the settings sent again");
        }

        [Fact]
        public void ButtonsAndStickSendTheDefaultKeys()
        {
            Phone phone = StartPhone("127.0.0.1", "u-keys");
            Connect(phone);
            phone.Send("press A");
            WaitForUser32(ADown);
            phone.Send("release A");
            WaitForUser32("keybd_event vk=0x41 scan=0x1e flags=0x2");
            // The stick centre is 64 64, and an x of 20 gives the left arrow key; arrow keys carry
            // flags 0x1, and their release, 0x3, adds the key-up bit.
            phone.Send("stick 20 64");
            WaitForUser32("keybd_event vk=0x25 scan=0x4b flags=0x1");
            phone.Send("stick 64 64");
            WaitForUser32("keybd_event vk=0x25 scan=0x4b flags=0x3");
            // A larger y gives the down arrow, so y grows downward.
            phone.Send("stick 64 100");
            WaitForUser32("keybd_event vk=0x28 scan=0x50 flags=0x1");
            phone.Send("stick 64 64");
            // Two buttons can be held at once, and each gets its own key-down line.
            phone.Send("press B");
            phone.Send("press Y");
            WaitForUser32("keybd_event vk=0x42 scan=0x30 flags=0x0");
            WaitForUser32("keybd_event vk=0x59 scan=0x15 flags=0x0");
            phone.Send("release B");
            phone.Send("release Y");
            WaitForUser32("keybd_event vk=0x59 scan=0x15 flags=0x2");

            // a state packet whose message id is not newer than the last is ignored
            int port = int.Parse(phone.Lines.First(line => line.StartsWith("udp port 1: ")).Substring(12));
            // Baseline of A downs so far, so the assertions below show that no raw packet added
            // one.
            int downs = Count(ADown);
            // These packets go straight to GamePad's first UDP port, announced in the phone's
            // output after the 12-character prefix "udp port 1: ", so the test sets every byte
            // itself.
            using (UdpClient udp = new UdpClient())
                udp.Send(new byte[] { 0x10, 64, 64, 1 }, 4, "127.0.0.1", port);
            // Half a second gives GamePad time to act on the packet, so an unchanged count then
            // means it was dropped.
            Thread.Sleep(500);
            Assert.Equal(downs, Count(ADown));

            // so is a state from another address, and one too short leaves the next press to come
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0)))
                udp.Send(new byte[] { 0x10, 64, 64, 255 }, 4, "127.0.0.1", port);
            // This two-byte packet is shorter than the four-byte states above.
            using (UdpClient udp = new UdpClient())
                udp.Send(new byte[] { 0x10, 64 }, 2, "127.0.0.1", port);
            Thread.Sleep(500);
            Assert.Equal(downs, Count(ADown));
            // WaitForUser32 needs one more down line than before, so input still flows after the
            // rejected packets.
            phone.Send("press A");
            WaitForUser32(ADown, downs + 1);
            phone.Send("release A");
        }

        [Fact]
        public void HeldKeyRepeatsAfterDelayAtRate()
        {
            Phone phone = StartPhone("127.0.0.1", "u-repeat");
            UserControlDevicePro page = Page(Connect(phone));
            // A 300 ms delay and a rate of 100 make repeats easy to time, and Apply returns only
            // once the phone has received the new settings.
            Apply(phone, page, () =>
            {
                page.textBoxRepeatDelay.Text = "300";
                page.textBoxRepeatRate.Text = "100";
            });
            Stopwatch held = Stopwatch.StartNew();
            phone.Send("press A");
            WaitForUser32(ADown);
            // At 200 ms the 300 ms delay has not yet passed, so only the first down may exist.
            Thread.Sleep(200);
            Assert.Equal(1, Count(ADown));
            Thread.Sleep(800);
            phone.Send("release A");
            WaitForUser32("keybd_event vk=0x41 scan=0x1e flags=0x2");
            // downs at 0, 300, 400, ... ms while held for about a second
            int downs = Count(ADown);
            // The upper bound allows one down per 100 ms after the delay, plus the first down and
            // one of slack, taken from the real hold time. For a hold of 1050 ms that is (1050 -
            // 300) / 100 + 2 = 9. The lower bound of 6 tolerates slow timing.
            Assert.InRange(downs, 6, (int)(held.ElapsedMilliseconds - 300) / 100 + 2);
            // No more downs may come after the release, which shows the repeat stopped.
            Thread.Sleep(400);
            Assert.Equal(downs, Count(ADown));
        }

        [Fact]
        public void MouseButtonsAndEnterKeys()
        {
            Phone phone = StartPhone("127.0.0.1", "u-mouse-buttons");
            UserControlDevicePro page = Page(Connect(phone));
            // Maps A, B and X to the left, middle and right mouse buttons, and maps both Y and
            // cursor up to Enter under its two names.
            Apply(phone, page, () =>
            {
                page.setText(page.textBoxButtonA, "LMB");
                page.setText(page.textBoxButtonB, "MMB");
                page.setText(page.textBoxButtonX, "RMB");
                page.setText(page.textBoxButtonY, "Enter");
                page.setText(page.textBoxCursorUp, "Return");
            });
            // Each entry is a button with its mouse_event down and up flags: 0x2/0x4 for left,
            // 0x20/0x40 for middle and 0x8/0x10 for right.
            foreach (string[] button in new[] { new[] { "A", "0x2", "0x4" }, new[] { "B", "0x20", "0x40" }, new[] { "X", "0x8", "0x10" } })
            {
                phone.Send("press " + button[0]);
                WaitForUser32("mouse_event flags=" + button[1] + " dx=0 dy=0 data=0");
                // The button is held 600 ms, longer than the default 400 ms repeat delay, yet the
                // assertion below expects a single down, so mouse buttons do not repeat.
                Thread.Sleep(600);
                phone.Send("release " + button[0]);
                WaitForUser32("mouse_event flags=" + button[2] + " dx=0 dy=0 data=0");
                Assert.Equal(1, Count("mouse_event flags=" + button[1] + " dx=0 dy=0 data=0"));
            }
            // The mouse mappings produced no keyboard calls at all.
            Assert.DoesNotContain(User32Lines(), line => line.StartsWith("keybd_event"));
            phone.Send("press Y");
            // Enter on Y comes with flags 0x1, while Return on cursor up below comes with flags
            // 0x0.
            WaitForUser32("keybd_event vk=0x0d scan=0x1c flags=0x1");
            phone.Send("release Y");
            // A small y moves the stick up, which triggers the cursor-up mapping.
            phone.Send("stick 64 20");
            WaitForUser32("keybd_event vk=0x0d scan=0x1c flags=0x0");
            phone.Send("stick 64 64");
        }

        [Fact]
        public void MouseModeMovesThePointer()
        {
            Phone phone = StartPhone("127.0.0.1", "u-mouse-mode");
            UserControlDevicePro page = Page(Connect(phone));
            // Switching to mouse mode also makes GamePad send cursor type 1 and a cursor vibration
            // of 0, which the phone prints.
            Apply(phone, page, () => page.radioButtonMouse.Checked = true);
            phone.WaitFor("cursor type: 1");
            phone.WaitFor("cursor vibration: 0");
            Ui(() => Cursor.Position = new Point(400, 300));
            // A stick at 70 70, slightly off centre, must leave the pointer where it is.
            phone.Send("stick 70 70");
            Thread.Sleep(500);
            Assert.Equal(new Point(400, 300), Ui(() => Cursor.Position));
            phone.Send("stick 80 75");
            // The exact target, 424 312, fixes how far this stick state moves the pointer from 400
            // 300.
            Wait.Until(() => Ui(() => Cursor.Position) == new Point(424, 312), 3000, "pointer moved by 24, 12");

            // While the stick is held far to the left the pointer keeps moving, and its x must
            // drop by 40 to 150 within 300 ms.
            phone.Send("stick 5 75");
            Thread.Sleep(300);
            int x = Ui(() => Cursor.Position.X);
            Thread.Sleep(300);
            Assert.InRange(x - Ui(() => Cursor.Position.X), 40, 150);
            // Back at the centre the pointer stops, so two readings taken 300 ms apart are equal.
            phone.Send("stick 64 64");
            Thread.Sleep(300);
            x = Ui(() => Cursor.Position.X);
            Thread.Sleep(300);
            Assert.Equal(x, Ui(() => Cursor.Position.X));
        }

        [Fact]
        public void PressedButtonIsShownAndItsKeyStaysOutOfTheBox()
        {
            Phone phone = StartPhone("127.0.0.1", "u-highlight");
            UserControlDevicePro page = Page(Connect(phone));
            phone.Send("press A");
            // While A is held, its picture shows the pressed art, its text box becomes the active
            // control and ignoreKeyPress is set.
            Wait.Until(() => Ui(() => Colour(page.pictureBoxButtonA.Image)) == Colour(Resources.button_red_pressed), 3000, "A pressed picture");
            Assert.Same(page.textBoxButtonA, Ui(() => page.ActiveControl));
            Assert.True(app.ignoreKeyPress);
            // GamePad is activated so that xdotool's key b reaches it, and the box must still read
            // A afterwards.
            Ui(app.Activate);
            Process.Start("xdotool", "key b").WaitForExit();
            Thread.Sleep(300);
            Assert.Equal("A", Ui(() => page.textBoxButtonA.Text));
            phone.Send("release A");
            Wait.Until(() => Ui(() => Colour(page.pictureBoxButtonA.Image)) == Colour(Resources.button_red), 3000, "A picture");
            // ignoreKeyPress may clear some time after the release, hence the wait.
            Wait.Until(() => !app.ignoreKeyPress, 3000, "keys taken again");

            phone.Send("press X");
            Wait.Until(() => Ui(() => Colour(page.pictureBoxButtonX.Image)) == Colour(Resources.button_blue_pressed), 3000, "X pressed picture");
            // Calls the window's deactivate handler by reflection, and that alone returns X's
            // picture to normal while the phone still holds X.
            Ui(() => Call(app, "GamePad_Deactivate", app, EventArgs.Empty));
            Wait.Until(() => Ui(() => Colour(page.pictureBoxButtonX.Image)) == Colour(Resources.button_blue), 3000, "X released picture");
            phone.Send("release X");
        }
    }
}
