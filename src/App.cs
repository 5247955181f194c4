using GamePad.Properties;
using Microsoft.Win32;
using SingleInstance;
using cs_IniHandlerDevelop;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using static GamePad.Strings;

namespace GamePad
{
    public class App : Form
    {
        private bool exit = false;

        public const int standardRepeatDelay = 400;
        public const int standardRepeatRate = 50;
        public const int standardVibrationCursor = 2;
        public const int standardVibrationButton = 4;

        private static string AppName = "GamePad";
        public static byte protocolVersion = 17;
        private static readonly byte[] AESkey = new byte[]
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };
        private static bool debug = false;
        private static ArrayList toLog = ArrayList.Synchronized(new ArrayList());
        private static ManualResetEvent toLogWait = new ManualResetEvent(false);

        private StreamWriter LogFile;

        private int devicesReady;

        public IniStructure Settings = new IniStructure();
        public ManualResetEvent addManuallyWait = new ManualResetEvent(false);

        private class NativeMethods
        {
            // Registers a hot key with Windows.
            [DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
            public static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);
            // Unregisters the hot key with Windows.
            [DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
            public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
        }
        protected string IniFile = Application.StartupPath + "\\" + AppName + ".ini";
        public bool ignoreKeyPress = false;

        public List<Device> Devices = new List<Device>();

        private AutoResetEvent getIdWait = new AutoResetEvent(true);
        private AutoResetEvent gamePadFormUpdateWait = new AutoResetEvent(true);
        private AutoResetEvent checkConnectivityWait = new AutoResetEvent(true);
        public AutoResetEvent tabPageCreateWait = new AutoResetEvent(true);
        public AutoResetEvent DevicesWait = new AutoResetEvent(true);
        private object settingsFileLock = new object();

        public RijndaelManaged myRijndael = new RijndaelManaged();

        public System.Timers.Timer ignoreKeyPressTimer = new System.Timers.Timer();

        #region Windows Form Code
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem infoToolStripMenuItem;
        private ToolStripMenuItem beendenToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private NotifyIcon notifyIcon;
        private UserControlNoConnection userControlNoConnection;
        public AddDeviceForm addDeviceForm;
        public UserControlGamePad userControlGamePad;
        private InfoBox infoBox;
        #endregion

        public App()
        {
            log("Main - Constructor");

            if (!SingleApplication.Run()) Exit();

            InitializeComponent();
            // Creates the window and the tab control's handles on this thread, so that device
            // threads Invoke onto it
            CreateHandle();
            IntPtr handle = userControlGamePad.Handle;
            gamePadFormUpdate();

            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.AboveNormal;

            Thread openFirewallThread = new Thread(new ThreadStart(openFirewall));
            openFirewallThread.Start();

            log("Main - read settings from " + AppName + ".ini");
            ReadSettings();

            //Check additional Settings
            if (Settings.GetValue("Main", "debug", "empty") == "empty")
            {
                Settings.AddCategory("Main");
                Settings.AddValue("Main", "debug", "0");
            }
            SaveSettings();
            if (Settings.GetValue("Main", "debug", "0") == "1")
            {
                debug = true;
                if (!File.Exists(Application.StartupPath + "\\" + AppName + ".log"))
                {
                    LogFile = new StreamWriter(Application.StartupPath + "\\" + AppName + ".log");
                }
                else
                {
                    LogFile = File.AppendText(Application.StartupPath + "\\" + AppName + ".log");
                }
                Thread logThread = new Thread(new ThreadStart(Log));
                logThread.Start();
            }

            SystemEvents.SessionEnded += new SessionEndedEventHandler(SystemEvents_SessionEnded);

            myRijndael.Key = AESkey;
            myRijndael.Mode = CipherMode.CBC;
            myRijndael.Padding = PaddingMode.PKCS7;
            myRijndael.KeySize = 128;
            myRijndael.BlockSize = 128;
            myRijndael.Key = AESkey;
            myRijndael.IV = AESkey;

            ignoreKeyPressTimer.Elapsed += new System.Timers.ElapsedEventHandler(IgnoreKeyPressTimer_Elapsed);

            Thread connectThread = new Thread(new ThreadStart(connect));
            connectThread.Start();

            log("Main - Constructor finished");
        }

