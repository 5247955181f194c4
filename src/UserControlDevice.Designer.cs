using System.Windows.Forms;

namespace GamePad
{
    public class UserControlDevice : UserControl
    {
        private System.ComponentModel.IContainer components;
        public MyTextBox textBoxButtonY;
        public MyTextBox textBoxButtonX;
        public MyTextBox textBoxButtonB;
        public System.Windows.Forms.PictureBox pictureBoxButtonY;
        public MyTextBox textBoxCursorUp;
        public MyTextBox textBoxButtonA;
        public MyTextBox textBoxCursorDown;
        public MyTextBox textBoxCursorLeft;
        public MyTextBox textBoxCursorRight;
        public PictureBox pictureBoxButtonA;
        public PictureBox pictureBoxButtonX;
        public PictureBox pictureBoxButtonB;
        public PictureBox pictureBoxCursorRight;
        public PictureBox pictureBoxCursorUp;
        public PictureBox pictureBoxCursorLeft;
        public PictureBox pictureBoxCursorDown;
        
        private System.Windows.Forms.Label labelFreeVersion3;
        private System.Windows.Forms.Label labelFreeVersion2;
        private System.Windows.Forms.LinkLabel linkLabelFreeVersion;
        private System.Windows.Forms.Label labelFreeVersion;

