/*
 * Lays out a label, a centered picture and an add-device button, taking their texts from Strings
 * once at construction; a click logs and opens the add-device form of the App passed in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GamePad
{
    public class UserControlNoConnection : UserControl
    {
        /// <summary>
        /// Must be non-null, because the click handler reads its addDeviceForm.
        /// </summary>
        App parent;

        private IContainer components;
        public Label noConnectionLabel;
        public PictureBox noConnectionPictureBox;
        private Button buttonAddDevice;

        public UserControlNoConnection(App par)
        {
            App.log("UserControlNoConnection - Constructor");
            parent = par;
            this.InitializeComponent();
        }

        private void buttonAddDevice_Click(object sender, EventArgs e)
        {
            App.log("UserControlNoConnection - buttonAddDevice_Click");
            parent.addDeviceForm.showForm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions are absolute within the 634x437 panel, and the label and picture span its full
        /// width.
        /// </summary>
        private void InitializeComponent()
        {
            this.noConnectionLabel = new Label();
            this.noConnectionPictureBox = new PictureBox();
            this.buttonAddDevice = new Button();
            ((ISupportInitialize)this.noConnectionPictureBox).BeginInit();
            this.SuspendLayout();
            // 
            // noConnectionLabel
            // 
            this.noConnectionLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.noConnectionLabel.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.noConnectionLabel.Location = new Point(0, 280);
            this.noConnectionLabel.Name = "noConnectionLabel";
            this.noConnectionLabel.Size = new Size(634, 31);
            this.noConnectionLabel.TabIndex = 4;
            this.noConnectionLabel.Text = Strings.get("noConnectionLabel");
            this.noConnectionLabel.TextAlign = ContentAlignment.TopCenter;
            // 
            // noConnectionPictureBox
            // 
            this.noConnectionPictureBox.Image = GamePad.Properties.Resources.noConnection;
            this.noConnectionPictureBox.Location = new Point(0, 65);
            this.noConnectionPictureBox.Name = "noConnectionPictureBox";
            this.noConnectionPictureBox.Size = new Size(634, 200);
            this.noConnectionPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.noConnectionPictureBox.TabIndex = 3;
            this.noConnectionPictureBox.TabStop = false;
            // 
            // buttonAddDevice
            // 
            this.buttonAddDevice.Location = new Point(250, 354);
            this.buttonAddDevice.Name = "buttonAddDevice";
            this.buttonAddDevice.Size = new Size(143, 23);
            this.buttonAddDevice.TabIndex = 5;
            this.buttonAddDevice.Text = Strings.get("noConnectionButtonAddDevice");
            this.buttonAddDevice.UseVisualStyleBackColor = true;
            this.buttonAddDevice.Click += new EventHandler(this.buttonAddDevice_Click);
            // 
            // UserControlNoConnection
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonAddDevice);
            this.Controls.Add(this.noConnectionLabel);
            this.Controls.Add(this.noConnectionPictureBox);
            this.Name = "UserControlNoConnection";
            this.Size = new Size(634, 437);
            ((ISupportInitialize)this.noConnectionPictureBox).EndInit();
            this.ResumeLayout(false);
        }
    }
}