        private void parseArgs(string[] args)
        {
            log("Main - parseArgs");

            if (args != null)
            {
                if (args.GetLength(0) > 0)
                {
                    if (SingleApplication.Run())
                    {
                        log("Main - parseArgs: Keine zweite Instanz gefunden");
                    }
                }
            }
        }

        public static bool versionCheck(byte clientVersion)
        {
            if (clientVersion != protocolVersion)
            {
                log("Main - versionCheck: false");
                return false;
            }
            log("Main - versionCheck: true");
            return true;
        }

        private void openFirewall()
        {
            Thread.CurrentThread.Name = "GamePad: openFirewall";
            log("Main - openFirewall");
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            gamePadFormUpdate();
            gamePadFormShow();
        }

        private void gamePadFormUpdate()
        {
            gamePadFormUpdateWait.WaitOne();
            log("Main - gamePadFormUpdate");
            if (!exit)
            {
                if (userControlGamePad.tabControl.TabCount <= 1)
                {
                    log("Main - gamePadFormUpdate: devicesReady = 0");
                    setUserControlGamePadVisible(false);
                    setUserControlNoConnectionVisible(true);
                }
                else
                {
                    log("Main - gamePadFormUpdate: devicesReady > 0");
                    setUserControlNoConnectionVisible(false);
                    setUserControlGamePadVisible(true);
                }
                if (InvokeRequired)
                {
                    Invoke(new gamePadFormUpdateDelegate(gamePadFormUpdateNow));
                }
                else
                {
                    gamePadFormUpdateNow();
                }
            }
            gamePadFormUpdateWait.Set();
        }
        private void gamePadFormUpdateNow()
        {
            log("Main - gamePadFormUpdateNow");
            Update();
        }
        private void setUserControlGamePadVisible(bool visible)
        {
            log("Main - setUserControlGamePadVisible");
            if (userControlGamePad.InvokeRequired)
            {
                userControlGamePad.Invoke(new setUserControlVisibleDelegate(setUserControlGamePadVisibleNow), visible);
            }
            else
            {
                setUserControlGamePadVisibleNow(visible);
            }
        }
        private void setUserControlNoConnectionVisible(bool visible)
        {
            log("Main - setUserControlNoConnectionVisible");
            if (userControlNoConnection.InvokeRequired)
            {
                userControlNoConnection.Invoke(new setUserControlVisibleDelegate(setUserControlNoConnectionVisibleNow), visible);
            }
            else
            {
                setUserControlNoConnectionVisibleNow(visible);
            }
        }
        private void setUserControlGamePadVisibleNow(bool visible)
        {
            log("Main - setUserControlGamePadVisibleNow " + visible.ToString());
            if (userControlGamePad.tabControl.TabCount <= 2) { userControlGamePad.tabControl.SelectedIndex = 0; }
            userControlGamePad.Visible = visible;
            userControlGamePad.Invalidate();
        }
        private void setUserControlNoConnectionVisibleNow(bool visible)
        {
            log("Main - setUserControlNoConnectionVisibleNow " + visible.ToString());
            userControlNoConnection.Visible = visible;
            userControlNoConnection.Invalidate();
        }

        public void gamePadFormShow()
        {
            log("Main - gamePadFormShow");
            Visible = true;
            WindowState = FormWindowState.Normal;
            Activate();
            BringToFront();
            if (addDeviceForm.Visible)
            {
                addDeviceForm.Activate();
            }
        }