        public UserControlDevice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlDevice));
            this.pictureBoxButtonY = new System.Windows.Forms.PictureBox();
            this.pictureBoxButtonA = new System.Windows.Forms.PictureBox();
            this.pictureBoxButtonX = new System.Windows.Forms.PictureBox();
            this.pictureBoxButtonB = new System.Windows.Forms.PictureBox();
            this.pictureBoxCursorRight = new System.Windows.Forms.PictureBox();
            this.pictureBoxCursorUp = new System.Windows.Forms.PictureBox();
            this.pictureBoxCursorLeft = new System.Windows.Forms.PictureBox();
            this.pictureBoxCursorDown = new System.Windows.Forms.PictureBox();
            this.labelFreeVersion3 = new System.Windows.Forms.Label();
            this.labelFreeVersion2 = new System.Windows.Forms.Label();
            this.linkLabelFreeVersion = new System.Windows.Forms.LinkLabel();
            this.labelFreeVersion = new System.Windows.Forms.Label();
            this.textBoxButtonY = new MyTextBox();
            this.textBoxButtonX = new MyTextBox();
            this.textBoxButtonB = new MyTextBox();
            this.textBoxCursorUp = new MyTextBox();
            this.textBoxButtonA = new MyTextBox();
            this.textBoxCursorDown = new MyTextBox();
            this.textBoxCursorLeft = new MyTextBox();
            this.textBoxCursorRight = new MyTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorDown)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxButtonY
            // 
            this.pictureBoxButtonY.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxButtonY.Image")));
            this.pictureBoxButtonY.Location = new System.Drawing.Point(337, 122);
            this.pictureBoxButtonY.Name = "pictureBoxButtonY";
            this.pictureBoxButtonY.Size = new System.Drawing.Size(90, 90);
            this.pictureBoxButtonY.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxButtonY.TabIndex = 35;
            this.pictureBoxButtonY.TabStop = false;
            // 
            // pictureBoxButtonA
            // 
            this.pictureBoxButtonA.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxButtonA.Image")));
            this.pictureBoxButtonA.Location = new System.Drawing.Point(484, 66);
            this.pictureBoxButtonA.Name = "pictureBoxButtonA";
            this.pictureBoxButtonA.Size = new System.Drawing.Size(90, 90);
            this.pictureBoxButtonA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxButtonA.TabIndex = 39;
            this.pictureBoxButtonA.TabStop = false;
            // 
            // pictureBoxButtonX
            // 
            this.pictureBoxButtonX.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxButtonX.Image")));
            this.pictureBoxButtonX.Location = new System.Drawing.Point(373, 9);
            this.pictureBoxButtonX.Name = "pictureBoxButtonX";
            this.pictureBoxButtonX.Size = new System.Drawing.Size(90, 90);
            this.pictureBoxButtonX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxButtonX.TabIndex = 33;
            this.pictureBoxButtonX.TabStop = false;
            // 
            // pictureBoxButtonB
            // 
            this.pictureBoxButtonB.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxButtonB.Image")));
            this.pictureBoxButtonB.Location = new System.Drawing.Point(450, 178);
            this.pictureBoxButtonB.Name = "pictureBoxButtonB";
            this.pictureBoxButtonB.Size = new System.Drawing.Size(90, 90);
            this.pictureBoxButtonB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxButtonB.TabIndex = 37;
            this.pictureBoxButtonB.TabStop = false;
            // 
            // pictureBoxCursorRight
            // 
            this.pictureBoxCursorRight.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCursorRight.Image")));
            this.pictureBoxCursorRight.Location = new System.Drawing.Point(190, 101);
            this.pictureBoxCursorRight.Name = "pictureBoxCursorRight";
            this.pictureBoxCursorRight.Size = new System.Drawing.Size(90, 90);
            this.pictureBoxCursorRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxCursorRight.TabIndex = 29;
            this.pictureBoxCursorRight.TabStop = false;
            // 
            // pictureBoxCursorUp
            // 
            this.pictureBoxCursorUp.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCursorUp.Image")));
            this.pictureBoxCursorUp.Location = new System.Drawing.Point(101, 12);
            this.pictureBoxCursorUp.Name = "pictureBoxCursorUp";
            this.pictureBoxCursorUp.Size = new System.Drawing.Size(90, 90);
            this.pictureBoxCursorUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxCursorUp.TabIndex = 27;
            this.pictureBoxCursorUp.TabStop = false;
            // 
            // pictureBoxCursorLeft
            // 
            this.pictureBoxCursorLeft.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCursorLeft.Image")));
            this.pictureBoxCursorLeft.Location = new System.Drawing.Point(12, 101);
            this.pictureBoxCursorLeft.Name = "pictureBoxCursorLeft";
            this.pictureBoxCursorLeft.Size = new System.Drawing.Size(90, 90);
            this.pictureBoxCursorLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxCursorLeft.TabIndex = 25;
            this.pictureBoxCursorLeft.TabStop = false;
            // 
            // pictureBoxCursorDown
            // 
            this.pictureBoxCursorDown.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCursorDown.Image")));
            this.pictureBoxCursorDown.Location = new System.Drawing.Point(101, 190);
            this.pictureBoxCursorDown.Name = "pictureBoxCursorDown";
            this.pictureBoxCursorDown.Size = new System.Drawing.Size(90, 90);
            this.pictureBoxCursorDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxCursorDown.TabIndex = 31;
            this.pictureBoxCursorDown.TabStop = false;
            // 
            // labelFreeVersion3
            // 
            this.labelFreeVersion3.Location = new System.Drawing.Point(0, 341);
            this.labelFreeVersion3.Name = "labelFreeVersion3";
            this.labelFreeVersion3.Size = new System.Drawing.Size(604, 13);
            this.labelFreeVersion3.TabIndex = 51;
            this.labelFreeVersion3.Text = Strings.get("FreeVersion1");
            this.labelFreeVersion3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFreeVersion2
            // 
            this.labelFreeVersion2.Location = new System.Drawing.Point(0, 328);
            this.labelFreeVersion2.Name = "labelFreeVersion2";
            this.labelFreeVersion2.Size = new System.Drawing.Size(604, 13);
            this.labelFreeVersion2.TabIndex = 49;
            this.labelFreeVersion2.Text = Strings.get("FreeVersion2");
            this.labelFreeVersion2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelFreeVersion
            // 
            this.linkLabelFreeVersion.AutoSize = true;
            this.linkLabelFreeVersion.Location = new System.Drawing.Point(219, 328);
            this.linkLabelFreeVersion.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabelFreeVersion.Name = "linkLabelFreeVersion";
            this.linkLabelFreeVersion.Size = new System.Drawing.Size(28, 13);
            this.linkLabelFreeVersion.TabIndex = 50;
            this.linkLabelFreeVersion.TabStop = true;
            this.linkLabelFreeVersion.Text = Strings.get("FreeVersionLink");
            // 
            // labelFreeVersion
            // 
            this.labelFreeVersion.Location = new System.Drawing.Point(0, 315);
            this.labelFreeVersion.Name = "labelFreeVersion";
            this.labelFreeVersion.Size = new System.Drawing.Size(604, 13);
            this.labelFreeVersion.TabIndex = 48;
            this.labelFreeVersion.Text = Strings.get("FreeVersion");
            this.labelFreeVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxButtonY
            // 
            this.textBoxButtonY.Location = new System.Drawing.Point(347, 156);
            this.textBoxButtonY.Name = "textBoxButtonY";
            this.textBoxButtonY.ReadOnly = true;
            this.textBoxButtonY.ShortcutsEnabled = false;
            this.textBoxButtonY.Size = new System.Drawing.Size(70, 20);
            this.textBoxButtonY.TabIndex = 15;
            this.textBoxButtonY.TabStop = false;
            this.textBoxButtonY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxButtonX
            // 
            this.textBoxButtonX.Location = new System.Drawing.Point(383, 43);
            this.textBoxButtonX.Name = "textBoxButtonX";
            this.textBoxButtonX.ReadOnly = true;
            this.textBoxButtonX.ShortcutsEnabled = false;
            this.textBoxButtonX.Size = new System.Drawing.Size(70, 20);
            this.textBoxButtonX.TabIndex = 14;
            this.textBoxButtonX.TabStop = false;
            this.textBoxButtonX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxButtonB
            // 
            this.textBoxButtonB.Location = new System.Drawing.Point(460, 212);
            this.textBoxButtonB.Name = "textBoxButtonB";
            this.textBoxButtonB.ReadOnly = true;
            this.textBoxButtonB.ShortcutsEnabled = false;
            this.textBoxButtonB.Size = new System.Drawing.Size(70, 20);
            this.textBoxButtonB.TabIndex = 17;
            this.textBoxButtonB.TabStop = false;
            this.textBoxButtonB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxCursorUp
            // 
            this.textBoxCursorUp.Location = new System.Drawing.Point(111, 69);
            this.textBoxCursorUp.Name = "textBoxCursorUp";
            this.textBoxCursorUp.ReadOnly = true;
            this.textBoxCursorUp.ShortcutsEnabled = false;
            this.textBoxCursorUp.Size = new System.Drawing.Size(70, 20);
            this.textBoxCursorUp.TabIndex = 10;
            this.textBoxCursorUp.TabStop = false;
            this.textBoxCursorUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxButtonA
            // 
            this.textBoxButtonA.Location = new System.Drawing.Point(494, 99);
            this.textBoxButtonA.Name = "textBoxButtonA";
            this.textBoxButtonA.ReadOnly = true;
            this.textBoxButtonA.ShortcutsEnabled = false;
            this.textBoxButtonA.Size = new System.Drawing.Size(70, 20);
            this.textBoxButtonA.TabIndex = 16;
            this.textBoxButtonA.TabStop = false;
            this.textBoxButtonA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxCursorDown
            // 
            this.textBoxCursorDown.Location = new System.Drawing.Point(111, 202);
            this.textBoxCursorDown.Name = "textBoxCursorDown";
            this.textBoxCursorDown.ReadOnly = true;
            this.textBoxCursorDown.ShortcutsEnabled = false;
            this.textBoxCursorDown.Size = new System.Drawing.Size(70, 20);
            this.textBoxCursorDown.TabIndex = 13;
            this.textBoxCursorDown.TabStop = false;
            this.textBoxCursorDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxCursorLeft
            // 
            this.textBoxCursorLeft.Location = new System.Drawing.Point(25, 134);
            this.textBoxCursorLeft.Name = "textBoxCursorLeft";
            this.textBoxCursorLeft.ReadOnly = true;
            this.textBoxCursorLeft.ShortcutsEnabled = false;
            this.textBoxCursorLeft.Size = new System.Drawing.Size(70, 20);
            this.textBoxCursorLeft.TabIndex = 11;
            this.textBoxCursorLeft.TabStop = false;
            this.textBoxCursorLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxCursorRight
            // 
            this.textBoxCursorRight.Location = new System.Drawing.Point(198, 134);
            this.textBoxCursorRight.Name = "textBoxCursorRight";
            this.textBoxCursorRight.ReadOnly = true;
            this.textBoxCursorRight.ShortcutsEnabled = false;
            this.textBoxCursorRight.Size = new System.Drawing.Size(70, 20);
            this.textBoxCursorRight.TabIndex = 12;
            this.textBoxCursorRight.TabStop = false;
            this.textBoxCursorRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // UserControlDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.labelFreeVersion3);
            this.Controls.Add(this.linkLabelFreeVersion);
            this.Controls.Add(this.labelFreeVersion2);
            this.Controls.Add(this.labelFreeVersion);
            this.Controls.Add(this.textBoxButtonY);
            this.Controls.Add(this.textBoxButtonX);
            this.Controls.Add(this.textBoxButtonB);
            this.Controls.Add(this.pictureBoxButtonY);
            this.Controls.Add(this.textBoxCursorUp);
            this.Controls.Add(this.textBoxButtonA);
            this.Controls.Add(this.textBoxCursorDown);
            this.Controls.Add(this.textBoxCursorLeft);
            this.Controls.Add(this.textBoxCursorRight);
            this.Controls.Add(this.pictureBoxButtonA);
            this.Controls.Add(this.pictureBoxButtonX);
            this.Controls.Add(this.pictureBoxButtonB);
            this.Controls.Add(this.pictureBoxCursorRight);
            this.Controls.Add(this.pictureBoxCursorUp);
            this.Controls.Add(this.pictureBoxCursorLeft);
            this.Controls.Add(this.pictureBoxCursorDown);
            this.Name = "UserControlDevice";
            this.Size = new System.Drawing.Size(604, 388);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
