using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GamePad.Properties;
using Xunit;

namespace GamePad.Tests
{
    public class PhoneTests : GamePadTest
    {
        public PhoneTests(GamePadFixture fixture) : base(fixture) { }

        /// <summary>
        /// Read by reflection, since the tray icon's Text and Icon show the connection state.
        /// </summary>
        private NotifyIcon TrayIcon
        {
            get { return (NotifyIcon)Field(app, "notifyIcon"); }
        }

        /// <summary>
        /// No device means the no-connection page in place of the tab control, the bare title in
        /// the tray and the plain tray icon.
        /// </summary>
        private void AssertNoDevice()
        {
            Wait.Until(() => Ui(() => ((Control)Field(app, "userControlNoConnection")).Visible && !app.userControlGamePad.Visible), 5000, "no device page");
            Assert.Equal("GamePad", TrayIcon.Text);
            Assert.Equal(Colour(Resources.notifyIcon.ToBitmap()), Colour(TrayIcon.Icon.ToBitmap()));
        }

        [Fact]
        public void AnnouncedPhonesGetTabsInIdOrder()
        {
            Phone pixel = StartPhone("127.0.0.1", "u-announce-1", "--name Pixel");
            Device first = Connect(pixel);
            // With no other device, the first phone gets id 1 and the second below gets id 2.
            Assert.Equal(1, first.id);
            // The strip keeps one extra tab with empty text after the device tabs.
            Assert.Equal(new[] { "Pixel", "" }, TabTexts());
            UserControlDevicePro page = Page(first);
            Assert.Equal("ID: 1", page.labelId.Text);
            // A new phone gets the default mapping: arrow names, button letters, 400 and 50 for
            // delay and rate, and 20% and 40% vibration.
            Assert.Equal(new[] { "Up", "Left", "Right", "Down", "A", "B", "X", "Y", "400", "50", "20%", "40%" },
                Ui(() => new Control[] { page.textBoxCursorUp, page.textBoxCursorLeft, page.textBoxCursorRight, page.textBoxCursorDown, page.textBoxButtonA, page.textBoxButtonB, page.textBoxButtonX, page.textBoxButtonY, page.textBoxRepeatDelay, page.textBoxRepeatRate, page.comboBoxCursorVibration, page.comboBoxButtonVibration }.Select(box => box.Text).ToArray()));
            string ini = File.ReadAllText(Path.Combine(GamePadFixture.Dir, "GamePad.ini"));
            // Carriage returns are removed so the section matches either line ending, and
            // vibration is stored as 2 and 4 where the boxes show 20% and 40%.
            Assert.Contains("[u-announce-1]\nname=Pixel\ncursor_up=Up\ncursor_left=Left\ncursor_right=Right\ncursor_down=Down\nbutton_a=A\nbutton_b=B\nbutton_x=X\nbutton_y=Y\nrepeat_delay=400\nrepeat_rate=50\nvibration_cursor=2\nvibration_button=4\nmousecursor=0\n", ini.Replace("\r", ""));
            Assert.True(Ui(() => app.userControlGamePad.Visible && !((Control)Field(app, "userControlNoConnection")).Visible));
            // The tray title counts clients, singular for one here and plural for two below.
            Wait.Until(() => TrayIcon.Text == "GamePad (1 Client)", 5000, "tray text");
            Assert.Equal(Colour(Resources.notifyIconConnected.ToBitmap()), Colour(TrayIcon.Icon.ToBitmap()));
            // The phone prints what GamePad sent it: its id, both vibration values, cursor type 0
            // while mouse mode is off, and two UDP ports.
            foreach (string line in new[] { "ID: 1", "cursor vibration: 2", "button vibration: 4", "cursor type: 0" })
                pixel.WaitFor(line);
            Assert.Contains(pixel.Lines, line => line.StartsWith("udp port 1: "));
            Assert.Contains(pixel.Lines, line => line.StartsWith("udp port 2: "));

            // A second address, so that DeviceOf tells the two phones apart.
            Phone moto = StartPhone("127.0.0.2", "u-announce-2", "--name Moto");
            Assert.Equal(2, Connect(moto).id);
            Assert.Equal(new[] { "Pixel", "Moto", "" }, TabTexts());
            Wait.Until(() => TrayIcon.Text == "GamePad (2 Clients)", 5000, "tray text");
        }

