/*
 * Builds a warning page whose two labels get their texts once, chosen from the version byte passed
 * in.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GamePad
{
    /// <summary>
    /// Tab page of a device whose protocol version differs from App.protocolVersion: says which
    /// side is older and which application to update.
    /// </summary>
    public class UserControlDeviceWrongVersion : UserControl
    {
        public Label labelError;
        public Label labelUpdate;
        private PictureBox pictureBoxWarning;

        public UserControlDeviceWrongVersion(byte version)
        {
            App.log("UserControlDeviceWrongVersion - Constructor: version = " + version);
            InitializeComponent();
            // This runs after InitializeComponent, which creates the labels. Only a greater
            // version counts as newer, so a version equal to App.protocolVersion gets the older
            // texts.
            bool newer = version > App.protocolVersion;
            labelError.Text = Strings.get(newer ? "DeviceNewerVersionError" : "DeviceOlderVersionError");
            labelUpdate.Text = Strings.get(newer ? "DeviceNewerUpdateWindowsApp" : "DeviceOlderUpdateDeviceApp");
        }

        private void InitializeComponent()
        {
            pictureBoxWarning = new PictureBox();
            labelError = new Label();
            labelUpdate = new Label();
            SuspendLayout();
            //
            // pictureBoxWarning
            //
            pictureBoxWarning.Image = GamePad.Properties.Resources.warning;
            pictureBoxWarning.Location = new Point(0, 60);
            pictureBoxWarning.Name = "pictureBoxWarning";
            pictureBoxWarning.Size = new Size(604, 150);
            pictureBoxWarning.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxWarning.TabStop = false;
            //
            // labelError
            //
            labelError.Location = new Point(0, 230);
            labelError.Name = "labelError";
            labelError.Size = new Size(604, 20);
            labelError.TextAlign = ContentAlignment.TopCenter;
            //
            // labelUpdate
            //
            labelUpdate.Location = new Point(0, 260);
            labelUpdate.Name = "labelUpdate";
            labelUpdate.Size = new Size(604, 20);
            labelUpdate.TextAlign = ContentAlignment.TopCenter;
            //
            // UserControlDeviceWrongVersion
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            Controls.Add(pictureBoxWarning);
            Controls.Add(labelError);
            Controls.Add(labelUpdate);
            Name = "UserControlDeviceWrongVersion";
            Size = new Size(604, 388);
            ResumeLayout(false);
        }
    }
}
