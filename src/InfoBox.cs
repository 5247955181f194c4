/*
 * Builds an about dialog whose texts come from Strings at construction, with the version number
 * read from the running assembly. The OK button's DialogResult closes the dialog when it is shown
 * modally.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using static GamePad.Strings;

namespace GamePad
{
    /// <summary>
    /// Modal info dialog with the program's description, version, author and copyright.
    /// </summary>
    public class InfoBox : Form
    {
        private Label labelDescription;
        private Label labelVersion;
        private Label labelAuthor;
        private Label labelCopyright;
        private Button buttonOK;

        public InfoBox(App par)
        {
            App.log("InfoBox - Constructor");
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            labelDescription = new Label();
            labelVersion = new Label();
            labelAuthor = new Label();
            labelCopyright = new Label();
            buttonOK = new Button();
            SuspendLayout();
            //
            // labels
            //
            labelDescription.Location = new Point(12, 12);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new Size(300, 13);
            labelDescription.Text = get("infoBoxAppDescription");
            labelVersion.Location = new Point(12, 35);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new Size(300, 13);
            labelVersion.Text = get("infoBoxVersion") + " " + Assembly.GetExecutingAssembly().GetName().Version;
            labelAuthor.Location = new Point(12, 58);
            labelAuthor.Name = "labelAuthor";
            labelAuthor.Size = new Size(300, 13);
            labelAuthor.Text = get("infoBoxAuthor");
            labelCopyright.Location = new Point(12, 81);
            labelCopyright.Name = "labelCopyright";
            labelCopyright.Size = new Size(300, 13);
            labelCopyright.Text = get("infoBoxCopyright");
            //
            // buttonOK
            //
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(237, 110);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.Text = get("infoBoxOK");
            //
            // InfoBox
            //
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(324, 145);
            Controls.Add(labelDescription);
            Controls.Add(labelVersion);
            Controls.Add(labelAuthor);
            Controls.Add(labelCopyright);
            Controls.Add(buttonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InfoBox";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = get("infoBoxForm");
            ResumeLayout(false);
        }
    }
}