        [Fact]
        public void AddDeviceManuallyConnectsOrSaysItFailed()
        {
            // This phone is connected through the add-device form, by its address and port.
            Phone phone = StartPhone("127.0.0.3", "u-manual", "--silent");
            AddDeviceForm form = app.addDeviceForm;
            Ui(form.showForm);
            // CanSelect requires the button to be visible and enabled, so this waits until the
            // form is up.
            Wait.Until(() => Ui(() => Find<Button>(form, "buttonConnect").CanSelect), 5000, "the form");
            Ui(() =>
            {
                Find<TextBox>(form, "textBoxIp").Text = phone.Ip;
                Find<TextBox>(form, "textBoxPort").Text = phone.Port.ToString();
                Find<Button>(form, "buttonConnect").PerformClick();
            });
            Device device = Connect(phone);
            // A device added from the form carries the manually flag, and the form then hides with
            // its button enabled again.
            Assert.True(device.manually);
            Wait.Until(() => !Ui(() => form.Visible) && Ui(() => Find<Button>(form, "buttonConnect").Enabled), 5000, "form closed");

            Ui(form.showForm);
            Ui(() =>
            {
                // No phone listens at this address and port, so the connection must fail.
                Find<TextBox>(form, "textBoxIp").Text = "127.0.0.4";
                Find<TextBox>(form, "textBoxPort").Text = "24675";
                Find<Button>(form, "buttonConnect").PerformClick();
            });
            // The button is disabled while the attempt runs, before the error box appears.
            Assert.False(Ui(() => Find<Button>(form, "buttonConnect").Enabled));
            Form box = MessageBoxOpen();
            Assert.Equal("connection failed!", MessageBoxText(box));
            MessageBoxAnswer(box, "OK");
            // After OK the form stays open with its controls enabled, and no device exists for the
            // address.
            Wait.Until(() => Ui(() => Find<Button>(form, "buttonConnect").Enabled && form.Visible), 5000, "controls back");
            Assert.DoesNotContain(app.Devices.ToArray(), d => d.ip == "127.0.0.4");
        }

        [Fact]
        public void OtherProtocolVersionsGetTheWrongVersionPage()
        {
            // As the two error texts show, versions 16 and 18 lie on either side of GamePad's own.
            // Each phone gets the wrong-version page with advice that fits its side.
            Phone older = StartPhone("127.0.0.1", "u-version-16", "--version 16");
            Phone newer = StartPhone("127.0.0.2", "u-version-18", "--version 18");
            UserControlDeviceWrongVersion olderPage = null, newerPage = null;
            Wait.Until(() => (olderPage = DeviceOf(older)?.tabPageContent as UserControlDeviceWrongVersion) != null, 15000, "older page");
            Wait.Until(() => (newerPage = DeviceOf(newer)?.tabPageContent as UserControlDeviceWrongVersion) != null, 15000, "newer page");
            Assert.Equal("This device has an older protocol version than the Windows application.", olderPage.labelError.Text);
            Assert.Equal("Get the latest version of the Android App in the Play Store of your device.", olderPage.labelUpdate.Text);
            Assert.Equal("This device has a newer protocol version than the Windows application.", newerPage.labelError.Text);
            Assert.Equal("Get the latest Windows application here.", newerPage.labelUpdate.Text);
        }

        [Fact]
        public void NewNameRenamesTabAndIsStored()
        {
            Phone phone = StartPhone("127.0.0.1", "u-rename", "--name Old");
            Connect(phone);
            phone.Send("name Galaxy");
            // The tab takes the new name without a reconnect.
            Wait.Until(() => TabTexts()[0] == "Galaxy", 5000, "tab renamed");
            // read as GamePad reads it, not while it saves
            Wait.Until(() => { lock (Field(app, "settingsFileLock")) return File.ReadAllLines(Path.Combine(GamePadFixture.Dir, "GamePad.ini")).Contains("name=Galaxy"); }, 5000, "name stored");
            // The settings in memory hold the same name as the file.
            Assert.Equal("Galaxy", app.Settings.GetValue("u-rename", "name"));

            // a name sent unencrypted ends the connection; GamePad connects again and reads on
            phone.Send("command 02 41");
            // The phone prints connected once per connection, so a count of two means GamePad
            // connected a second time.
            Wait.Until(() => phone.Lines.Count(line => line == "connected") == 2, 10000, "connected again");
            phone.Send("name Pixel");
            // Renaming works again over the new connection.
            Wait.Until(() => TabTexts()[0] == "Pixel", 10000, "tab renamed again");
        }

