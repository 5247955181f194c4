namespace GamePad
{
    partial class UserControlDevicePro
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlDevicePro));
            this.buttonApply = new System.Windows.Forms.Button();
            this.textBoxRepeatDelay = new System.Windows.Forms.TextBox();
            this.textBoxRepeatRate = new System.Windows.Forms.TextBox();
            this.labelRepeatDelay = new System.Windows.Forms.Label();
            this.pictureBoxButtonY = new System.Windows.Forms.PictureBox();
            this.labelRepeatRateUnit = new System.Windows.Forms.Label();
            this.labelRepeatDelayUnit = new System.Windows.Forms.Label();
            this.labelRepeatRate = new System.Windows.Forms.Label();
            this.pictureBoxButtonA = new System.Windows.Forms.PictureBox();
            this.pictureBoxButtonX = new System.Windows.Forms.PictureBox();
            this.pictureBoxButtonB = new System.Windows.Forms.PictureBox();
            this.pictureBoxCursorRight = new System.Windows.Forms.PictureBox();
            this.pictureBoxCursorUp = new System.Windows.Forms.PictureBox();
            this.pictureBoxCursorLeft = new System.Windows.Forms.PictureBox();
            this.pictureBoxCursorDown = new System.Windows.Forms.PictureBox();
            this.labelCursorVibration = new System.Windows.Forms.Label();
            this.labelButtonVibration = new System.Windows.Forms.Label();
            this.comboBoxCursorVibration = new System.Windows.Forms.ComboBox();
            this.comboBoxButtonVibration = new System.Windows.Forms.ComboBox();
            this.groupBoxVibrationIntensity = new System.Windows.Forms.GroupBox();
            this.groupBoxTiming = new System.Windows.Forms.GroupBox();
            this.contextMenuStripTextBoxes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.leftMouseButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.middleMouseButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightMouseButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxButtonY = new MyTextBox();
            this.textBoxButtonX = new MyTextBox();
            this.textBoxButtonB = new MyTextBox();
            this.textBoxCursorUp = new MyTextBox();
            this.textBoxButtonA = new MyTextBox();
            this.textBoxCursorDown = new MyTextBox();
            this.textBoxCursorLeft = new MyTextBox();
            this.textBoxCursorRight = new MyTextBox();
            this.labelId = new System.Windows.Forms.Label();
            this.comboBoxCursorLeft = new System.Windows.Forms.ComboBox();
            this.radioButtonKeyboard = new System.Windows.Forms.RadioButton();
            this.radioButtonMouse = new System.Windows.Forms.RadioButton();
            this.groupBoxCursorBehavior = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorDown)).BeginInit();
            this.groupBoxVibrationIntensity.SuspendLayout();
            this.groupBoxTiming.SuspendLayout();
            this.contextMenuStripTextBoxes.SuspendLayout();
            this.groupBoxCursorBehavior.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonApply
            // 
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(522, 358);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 6;
            this.buttonApply.Text = Strings.get("DeviceApply");
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // textBoxRepeatDelay
            // 
            this.textBoxRepeatDelay.Location = new System.Drawing.Point(91, 22);
            this.textBoxRepeatDelay.Name = "textBoxRepeatDelay";
            this.textBoxRepeatDelay.Size = new System.Drawing.Size(35, 20);
            this.textBoxRepeatDelay.TabIndex = 2;
            this.textBoxRepeatDelay.TextChanged += new System.EventHandler(this.textBoxRepeat_TextChanged);
            // 
            // textBoxRepeatRate
            // 
            this.textBoxRepeatRate.Location = new System.Drawing.Point(91, 48);
            this.textBoxRepeatRate.Name = "textBoxRepeatRate";
            this.textBoxRepeatRate.Size = new System.Drawing.Size(35, 20);
            this.textBoxRepeatRate.TabIndex = 3;
            this.textBoxRepeatRate.TextChanged += new System.EventHandler(this.textBoxRepeat_TextChanged);
            // 
            // labelRepeatDelay
            // 
            this.labelRepeatDelay.AutoSize = false;
            this.labelRepeatDelay.Location = new System.Drawing.Point(10, 25);
            this.labelRepeatDelay.Name = "labelRepeatDelay";
            this.labelRepeatDelay.Size = new System.Drawing.Size(76, 13);
            this.labelRepeatDelay.TabIndex = 41;
            this.labelRepeatDelay.Text = Strings.get("DeviceRepeatDelay");
            this.labelRepeatDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // labelRepeatRateUnit
            // 
            this.labelRepeatRateUnit.AutoSize = true;
            this.labelRepeatRateUnit.Location = new System.Drawing.Point(132, 51);
            this.labelRepeatRateUnit.Name = "labelRepeatRateUnit";
            this.labelRepeatRateUnit.Size = new System.Drawing.Size(20, 13);
            this.labelRepeatRateUnit.TabIndex = 46;
            this.labelRepeatRateUnit.Text = "ms";
            // 
            // labelRepeatDelayUnit
            // 
            this.labelRepeatDelayUnit.AutoSize = true;
            this.labelRepeatDelayUnit.Location = new System.Drawing.Point(132, 25);
            this.labelRepeatDelayUnit.Name = "labelRepeatDelayUnit";
            this.labelRepeatDelayUnit.Size = new System.Drawing.Size(20, 13);
            this.labelRepeatDelayUnit.TabIndex = 43;
            this.labelRepeatDelayUnit.Text = "ms";
            // 
            // labelRepeatRate
            // 
            this.labelRepeatRate.AutoSize = false;
            this.labelRepeatRate.Location = new System.Drawing.Point(10, 51);
            this.labelRepeatRate.Name = "labelRepeatRate";
            this.labelRepeatRate.Size = new System.Drawing.Size(76, 13);
            this.labelRepeatRate.TabIndex = 44;
            this.labelRepeatRate.Text = Strings.get("DeviceRepeatRate");
            this.labelRepeatRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // labelCursorVibration
            // 
            this.labelCursorVibration.AutoSize = true;
            this.labelCursorVibration.Location = new System.Drawing.Point(20, 24);
            this.labelCursorVibration.Name = "labelCursorVibration";
            this.labelCursorVibration.Size = new System.Drawing.Size(40, 13);
            this.labelCursorVibration.TabIndex = 49;
            this.labelCursorVibration.Text = "Cursor:";
            // 
            // labelButtonVibration
            // 
            this.labelButtonVibration.AutoSize = true;
            this.labelButtonVibration.Location = new System.Drawing.Point(14, 50);
            this.labelButtonVibration.Name = "labelButtonVibration";
            this.labelButtonVibration.Size = new System.Drawing.Size(46, 13);
            this.labelButtonVibration.TabIndex = 50;
            this.labelButtonVibration.Text = "Buttons:";
            // 
            // comboBoxCursorVibration
            // 
            this.comboBoxCursorVibration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCursorVibration.FormattingEnabled = true;
            this.comboBoxCursorVibration.Items.AddRange(new object[] {
            "0%",
            "10%",
            "20%",
            "30%",
            "40%",
            "50%",
            "60%",
            "70%",
            "80%",
            "90%",
            "100%"});
            this.comboBoxCursorVibration.Location = new System.Drawing.Point(66, 21);
            this.comboBoxCursorVibration.Name = "comboBoxCursorVibration";
            this.comboBoxCursorVibration.Size = new System.Drawing.Size(50, 21);
            this.comboBoxCursorVibration.TabIndex = 4;
            this.comboBoxCursorVibration.SelectedIndexChanged += new System.EventHandler(this.comboBoxVibration_SelectedIndexChanged);
            // 
            // comboBoxButtonVibration
            // 
            this.comboBoxButtonVibration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxButtonVibration.FormattingEnabled = true;
            this.comboBoxButtonVibration.Items.AddRange(new object[] {
            "0%",
            "10%",
            "20%",
            "30%",
            "40%",
            "50%",
            "60%",
            "70%",
            "80%",
            "90%",
            "100%"});
            this.comboBoxButtonVibration.Location = new System.Drawing.Point(66, 47);
            this.comboBoxButtonVibration.Name = "comboBoxButtonVibration";
            this.comboBoxButtonVibration.Size = new System.Drawing.Size(50, 21);
            this.comboBoxButtonVibration.TabIndex = 5;
            this.comboBoxButtonVibration.SelectedIndexChanged += new System.EventHandler(this.comboBoxVibration_SelectedIndexChanged);
            // 
            // groupBoxVibrationIntensity
            // 
            this.groupBoxVibrationIntensity.Controls.Add(this.labelCursorVibration);
            this.groupBoxVibrationIntensity.Controls.Add(this.comboBoxButtonVibration);
            this.groupBoxVibrationIntensity.Controls.Add(this.labelButtonVibration);
            this.groupBoxVibrationIntensity.Controls.Add(this.comboBoxCursorVibration);
            this.groupBoxVibrationIntensity.Location = new System.Drawing.Point(326, 299);
            this.groupBoxVibrationIntensity.Name = "groupBoxVibrationIntensity";
            this.groupBoxVibrationIntensity.Size = new System.Drawing.Size(132, 82);
            this.groupBoxVibrationIntensity.TabIndex = 51;
            this.groupBoxVibrationIntensity.TabStop = false;
            this.groupBoxVibrationIntensity.Text = Strings.get("DeviceVibrationIntensity");
            // 
            // groupBoxTiming
            // 
            this.groupBoxTiming.Controls.Add(this.labelRepeatDelay);
            this.groupBoxTiming.Controls.Add(this.labelRepeatRate);
            this.groupBoxTiming.Controls.Add(this.labelRepeatDelayUnit);
            this.groupBoxTiming.Controls.Add(this.labelRepeatRateUnit);
            this.groupBoxTiming.Controls.Add(this.textBoxRepeatDelay);
            this.groupBoxTiming.Controls.Add(this.textBoxRepeatRate);
            this.groupBoxTiming.Location = new System.Drawing.Point(148, 299);
            this.groupBoxTiming.Name = "groupBoxTiming";
            this.groupBoxTiming.Size = new System.Drawing.Size(165, 82);
            this.groupBoxTiming.TabIndex = 52;
            this.groupBoxTiming.TabStop = false;
            this.groupBoxTiming.Text = Strings.get("DeviceTiming");
            // 
            // contextMenuStripTextBoxes
            // 
            this.contextMenuStripTextBoxes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClear,
            this.leftMouseButtonToolStripMenuItem,
            this.middleMouseButtonToolStripMenuItem,
            this.rightMouseButtonToolStripMenuItem});
            this.contextMenuStripTextBoxes.Name = "contextMenuStripTextBoxes";
            this.contextMenuStripTextBoxes.Size = new System.Drawing.Size(190, 92);
            // 
            // toolStripMenuItemClear
            // 
            this.toolStripMenuItemClear.Name = "toolStripMenuItemClear";
            this.toolStripMenuItemClear.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItemClear.Text = Strings.get("DeviceToolStripMenuClear");
            this.toolStripMenuItemClear.Click += new System.EventHandler(this.toolStripMenuItemClear_Click);
            // 
            // leftMouseButtonToolStripMenuItem
            // 
            this.leftMouseButtonToolStripMenuItem.Name = "leftMouseButtonToolStripMenuItem";
            this.leftMouseButtonToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.leftMouseButtonToolStripMenuItem.Text = Strings.get("DeviceToolStripMenuLMB");
            this.leftMouseButtonToolStripMenuItem.Click += new System.EventHandler(this.leftMouseButtonToolStripMenuItem_Click);
            // 
            // middleMouseButtonToolStripMenuItem
            // 
            this.middleMouseButtonToolStripMenuItem.Name = "middleMouseButtonToolStripMenuItem";
            this.middleMouseButtonToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.middleMouseButtonToolStripMenuItem.Text = Strings.get("DeviceToolStripMenuMMB");
            this.middleMouseButtonToolStripMenuItem.Click += new System.EventHandler(this.middleMouseButtonToolStripMenuItem_Click);
            // 
            // rightMouseButtonToolStripMenuItem
            // 
            this.rightMouseButtonToolStripMenuItem.Name = "rightMouseButtonToolStripMenuItem";
            this.rightMouseButtonToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.rightMouseButtonToolStripMenuItem.Text = Strings.get("DeviceToolStripMenuRMB");
            this.rightMouseButtonToolStripMenuItem.Click += new System.EventHandler(this.rightMouseButtonToolStripMenuItem_Click);
            // 
            // textBoxButtonY
            // 
            this.textBoxButtonY.ContextMenuStrip = this.contextMenuStripTextBoxes;
            this.textBoxButtonY.Location = new System.Drawing.Point(347, 156);
            this.textBoxButtonY.Name = "textBoxButtonY";
            this.textBoxButtonY.ReadOnly = true;
            this.textBoxButtonY.Size = new System.Drawing.Size(70, 20);
            this.textBoxButtonY.TabIndex = 15;
            this.textBoxButtonY.TabStop = false;
            this.textBoxButtonY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxButtonY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // textBoxButtonX
            // 
            this.textBoxButtonX.ContextMenuStrip = this.contextMenuStripTextBoxes;
            this.textBoxButtonX.Location = new System.Drawing.Point(383, 43);
            this.textBoxButtonX.Name = "textBoxButtonX";
            this.textBoxButtonX.ReadOnly = true;
            this.textBoxButtonX.Size = new System.Drawing.Size(70, 20);
            this.textBoxButtonX.TabIndex = 14;
            this.textBoxButtonX.TabStop = false;
            this.textBoxButtonX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxButtonX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // textBoxButtonB
            // 
            this.textBoxButtonB.ContextMenuStrip = this.contextMenuStripTextBoxes;
            this.textBoxButtonB.Location = new System.Drawing.Point(460, 212);
            this.textBoxButtonB.Name = "textBoxButtonB";
            this.textBoxButtonB.ReadOnly = true;
            this.textBoxButtonB.Size = new System.Drawing.Size(70, 20);
            this.textBoxButtonB.TabIndex = 17;
            this.textBoxButtonB.TabStop = false;
            this.textBoxButtonB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxButtonB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // textBoxCursorUp
            // 
            this.textBoxCursorUp.ContextMenuStrip = this.contextMenuStripTextBoxes;
            this.textBoxCursorUp.Location = new System.Drawing.Point(111, 69);
            this.textBoxCursorUp.Name = "textBoxCursorUp";
            this.textBoxCursorUp.ReadOnly = true;
            this.textBoxCursorUp.Size = new System.Drawing.Size(70, 20);
            this.textBoxCursorUp.TabIndex = 10;
            this.textBoxCursorUp.TabStop = false;
            this.textBoxCursorUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxCursorUp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // textBoxButtonA
            // 
            this.textBoxButtonA.ContextMenuStrip = this.contextMenuStripTextBoxes;
            this.textBoxButtonA.Location = new System.Drawing.Point(494, 99);
            this.textBoxButtonA.Name = "textBoxButtonA";
            this.textBoxButtonA.ReadOnly = true;
            this.textBoxButtonA.Size = new System.Drawing.Size(70, 20);
            this.textBoxButtonA.TabIndex = 16;
            this.textBoxButtonA.TabStop = false;
            this.textBoxButtonA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxButtonA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // textBoxCursorDown
            // 
            this.textBoxCursorDown.ContextMenuStrip = this.contextMenuStripTextBoxes;
            this.textBoxCursorDown.Location = new System.Drawing.Point(111, 202);
            this.textBoxCursorDown.Name = "textBoxCursorDown";
            this.textBoxCursorDown.ReadOnly = true;
            this.textBoxCursorDown.Size = new System.Drawing.Size(70, 20);
            this.textBoxCursorDown.TabIndex = 13;
            this.textBoxCursorDown.TabStop = false;
            this.textBoxCursorDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxCursorDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // textBoxCursorLeft
            // 
            this.textBoxCursorLeft.ContextMenuStrip = this.contextMenuStripTextBoxes;
            this.textBoxCursorLeft.Location = new System.Drawing.Point(25, 134);
            this.textBoxCursorLeft.Name = "textBoxCursorLeft";
            this.textBoxCursorLeft.ReadOnly = true;
            this.textBoxCursorLeft.Size = new System.Drawing.Size(70, 20);
            this.textBoxCursorLeft.TabIndex = 11;
            this.textBoxCursorLeft.TabStop = false;
            this.textBoxCursorLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxCursorLeft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // textBoxCursorRight
            // 
            this.textBoxCursorRight.ContextMenuStrip = this.contextMenuStripTextBoxes;
            this.textBoxCursorRight.Location = new System.Drawing.Point(198, 134);
            this.textBoxCursorRight.Name = "textBoxCursorRight";
            this.textBoxCursorRight.ReadOnly = true;
            this.textBoxCursorRight.Size = new System.Drawing.Size(70, 20);
            this.textBoxCursorRight.TabIndex = 12;
            this.textBoxCursorRight.TabStop = false;
            this.textBoxCursorRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxCursorRight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // labelId
            // 
            this.labelId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelId.Location = new System.Drawing.Point(505, 5);
            this.labelId.Name = "labelId";
            this.labelId.Size = new System.Drawing.Size(100, 13);
            this.labelId.TabIndex = 53;
            this.labelId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxCursorLeft
            // 
            this.comboBoxCursorLeft.ContextMenuStrip = this.contextMenuStripTextBoxes;
            this.comboBoxCursorLeft.Enabled = false;
            this.comboBoxCursorLeft.FormattingEnabled = true;
            this.comboBoxCursorLeft.Items.AddRange(new object[] {
            "Left",
            "Up",
            "Right",
            "Down",
            "",
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z",
            "",
            "Space",
            "Return",
            "LShiftKey",
            "RShiftKey",
            "LControlKey",
            "RControlKey",
            "LWin",
            "RWin",
            "LMenu",
            "RMenu",
            "Tab",
            "Capital",
            "Escape",
            "Apps",
            "",
            "F1",
            "F2",
            "F3",
            "F4",
            "F5",
            "F6",
            "F7",
            "F8",
            "F9",
            "F10",
            "F11",
            "F12",
            "",
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "",
            "NumPad0",
            "NumPad1",
            "NumPad2",
            "NumPad3",
            "NumPad4",
            "NumPad5",
            "NumPad6",
            "NumPad7",
            "NumPad8",
            "NumPad9",
            "NumLock",
            "Divide",
            "Multiply",
            "Subtract",
            "Decimal",
            "Add",
            "Enter",
            "",
            "Pause",
            "PrintScreen",
            "Scroll",
            "Back",
            "Insert",
            "Home",
            "PageUp",
            "Delete",
            "End",
            "Next",
            "",
            "Oem1",
            "Oemplus",
            "OemOpenBrackets",
            "Oemtilde",
            "Oem5",
            "Oem6",
            "Oem7",
            "OemQuestion",
            "OemBackslash",
            "Oemcomma",
            "OemPeriod",
            "OemMinus"});
            this.comboBoxCursorLeft.Location = new System.Drawing.Point(0, -3);
            this.comboBoxCursorLeft.Name = "comboBoxCursorLeft";
            this.comboBoxCursorLeft.Size = new System.Drawing.Size(70, 21);
            this.comboBoxCursorLeft.TabIndex = 54;
            this.comboBoxCursorLeft.Visible = false;
            this.comboBoxCursorLeft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // radioButtonKeyboard
            // 
            this.radioButtonKeyboard.AutoSize = true;
            this.radioButtonKeyboard.Checked = true;
            this.radioButtonKeyboard.Location = new System.Drawing.Point(12, 23);
            this.radioButtonKeyboard.Name = "radioButtonKeyboard";
            this.radioButtonKeyboard.Size = new System.Drawing.Size(104, 17);
            this.radioButtonKeyboard.TabIndex = 55;
            this.radioButtonKeyboard.TabStop = true;
            this.radioButtonKeyboard.Text = Strings.get("DeviceKeyboardControl");
            this.radioButtonKeyboard.UseVisualStyleBackColor = true;
            this.radioButtonKeyboard.CheckedChanged += new System.EventHandler(this.radioButtonKeyboard_CheckedChanged);
            // 
            // radioButtonMouse
            // 
            this.radioButtonMouse.AutoSize = true;
            this.radioButtonMouse.Location = new System.Drawing.Point(12, 48);
            this.radioButtonMouse.Name = "radioButtonMouse";
            this.radioButtonMouse.Size = new System.Drawing.Size(91, 17);
            this.radioButtonMouse.TabIndex = 56;
            this.radioButtonMouse.Text = Strings.get("DeviceMouseControl");
            this.radioButtonMouse.UseVisualStyleBackColor = true;
            this.radioButtonMouse.CheckedChanged += new System.EventHandler(this.radioButtonMouse_CheckedChanged);
            // 
            // groupBoxCursorBehavior
            // 
            this.groupBoxCursorBehavior.Controls.Add(this.radioButtonKeyboard);
            this.groupBoxCursorBehavior.Controls.Add(this.radioButtonMouse);
            this.groupBoxCursorBehavior.Location = new System.Drawing.Point(9, 299);
            this.groupBoxCursorBehavior.Name = "groupBoxCursorBehavior";
            this.groupBoxCursorBehavior.Size = new System.Drawing.Size(133, 81);
            this.groupBoxCursorBehavior.TabIndex = 57;
            this.groupBoxCursorBehavior.TabStop = false;
            this.groupBoxCursorBehavior.Text = Strings.get("DeviceCursorBehavior");
            // 
            // UserControlDevicePro
            // 
            this.Click += new System.EventHandler(this.UserControlDevicePro_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.groupBoxCursorBehavior);
            this.Controls.Add(this.groupBoxTiming);
            this.Controls.Add(this.comboBoxCursorLeft);
            this.Controls.Add(this.groupBoxVibrationIntensity);
            this.Controls.Add(this.labelId);
            this.Controls.Add(this.textBoxButtonY);
            this.Controls.Add(this.buttonApply);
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
            this.Name = "UserControlDevicePro";
            this.Size = new System.Drawing.Size(604, 388);
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCursorDown)).EndInit();
            this.groupBoxVibrationIntensity.ResumeLayout(false);
            this.groupBoxVibrationIntensity.PerformLayout();
            this.groupBoxTiming.ResumeLayout(false);
            this.groupBoxTiming.PerformLayout();
            this.contextMenuStripTextBoxes.ResumeLayout(false);
            this.groupBoxCursorBehavior.ResumeLayout(false);
            this.groupBoxCursorBehavior.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public MyTextBox textBoxButtonY;
        public System.Windows.Forms.Button buttonApply;
        public System.Windows.Forms.TextBox textBoxRepeatDelay;
        public System.Windows.Forms.TextBox textBoxRepeatRate;
        public MyTextBox textBoxButtonX;
        private System.Windows.Forms.Label labelRepeatDelay;
        public MyTextBox textBoxButtonB;
        public System.Windows.Forms.PictureBox pictureBoxButtonY;
        private System.Windows.Forms.Label labelRepeatRateUnit;
        public MyTextBox textBoxCursorUp;
        private System.Windows.Forms.Label labelRepeatDelayUnit;
        public MyTextBox textBoxButtonA;
        public MyTextBox textBoxCursorDown;
        private System.Windows.Forms.Label labelRepeatRate;
        public MyTextBox textBoxCursorLeft;
        public MyTextBox textBoxCursorRight;
        public System.Windows.Forms.PictureBox pictureBoxButtonA;
        public System.Windows.Forms.PictureBox pictureBoxButtonX;
        public System.Windows.Forms.PictureBox pictureBoxButtonB;
        public System.Windows.Forms.PictureBox pictureBoxCursorRight;
        public System.Windows.Forms.PictureBox pictureBoxCursorUp;
        public System.Windows.Forms.PictureBox pictureBoxCursorLeft;
        public System.Windows.Forms.PictureBox pictureBoxCursorDown;
        private System.Windows.Forms.Label labelCursorVibration;
        private System.Windows.Forms.Label labelButtonVibration;
        public System.Windows.Forms.ComboBox comboBoxCursorVibration;
        public System.Windows.Forms.ComboBox comboBoxButtonVibration;
        private System.Windows.Forms.GroupBox groupBoxVibrationIntensity;
        private System.Windows.Forms.GroupBox groupBoxTiming;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTextBoxes;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClear;
        public System.Windows.Forms.Label labelId;
        public System.Windows.Forms.ComboBox comboBoxCursorLeft;
        private System.Windows.Forms.GroupBox groupBoxCursorBehavior;
        private System.Windows.Forms.ToolStripMenuItem leftMouseButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem middleMouseButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightMouseButtonToolStripMenuItem;
        public System.Windows.Forms.RadioButton radioButtonKeyboard;
        public System.Windows.Forms.RadioButton radioButtonMouse;
    }
}