        private void notifyIcon_MouseUp(Object sender, MouseEventArgs e)
        {
            log("Main - notifyIcon_MouseUp");
            if (e.Button == MouseButtons.Left)
            {
                log("Main - notifyIcon_MouseUp: Left Button");
            }
            else if (e.Button == MouseButtons.Right)
            {
                log("Main - notifyIcon_MouseUp: Right Button");
                ShowContextMenu();
            }
        }
        private void ShowContextMenu()
        {
            log("Main - ShowContextMenu");
            // To display the context menu when NotifyIcon is clicked.
            // we use the reflection to call the ShowContextMenu method of the NotifyIcon class;
            // where it has none (Mono), NotifyIcon opens the menu itself
            MethodInfo mi = typeof(NotifyIcon)
                .GetMethod("ShowContextMenu",
                           BindingFlags.Instance | BindingFlags.NonPublic);
            mi?.Invoke(notifyIcon, null);
        }

        public int getNewId()
        {
            getIdWait.WaitOne();
            log("Main - getNewId");
            int id = 0;
            bool match;
            do
            {
                id++;
                match = false;
                DevicesWait.WaitOne();
                for (int i = Devices.Count - 1; i >= 0; i--)
                {
                    if (Devices[i] != null)
                    {
                        if (Devices[i].id == id)
                        {
                            log("Main - getNewId: ID " + id.ToString() + " exists");
                            match = true;
                            break;
                        }
                    }
                }
                DevicesWait.Set();
            } while (match);
            log("Main - getNewId: ID " + id.ToString() + " is available");
            getIdWait.Set();
            return id;
        }

        private void connect()
        {
            Thread.CurrentThread.Name = "GamePad: connect";
            log("Main - connect: start");

            UdpClient receiver = null;
            IPEndPoint receiverEndPoint = null;

            try
            {
                receiver = new UdpClient();
                receiver.Client.SetSocketOption(SocketOptionLevel.Socket,
                                             SocketOptionName.ReuseAddress, true);
                receiver.ExclusiveAddressUse = false;
                receiverEndPoint = new IPEndPoint(IPAddress.Any, 24466);
                receiver.Client.Bind(receiverEndPoint);
            }
            catch (Exception ex)
            {
                log("Main - connect: Exception1 " + ex.Message + " " + ex.Data);
            }

            while (!exit && (receiver != null && receiverEndPoint != null))
            {
                try
                {
                    log("Main - connect: Warte auf Broadcast Message");
                    // UDP Message empfangen  Blockiert!!!
                    byte[] data = receiver.Receive(ref receiverEndPoint);
                    // Hier gehts nur weiter wenn eine Message empfangen wurde...
                    log("Main - connect: Diagramm empfangen");

                    log("Main - connect: Message empfangen, versuche zu entschlüsseln");
                    string returnData = decrypt(data, myRijndael.Key, myRijndael.IV);
                    log("Main - connect: Entschlüsselte Message: " + returnData);

                    if (returnData.StartsWith("GamePadAndroidApp"))
                    {
                        string[] parts = returnData.Split(' ');

                        string[] address = parts[1].Split(':');
                        string ip = address[0];
                        int portTcp = int.Parse(address[1]);
                        int version = int.Parse(parts[2]);
                        log("Main - connect: ip = " + address[0] + ", portTcp = " + portTcp.ToString() + ", version = " + version.ToString());

                        bool deviceExists = false;
                        for (int i = Devices.Count - 1; i >= 0; i--)
                        {
                            if (Devices[i] != null)
                            {
                                if (Devices[i].ip == ip)
                                {
                                    if (Devices[i].manuallyOngoing)
                                    {
                                        log("Main - connect: Device " + ip + " bereits vorhanden, keine Aktion (Port " + portTcp + ")");
                                        deviceExists = true;
                                        break;
                                    }
                                    else if (portTcp == Devices[i].portTcp)
                                    {
                                        log("Main - connect: Device " + ip + " bereits vorhanden, keine Aktion (Port " + portTcp + ")");
                                        deviceExists = true;
                                        break;
                                    }
                                    else
                                    {
                                        log("Main - connect: Device " + ip + " bereits vorhanden, aber neuer Port oder Verbindungsproblem! Terminiere und erstelle neu (Port " + portTcp + ")");
                                        Devices[i].stopAll();
                                        break;
                                    }
                                }
                            }
                        }
                        if (!deviceExists)
                        {
                            log("Main - connect: Erstelle Device Objekt mit Adresse " + ip + ":" + portTcp);
                            int newID = getNewId();
                            DevicesWait.WaitOne();
                            Devices.Add(new Device(this, ip, portTcp, false, newID));
                            DevicesWait.Set();
                        }
                    }
                }
                catch (Exception e)
                {
                    log("Main - connect: Exception " + e.Message + " " + e.Data);
                }
            }
            if (receiver != null)
            {
                receiver.Close();
            }
        }

