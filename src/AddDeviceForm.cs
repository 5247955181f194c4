/*
 * Collects an IP address and port, checks them and passes them to App.connectManually on a new
 * thread, with the inputs disabled meanwhile. When hideForm or enableControls is called from
 * another thread, it runs its work on the UI thread through Invoke. A user close only hides the
 * form, so showForm reuses one instance, and the values already typed are still there.
 */
using System;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using static GamePad.Strings;

namespace GamePad
{
    /// <summary>
    /// Dialog to connect a device by IP and port. It is created once by App and only hidden when
    /// closed, so it is reused.
    /// </summary>
    public class AddDeviceForm : Form
    {
        private App parent;

        private Label labelHelp;
        private Label labelHowto;
        private Label labelIp;
        private Label labelPort;
        private TextBox textBoxIp;
        private TextBox textBoxPort;
        private Button buttonConnect;
        private Button buttonCancel;

        /// <summary>
        /// Parameterless delegate type, so Hide and enableControlsNow can be passed to Invoke.
        /// </summary>
        private delegate void delegateVoidVoid();

        public AddDeviceForm(App par)
        {
            App.log("AddDeviceForm - Constructor");
            parent = par;
            InitializeComponent();
        }

        public void showForm()
        {
            App.log("AddDeviceForm - showForm");
            Show();
            Activate();
        }

        /// <summary>
        /// Called from App.connectManually's thread, so the work is marshalled to the UI thread.
        /// </summary>
        public void hideForm()
        {
            App.log("AddDeviceForm - hideForm");
            // Invoke waits until Hide has run on the UI thread, so the caller continues only after
            // the form is hidden.
            if (InvokeRequired)
                Invoke(new delegateVoidVoid(Hide));
            else
                Hide();
        }

        public void enableControls()
        {
            App.log("AddDeviceForm - enableControls");
            if (InvokeRequired)
                Invoke(new delegateVoidVoid(enableControlsNow));
            else
                enableControlsNow();
        }

        private void enableControlsNow()
        {
            setControlsEnabled(true);
        }

        /// <summary>
        /// Cancel is left enabled, so the form can still be hidden while a connection attempt runs.
        /// </summary>
        private void setControlsEnabled(bool enabled)
        {
            textBoxIp.Enabled = enabled;
            textBoxPort.Enabled = enabled;
            buttonConnect.Enabled = enabled;
        }

        private void showError(string text)
        {
            MessageBox.Show(get(text), get("ErrorMessageBoxTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            App.log("AddDeviceForm - buttonConnect_Click");
            IPAddress ip;
            int port;
            // Only the first failing check is reported, so a bad address hides a bad port;
            // surrounding spaces are trimmed away first.
            if (!IPAddress.TryParse(textBoxIp.Text.Trim(), out ip))
            {
                showError("MalformedIpError");
            }
            else if (!int.TryParse(textBoxPort.Text.Trim(), out port))
            {
                showError("MalformedPortError");
            }
            else if (port < 24555 || port > 24675)
            {
                showError("WrongPortRangeError");
            }
            else
            {
                // The inputs are disabled before the thread starts, so neither Connect nor Enter
                // can start a second attempt. They stay off until enableControls runs.
                setControlsEnabled(false);
                // connectManually receives one object: an array holding the address text and the
                // port as a boxed int.
                new Thread(new ParameterizedThreadStart(parent.connectManually)).Start(new object[] { ip.ToString(), port });
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            App.log("AddDeviceForm - buttonCancel_Click");
            Hide();
        }

        private void AddDeviceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            App.log("AddDeviceForm - FormClosing");
            // Only a user close is turned into a hide; other close reasons, such as application
            // exit, let the form close.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void InitializeComponent()
        {
            labelHelp = new Label();
            labelHowto = new Label();
            labelIp = new Label();
            labelPort = new Label();
            textBoxIp = new TextBox();
            textBoxPort = new TextBox();
            buttonConnect = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            //
            // labelHelp
            //
            labelHelp.Location = new Point(12, 12);
            labelHelp.Name = "labelHelp";
            labelHelp.Size = new Size(360, 40);
            labelHelp.Text = get("addDeviceManuallyHelp");
            //
            // labelHowto
            //
            labelHowto.Location = new Point(12, 56);
            labelHowto.Name = "labelHowto";
            labelHowto.Size = new Size(360, 40);
            labelHowto.Text = get("addDeviceManuallyHowto");
            //
            // labelIp
            //
            labelIp.Location = new Point(12, 107);
            labelIp.Name = "labelIp";
            labelIp.Size = new Size(40, 13);
            labelIp.Text = get("addDeviceManuallyIp");
            //
            // textBoxIp
            //
            textBoxIp.Location = new Point(60, 104);
            textBoxIp.Name = "textBoxIp";
            textBoxIp.Size = new Size(150, 20);
            textBoxIp.TabIndex = 0;
            //
            // labelPort
            //
            labelPort.Location = new Point(220, 107);
            labelPort.Name = "labelPort";
            labelPort.Size = new Size(40, 13);
            labelPort.Text = get("addDeviceManuallyPort");
            //
            // textBoxPort
            //
            textBoxPort.Location = new Point(262, 104);
            textBoxPort.Name = "textBoxPort";
            textBoxPort.Size = new Size(110, 20);
            textBoxPort.TabIndex = 1;
            //
            // buttonConnect
            //
            buttonConnect.Location = new Point(216, 140);
            buttonConnect.Name = "buttonConnect";
            buttonConnect.Size = new Size(75, 23);
            buttonConnect.TabIndex = 2;
            buttonConnect.Text = get("addDeviceManuallyConnect");
            buttonConnect.Click += new EventHandler(buttonConnect_Click);
            //
            // buttonCancel
            //
            buttonCancel.Location = new Point(297, 140);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = get("addDeviceManuallyCancel");
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            //
            // AddDeviceForm
            //
            AcceptButton = buttonConnect;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 175);
            Controls.Add(labelHelp);
            Controls.Add(labelHowto);
            Controls.Add(labelIp);
            Controls.Add(textBoxIp);
            Controls.Add(labelPort);
            Controls.Add(textBoxPort);
            Controls.Add(buttonConnect);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddDeviceForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = get("addDeviceManuallyTitle");
            FormClosing += new FormClosingEventHandler(AddDeviceForm_FormClosing);
            ResumeLayout(false);
        }
    }
}