        [Fact]
        public void ClosingTheTabOrExitFromThePhoneStopsIt()
        {
            // Three ways to end a device: the tab's close icon, and the phone's exit and exit-udp
            // commands.
            foreach (string how in new[] { "close icon", "exit", "exit-udp" })
            {
                Phone phone = StartPhone("127.0.0.1", "u-stop-" + how.Replace(' ', '-'));
                Device device = Connect(phone);
                if (how == "close icon")
                {
                    // The point lies at the right end of the first tab, after a 2-pixel inset,
                    // half a close picture's width in from the edge and at the tab's vertical
                    // middle, aiming at the close icon.
                    Point click = Ui(() =>
                    {
                        Rectangle tab = app.userControlGamePad.tabControl.GetTabRect(0);
                        tab.Inflate(-2, -2);
                        return new Point(tab.Right - Resources.close.Width / 2, tab.Top + tab.Height / 2);
                    });
                    // The click handler is called directly with that point, and GamePad then sends
                    // exit to the phone.
                    Ui(() => Call(app.userControlGamePad, "TabControl_MouseClick", app.userControlGamePad.tabControl, new MouseEventArgs(MouseButtons.Left, 1, click.X, click.Y, 0)));
                    phone.WaitFor("exit");
                }
                else
                    phone.Send(how);
                Wait.Until(() => device.disposed && DeviceOf(phone) == null, 5000, "device stopped");
                // With the last device gone the tab strip is empty, the extra tab included.
                Assert.Empty(TabTexts());
                AssertNoDevice();
            }
        }

        [Fact]
        public void PauseShowsConnectionErrorUntilThePhoneSendsAgain()
        {
            Phone phone = StartPhone("127.0.0.1", "u-pause");
            Device device = Connect(phone);
            // While the phone is paused the tab shows the connection-error page, and the settings
            // page returns once the phone sends again.
            phone.Send("pause 5");
            Wait.Until(() => device.tabPageContent is UserControlDeviceNoConnection, 5000, "connection error page");
            Assert.Equal("connection error", ((UserControlDeviceNoConnection)device.tabPageContent).labelConnectionError.Text);
            Wait.Until(() => device.tabPageContent is UserControlDevicePro, 10000, "settings page again");
            // A phone started without --name shows up as Phone.
            Assert.Equal(new[] { "Phone", "" }, TabTexts());

            // the phone ends its connection: GamePad connects again
            phone.Send("disconnect");
            // A second connected line shows that GamePad reconnected after the phone dropped the
            // link.
            Wait.Until(() => phone.Lines.Count(line => line == "connected") == 2, 10000, "connected again");
            Wait.Until(() => device.tabPageContent is UserControlDevicePro && device.connected, 10000, "settings page after connecting again");
        }

        [Fact]
        public void SamePhoneFromAnotherAddressKeepsItsTab()
        {
            Phone first = StartPhone("127.0.0.1", "u-transfer", "--name Roaming");
            Device device = Connect(first);
            Phone moved = StartPhone("127.0.0.2", "u-transfer", "--name Roaming");
            Wait.Until(() => device.ip == "127.0.0.2" && device.connected, 15000, "device transferred");
            moved.WaitFor("ID: 1");
            // Only one device remains, and the moved phone is served by the very same Device
            // object with its old id and tab.
            Wait.Until(() => app.Devices.ToArray().Length == 1, 5000, "one device");
            Assert.Equal(new[] { "Roaming", "" }, TabTexts());
            Assert.Same(device, DeviceOf(moved));
        }
    }
}