        public void connectManually(object data)
        {
            Thread.CurrentThread.Name = "GamePad: connectManually";
            log("Main - connectManually");
            string ip = (string)((object[])data)[0];
            int port = (int)((object[])data)[1];
            log("Main - connectManually: Erstelle Device Objekt mit Adresse " + ip + ":" + port);
            addManuallyWait.Reset();
            Device device = new Device(this, ip, port, true, getNewId());
            DevicesWait.WaitOne();
            Devices.Add(device);
            DevicesWait.Set();
            bool addSuccess = addManuallyWait.WaitOne(5000);
            if (addSuccess)
            {
                log("Main - connectManually: success");
                addDeviceForm.hideForm();
                device.manuallyOngoing = false;
            }
            else
            {
                log("Main - connectManually: error");
                device.stopAll();
                MessageBox.Show(get("addDeviceManuallyConnectionFailed"), get("ErrorMessageBoxTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            addDeviceForm.enableControls();
        }

        public void deviceDisposed()
        {
            log("Main - deviceDisposed");
            DevicesWait.WaitOne();
            for (int i = Devices.Count - 1; i >= 0; i--)
            {
                try
                {
                    if (Devices[i].disposed)
                    {
                        log("Main - deviceDisposed: delete Device " + i);
                        Devices.Remove(Devices[i]);
                    }
                }
                catch
                {
                }
            }
            DevicesWait.Set();
            checkConnectivity();
        }

        public void checkConnectivity()
        {
            // The tray icon is painted on the UI thread, so it is changed there too
            if (InvokeRequired) { Invoke(new MethodInvoker(checkConnectivity)); return; }
            checkConnectivityWait.WaitOne();
            log("Main - checkConnectivity (number of devices = " + Devices.Count + ")");
            try
            {
                int devices = 0;
                DevicesWait.WaitOne();
                for (int i = Devices.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        if (Devices[i] != null)
                        {
                            if (Devices[i].initialized)
                            {
                                devices++;
                                log("Main - checkConnectivity: Device " + Devices[i].id + " ready!");
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                DevicesWait.Set();
                devicesReady = devices;
                log("Main - checkConnectivity: devicesReady = " + devicesReady);

                if (devicesReady == 0)
                {
                    try
                    {
                        notifyIcon.Icon = Resources.notifyIcon;
                    }
                    catch
                    {

                    }
                    notifyIcon.Text = AppName;
                }
                else
                {
                    try
                    {
                        notifyIcon.Icon = Resources.notifyIconConnected;
                    }
                    catch
                    {

                    }
                    if (devicesReady == 1)
                    {
                        notifyIcon.Text = AppName + " (1 Client)";
                    }
                    else
                    {
                        notifyIcon.Text = AppName + " (" + devicesReady + " Clients)";
                    }
                }
                gamePadFormUpdate();
            }
            catch (Exception e)
            {
                log("Main - checkConnectivity: Exception (" + e.ToString() + ")");
            }
            checkConnectivityWait.Set();
        }

        public static void log(string text)
        {
            if (debug)
            {
                toLog.Add(text);
                toLogWait.Set();
            }
        }

        private void Log()
        {
            Thread.CurrentThread.Name = "GamePad: Log";
            while (!exit)
            {
                toLogWait.Reset();
                while (!exit && toLog.Count > 0)
                {
                    for (int i = 0; i < toLog.Count; i++)
                    {
                        if (toLog[i] == null)
                        {
                            try
                            {
                                toLog.RemoveAt(i);
                            }
                            catch { }
                        }
                    }
                    if (toLog.Count > 0)
                    {
                        try
                        {
                            LogFile.Write(DateTime.Now + "." + DateTime.Now.Millisecond + ": ");
                            LogFile.WriteLine(toLog[0].ToString());
                            LogFile.Flush();
                            toLog.RemoveAt(0);
                        }
                        catch { }
                    }
                }
                toLogWait.WaitOne();
            }
        }
        
        public void Exit(object sender = null, EventArgs e = null)
        {
            log("Main - Exit");
            exit = true;
            try
            {
                for (int i = Devices.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        log("Main - Exit: Send Exit to Device " + i);
                        Devices[i].SendExit();
                    }
                    catch { }
                }
            }
            catch { }
            try
            {
                Hide();
            }
            catch { }
            try
            {
                notifyIcon.Visible = false;
            }
            catch { }
            toLogWait.Set();
            if (debug)
            {
                LogFile.Close();
            }
            Environment.Exit(0);
        }
        private void SystemEvents_SessionEnded(object sender, SessionEndedEventArgs e)
        {
            log("Main - SessionEnded: Windows wird in Standby / heruntergefahren.");
        }

        public bool SaveSettings()
        {
            log("Main - SaveSettings");
            lock (settingsFileLock)
            {
                if (!File.Exists(IniFile))
                {
                    File.Create(IniFile).Close();
                }
                return IniStructure.WriteIni(Settings, IniFile);
            }
        }

        public void ReadSettings(object sender = null, EventArgs e = null)
        {
            log("Main - ReadSettings");
            try
            {
                // Apply and the device threads may save the file meanwhile; the lock lets one of
                // them use it at a time
                lock (settingsFileLock)
                {
                    if (File.Exists(IniFile))
                    {
                        Settings = IniStructure.ReadIni(IniFile);
                    }
                }
            }
            catch (Exception ex)
            {
                log("Main - ReadSettings: Exception " + ex.Message);
                // With nothing read yet, a save would write empty settings over the file
                if (Settings.GetCategories().Count == 0)
                {
                    throw;
                }
            }
            for (int category = 0; Settings != null && Settings.GetCategoryName(category) != null; category++)
            {
                for (int key = 0; Settings.GetKeyName(category, key) != null; key++)
                {
                    string categoryName = Settings.GetCategoryName(category);
                    string keyName = Settings.GetKeyName(category, key);
                    string value = Settings.GetValue(category, key);
                    if (keyName.StartsWith("cursor_") || keyName.StartsWith("button_"))
                    {
                        if (value != "LMB" &&
                            value != "MMB" &&
                            value != "RMB")
                        {
                            try
                            {
                                Enum.Parse(typeof(Keys), value, false);
                            }
                            catch
                            {
                                Settings.ModifyValue(categoryName, keyName, "");
                            }
                        }
                    }
                    else if (keyName == "repeat_delay")
                    {
                        try
                        {
                            if (int.Parse(value) <= 0)
                            {
                                Settings.ModifyValue(categoryName, keyName, standardRepeatDelay.ToString());
                            }
                        }
                        catch
                        {
                            Settings.ModifyValue(categoryName, keyName, standardRepeatDelay.ToString());
                        }
                    }
                    else if (keyName == "repeat_rate")
                    {
                        try
                        {
                            if (int.Parse(value) <= 0)
                            {
                                Settings.ModifyValue(categoryName, keyName, standardRepeatRate.ToString());
                            }
                        }
                        catch
                        {
                            Settings.ModifyValue(categoryName, keyName, standardRepeatRate.ToString());
                        }
                    }
                    else if (keyName == "vibration_cursor")
                    {
                        try
                        {
                            if (int.Parse(value) < 0 || int.Parse(value) > 10)
                            {
                                Settings.ModifyValue(categoryName, keyName, standardVibrationCursor.ToString());
                            }
                        }
                        catch
                        {
                            Settings.ModifyValue(categoryName, keyName, standardVibrationCursor.ToString());
                        }
                    }
                    else if (keyName == "vibration_button")
                    {
                        try
                        {
                            if (int.Parse(value) < 0 || int.Parse(value) > 10)
                            {
                                Settings.ModifyValue(categoryName, keyName, standardVibrationButton.ToString());
                            }
                        }
                        catch
                        {
                            Settings.ModifyValue(categoryName, keyName, standardVibrationButton.ToString());
                        }
                    }
                }
            }
        }

        public void updateDeviceSettings()
        {
            Thread.CurrentThread.Name = "GamePad: updateDeviceSettings";
            log("Main - updateDeviceSettings");
            DevicesWait.WaitOne();
            for (int i = Devices.Count - 1; i >= 0; i--)
            {
                try
                {
                    if (Devices[i] != null)
                    {
                        Devices[i].UpdateSettings();
                    }
                }
                catch (Exception e)
                {
                    // A device that leaves meanwhile is half disposed
                    log("Main - updateDeviceSettings: Device " + i + " - Exception (" + e.Message + ")");
                }
            }
            DevicesWait.Set();
        }

        public int getActiveDeviceId()
        {
            log("Main - getActiveDeviceId");
            if (!Visible)
            {
                log("getActiveDeviceId: invisible");
                return -1;
            }
            else
            {
                try
                {
                    int id = userControlGamePad.getDeviceId(userControlGamePad.getSelectedTab());
                    log("Main - getActiveDeviceId: " + id);
                    return id;
                }
                catch (Exception e)
                {
                    log("Main - getActiveDeviceId: Exception " + e.Message);
                    return -1;
                }
            }
        }

        #region Windows Form Code
        private void InitializeComponent()
        {
            log("Main - InitializeComponent");
            SuspendLayout();
            addDeviceForm = new AddDeviceForm(this);
            //
            // contextMenuStrip
            //
            contextMenuStrip = new ContextMenuStrip();
            infoToolStripMenuItem = new ToolStripMenuItem();
            beendenToolStripMenuItem = new ToolStripMenuItem();
            settingsToolStripMenuItem = new ToolStripMenuItem();
            //
            // notifyIcon
            //
            notifyIcon = new NotifyIcon();
            //
            contextMenuStrip.SuspendLayout();
            contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            settingsToolStripMenuItem,
            infoToolStripMenuItem,
            beendenToolStripMenuItem});
            contextMenuStrip.Name = "contextMenuStrip";
            contextMenuStrip.AutoSize = true;
            //
            // contextMenuStrip - beendenToolStripMenuItem
            //
            beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            beendenToolStripMenuItem.AutoSize = true;
            beendenToolStripMenuItem.Text = get("beendenToolStripMenuItem");
            beendenToolStripMenuItem.Click += new EventHandler(Exit);
            //
            // contextMenuStrip - infoToolStripMenuItem
            //
            infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            infoToolStripMenuItem.AutoSize = true;
            infoToolStripMenuItem.Text = get("infoToolStripMenuItem");
            infoToolStripMenuItem.Click += new EventHandler(showInfo);
            //
            // contextMenuStrip - settingsToolStripMenuItem
            //
            settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            settingsToolStripMenuItem.AutoSize = true;
            settingsToolStripMenuItem.Text = get("settingsToolStripMenuItem");
            settingsToolStripMenuItem.Click += new EventHandler(notifyIcon_DoubleClick);
            settingsToolStripMenuItem.Font = new Font(settingsToolStripMenuItem.Font, settingsToolStripMenuItem.Font.Style | FontStyle.Bold);
            //
            // notifyIcon
            //
            notifyIcon.ContextMenuStrip = contextMenuStrip;
            notifyIcon.MouseUp += new MouseEventHandler(notifyIcon_MouseUp);
            notifyIcon.Text = get("notifyIcon");
            notifyIcon.Icon = Resources.notifyIcon;
            notifyIcon.Visible = true;
            notifyIcon.DoubleClick += new EventHandler(notifyIcon_DoubleClick);
            contextMenuStrip.ResumeLayout();
            //
            // userControlGamePad
            //
            userControlGamePad = new UserControlGamePad(this);
            userControlNoConnection = new UserControlNoConnection(this);
            //
            // GamePadForm
            //
            Controls.Add(userControlGamePad);
            Controls.Add(userControlNoConnection);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(634, 437);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = Resources.icon_form;
            MaximizeBox = false;
            Name = "GamePadForm";
            Text = get("Form");
            //
            Activated += new EventHandler(GamePad_Activated);
            Deactivate += new EventHandler(GamePad_Deactivate);
            FormClosing += new FormClosingEventHandler(GamePad_FormClosing);
            Resize += new EventHandler(GamePad_Resize);
            Shown += new EventHandler(App_Shown);
            ResumeLayout();
        }
        private void showInfo(object sender = null, EventArgs e = null)
        {
            log("Main - showInfo");
            if (infoBox == null || infoBox.IsDisposed)
            {
                infoBox = new InfoBox(this);
            }
            infoBox.ShowDialog();
            infoBox.BringToFront();
            infoBox.Dispose();
        }
        private void App_Shown(object sender, EventArgs e)
        {
            log("Main - App_Shown");
            BringToFront();
            if (WindowState == FormWindowState.Maximized) WindowState = FormWindowState.Normal;
        }

        private void GamePad_FormClosing(Object sender, FormClosingEventArgs e)
        {
            log("Main - FormClosing");
            if (e.CloseReason == CloseReason.UserClosing)
            {
                DialogResult dialogResult = MessageBox.Show(get("FormClosingMessage"), get("FormClosingCaption"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dialogResult == DialogResult.No)
                {
                    // Min Form & Send to tray
                    e.Cancel = true;
                    WindowState = FormWindowState.Minimized;
                    Visible = false;
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (dialogResult == DialogResult.Yes)
                {
                    Exit(this, null);
                }
            }
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            try
            {
                base.WndProc(ref m);

                if (m.Msg == 0x0312 && (int)m.WParam == 1)
                {
                    log("Main - WndProc: PrintScreen Key pressed");
                    //PrintScreen-Taste gedrückt
                    if (userControlGamePad != null && userControlGamePad.Visible)
                    {
                        var udp = (UserControlDevicePro)userControlGamePad.tabControl.SelectedTab.Controls.Find("UserControlDevicePro", false)[0];
                        if (udp.ActiveControl is MyTextBox || udp.ActiveControl is ComboBox)
                        {
                            log("Main - WndProc: Set active TextBox to PrintScreen");
                            udp.setText(udp.ActiveControl, Keys.Snapshot.ToString());
                            udp.enableButtonApply();
                        }
                    }
                }
            }
            catch { }
        }
        private void GamePad_Activated(object sender, EventArgs e)
        {
            log("Main - Activated");
            NativeMethods.RegisterHotKey(Handle, 1, 0, (int)Keys.Snapshot); // register hotkey #1 for the PrintScreen Key
            if (infoBox != null && infoBox.Visible)
            {
                infoBox.Activate();
            } else if (addDeviceForm.Visible)
            {
                addDeviceForm.Activate();
            }
        }
        private void GamePad_Deactivate(object sender, EventArgs ev)
        {
            log("Main - Deactivate");
            NativeMethods.UnregisterHotKey(Handle, 1); // unregister hotkeys based on Handle and id

            if (!addDeviceForm.Visible)
            {
                DevicesWait.WaitOne();
                for (int i = Devices.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        log("Deactivate: Device " + i + " all keys up");
                        Devices[i].keyUp(keys.Cursor);
                        Devices[i].keyUp(keys.A);
                        Devices[i].keyUp(keys.B);
                        Devices[i].keyUp(keys.X);
                        Devices[i].keyUp(keys.Y);
                    }
                    catch (Exception e)
                    {
                        log("Deactivate: Device " + i + " - Exception (" + e.ToString() + ")");
                    }
                }
                DevicesWait.Set();
            }
        }
        private void GamePad_Resize(object sender, EventArgs e)
        {
            log("Main - Resize");
            if (WindowState == FormWindowState.Minimized)
            {
                log("Resize: Hide Window");
                Visible = false;
            }
        }
        private void IgnoreKeyPressTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs ev)
        {
            log("Main - IgnoreKeyPressTimer_Elapsed");
            DevicesWait.WaitOne();
            for (int i = Devices.Count - 1; i >= 0; i--)
            {
                for (int j = 0; j < 8; j++)
                {
                    try
                    {
                        if (Devices[i].key[j].pressed)
                        {
                            log("Main - IgnoreKeyPressTimer_Elapsed: still keypress active (Device " + Devices[i].id + ", Key " + Devices[i].key[j].key + ")");
                            DevicesWait.Set();
                            return;
                        }
                    }
                    catch (Exception e)
                    {
                        log("Main - IgnoreKeyPressTimer_Elapsed: Exception (" + e.ToString() + ")");
                    }
                }
            }
            DevicesWait.Set();
            log("Main - IgnoreKeyPressTimer_Elapsed: no active keypresses -> set ignoreKeyPress to false");
            ignoreKeyPress = false;
            ignoreKeyPressTimer.Stop();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ignoreKeyPress)
            {
                return true; // indicate that you handled this keystroke
            }

            // Call the base class
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Classes
        private class send
        {
            public send(string mcastGroup, int port, int ttl, int repeat, string text)
            {
                try
                {
                    log("Main - send: mcastGroup = " + mcastGroup + ", port = " + port.ToString() + ", ttl = " + ttl.ToString() + ", repeat = " + repeat.ToString() + ", text = " + text);
                    IPAddress mcastAddress = System.Net.IPAddress.Parse(mcastGroup);
                    Socket sendSocket = new Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, ProtocolType.Udp);
                    sendSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(mcastAddress));
                    sendSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, ttl);
                    sendSocket.Connect(new IPEndPoint(mcastAddress, port));
                    UTF8Encoding encoding = new UTF8Encoding();
                    for (int j = 0; j < repeat; j++)
                    {
                        sendSocket.Send(encoding.GetBytes(text), encoding.GetBytes(text).Length, SocketFlags.None);
                    }
                    sendSocket.Close();
                }
                catch { }
            }
        }
        #endregion
        #region Delegates
        private delegate void gamePadFormUpdateDelegate();
        private delegate void setUserControlVisibleDelegate(bool visible);
        #endregion

