/*
 * Fixed 604 by 388 page showing the noConnection image centred above a large label. The label is
 * public, and its text comes from Strings at construction.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GamePad
{
    /// <summary>
    /// Tab page of a device while its connection is lost.
    /// </summary>
    public class UserControlDeviceNoConnection : UserControl
    {
        public Label labelConnectionError;
        private PictureBox pictureBoxConnectionError;

        public UserControlDeviceNoConnection()
        {
            App.log("UserControlDeviceNoConnection - Constructor");
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            pictureBoxConnectionError = new PictureBox();
            labelConnectionError = new Label();
            SuspendLayout();
            //
            // pictureBoxConnectionError
            //
            pictureBoxConnectionError.Image = GamePad.Properties.Resources.noConnection;
            pictureBoxConnectionError.Location = new Point(0, 60);
            pictureBoxConnectionError.Name = "pictureBoxConnectionError";
            pictureBoxConnectionError.Size = new Size(604, 150);
            pictureBoxConnectionError.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxConnectionError.TabStop = false;
            //
            // labelConnectionError
            //
            labelConnectionError.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelConnectionError.Location = new Point(0, 230);
            labelConnectionError.Name = "labelConnectionError";
            labelConnectionError.Size = new Size(604, 31);
            labelConnectionError.Text = Strings.get("connectionErrorLabel");
            labelConnectionError.TextAlign = ContentAlignment.TopCenter;
            //
            // UserControlDeviceNoConnection
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            Controls.Add(pictureBoxConnectionError);
            Controls.Add(labelConnectionError);
            Name = "UserControlDeviceNoConnection";
            Size = new Size(604, 388);
            ResumeLayout(false);
        }
    }
}