        #region Cryptography
        public static string decrypt(byte[] cipherText, byte[] Key, byte[] IV)
        {
            log("Main - decrypt");
            // Check arguments
            if (cipherText == null || cipherText.Length == 0)
            {
                throw new ArgumentNullException("cipherText");
            }
            if (Key == null || Key.Length == 0)
            {
                throw new ArgumentNullException("Key");
            }
            if (IV == null || IV.Length == 0)
            {
                throw new ArgumentNullException("Key");
            }

            // Declare the stream used to decrypt to an in memory
            // array of bytes and the RijndaelManaged object
            // used to decrypt the data.
            MemoryStream msDecrypt = null;
            CryptoStream csDecrypt = null;
            StreamReader srDecrypt = null;
            RijndaelManaged aesAlg = null;
            // Declare the string used to hold 
            // the decrypted text.
            string plaintext = null;

            // Create an RijndaelManaged object
            // with the specified key and IV.
            try
            {
                aesAlg = new RijndaelManaged();
                aesAlg.Key = Key;
                aesAlg.IV = IV;
                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // Get results.
                msDecrypt = new MemoryStream(cipherText);
                csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
                srDecrypt = new StreamReader(csDecrypt);

                // Read the decrypted bytes from the decrypting stream
                // and place them in a string.
                plaintext = srDecrypt.ReadToEnd();
            }
            finally
            {
                // Clean things up.

                // Close the streams.
                if (srDecrypt != null)
                    srDecrypt.Close();
                if (csDecrypt != null)
                    csDecrypt.Close();
                if (msDecrypt != null)
                    msDecrypt.Close();

                // Clear the RijndaelManaged object.
                if (aesAlg != null)
                    aesAlg.Clear();
            }
            return plaintext;
        }

        #endregion
    }
}
