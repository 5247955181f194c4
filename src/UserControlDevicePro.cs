/*
 * A settings panel for one gamepad device that maps the four cursor directions and the A/B/X/Y
 * buttons to keys or mouse buttons, and edits repeat timing, vibration levels and whether the
 * cursor drives the mouse pointer. A key pressed in a mapping box is turned into its key name and
 * written into that box, and most edits enable Apply. Apply re-reads the settings through the
 * parent App, writes every value under the device's uid, starts parent.updateDeviceSettings on a
 * new thread and then saves. The set/clear helpers pass work to the control's UI thread with
 * Invoke when called from another thread.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GamePad
{
    public partial class UserControlDevicePro : UserControl
    {
        /// <summary>
        /// Only set from the constructor argument; buttonApply_Click declares a local of the same
        /// name taken from device.uid, and that local is the key it writes under.
        /// </summary>
        private string uid = "";
        /// <summary>
        /// The owning App, which supplies ReadSettings, Settings, SaveSettings and
        /// updateDeviceSettings.
        /// </summary>
        private App parent;
        private Device device;

        /// <summary>
        /// device is assigned before InitializeComponent because every handler logs device.id, and
        /// any handler that fired during setup would otherwise hit a null device.
        /// </summary>
        public UserControlDevicePro(App par, Device dev, string uid)
        {
            App.log("UserControlDevicePro (Device " + dev.id + ") - Constructor");
            parent = par;
            device = dev;
            this.uid = uid;
            InitializeComponent();
            buttonApply.SuspendLayout();
            // Under an Aero visual style the button keeps the themed background; with any other
            // style it gets a plain LightGray background.
            if (System.Windows.Forms.VisualStyles.VisualStyleInformation.DisplayName.Contains("Aero"))
                buttonApply.UseVisualStyleBackColor = true;
            else
                buttonApply.BackColor = Color.LightGray;
            buttonApply.ResumeLayout();
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - ProcessCmdKey");
            try
            {
                // WM_CHAR = 258, WM_KEYFIRST = 256, WM_KEYLAST = 264, WM_SYSCHAR = 262, WM_SYSKEYDOWN = 260, WM_SYSKEYUP = 261
                if (msg.WParam.ToInt32() == (int)Keys.Enter)
                {
                    App.log("UserControlDevicePro (Device " + device.id + ") - ProcessCmdKey = enter/return");
                    // The exact type test leaves the repeat delay and rate boxes alone, because
                    // they are plain TextBox controls. ActiveControl can be null, and the catch
                    // below absorbs the resulting exception.
                    if (this.ActiveControl.GetType() == typeof(MyTextBox) || this.ActiveControl.GetType() == typeof(ComboBox))
                    {
                        // Bit 24 of lParam is the Win32 extended-key flag, which distinguishes the
                        // two Enter keys: the numeric keypad Enter has it set and shows "Enter",
                        // while the main key shows "Return".
                        if ((msg.LParam.ToInt32() & 0x01000000) == 0x01000000)
                        {
                            this.ActiveControl.Text = "Enter";
                        }
                        else
                        {
                            this.ActiveControl.Text = "Return";
                        }
                    }
                }
            }
            catch { }
            // The key always goes on to the base handler, so normal key routing continues after
            // the text is set.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - textBox_KeyDown");
            Keys k = Keys.None;
            // Stops the character from being typed. This matters for the editable combo box, which
            // also uses this handler.
            e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.ShiftKey) 
            {
                // Shift, Alt (Menu) and Control arrive as generic codes, so the physical key is
                // read with GetAsyncKeyState. If both sides are held, the right one wins because
                // it is tested second. If neither side reads as down, k stays None and the text
                // does not change.
                if (NativeMethods.GetAsyncKeyState(Keys.LShiftKey) < 0) { k = Keys.LShiftKey; }
                if (NativeMethods.GetAsyncKeyState(Keys.RShiftKey) < 0) { k = Keys.RShiftKey; }
            } 
            else if (e.KeyCode == Keys.Menu) 
            {
                if (NativeMethods.GetAsyncKeyState(Keys.LMenu) < 0) { k = Keys.LMenu; }
                if (NativeMethods.GetAsyncKeyState(Keys.RMenu) < 0) { k = Keys.RMenu; }
            } 
            else if (e.KeyCode == Keys.ControlKey) 
            {
                if (NativeMethods.GetAsyncKeyState(Keys.LControlKey) < 0) { k = Keys.LControlKey; }
                if (NativeMethods.GetAsyncKeyState(Keys.RControlKey) < 0) { k = Keys.RControlKey; }
            } 
            else if (e.KeyCode == Keys.Return) 
            {
                // Return is left to ProcessCmdKey, which has already written Enter or Return into
                // the box.
                k = Keys.None;
            }
            else 
            {
                k = e.KeyCode;
            }
            if (k != Keys.None)
            {
                String kStr = k.ToString();
                // Top-row digit keys are named D0 to D9 and are shown as the bare digit, so D7
                // becomes "7". Longer names such as "Down" fail the length test and stay as they
                // are.
                if (kStr.Substring(0,1) == "D" && kStr.Length == 2) { kStr = kStr.Substring(1); }
                ((Control)sender).Text = kStr;
            }
            // Apply is enabled even when the key could not be resolved and no text was written.
            buttonApply.Enabled = true;
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - buttonApply_Click");
            // Settings are reloaded before editing so the values written below start from the
            // stored state.
            parent.ReadSettings(null, null);
            String uid = device.uid;
            // The category and each key are added with an empty value, so the ModifyValue calls
            // below have an entry to change.
            parent.Settings.AddCategory(uid);
            parent.Settings.AddValue(uid, "cursor_up", "");
            parent.Settings.AddValue(uid, "cursor_left", "");
            parent.Settings.AddValue(uid, "cursor_right", "");
            parent.Settings.AddValue(uid, "cursor_down", "");
            parent.Settings.AddValue(uid, "button_a", "");
            parent.Settings.AddValue(uid, "button_b", "");
            parent.Settings.AddValue(uid, "button_x", "");
            parent.Settings.AddValue(uid, "button_y", "");
            parent.Settings.AddValue(uid, "repeat_delay", "");
            parent.Settings.AddValue(uid, "repeat_rate", "");
            parent.Settings.AddValue(uid, "vibration_cursor", "");
            parent.Settings.AddValue(uid, "vibration_button", "");
            parent.Settings.AddValue(uid, "mousecursor", "");

            String[] buttons = { textBoxCursorUp.Text, textBoxCursorLeft.Text, textBoxCursorRight.Text, textBoxCursorDown.Text, textBoxButtonA.Text, textBoxButtonB.Text, textBoxButtonX.Text, textBoxButtonY.Text };
            // This reverses the digit shortening in textBox_KeyDown, so "7" is stored as "D7".
            // Entries such as "LMB", "Enter" and empty strings are not single digits and pass
            // through unchanged.
            for (Int32 i = buttons.Length - 1; i >= 0; i--) if (buttons[i].Length == 1 && Int32.TryParse(buttons[i], out _)) buttons[i] = "D" + buttons[i];
            // In mouse mode the cursor keys are not modified, so the placeholder texts shown in
            // those boxes are never saved.
            if (radioButtonKeyboard.Checked)
            {
                parent.Settings.ModifyValue(uid, "cursor_up", buttons[0]);
                parent.Settings.ModifyValue(uid, "cursor_left", buttons[1]);
                parent.Settings.ModifyValue(uid, "cursor_right", buttons[2]);
                parent.Settings.ModifyValue(uid, "cursor_down", buttons[3]);
                parent.Settings.ModifyValue(uid, "mousecursor", "0");
            }
            else
            {
                parent.Settings.ModifyValue(uid, "mousecursor", "1");
            }
            parent.Settings.ModifyValue(uid, "button_a", buttons[4]);
            parent.Settings.ModifyValue(uid, "button_b", buttons[5]);
            parent.Settings.ModifyValue(uid, "button_x", buttons[6]);
            parent.Settings.ModifyValue(uid, "button_y", buttons[7]);

            try
            {
                // Converts the percentage to a 0 to 10 scale, so "70%" becomes 70 / 10 = 7. If the
                // combo box has no selection, its text is empty, the parse throws, and the value
                // is skipped.
                parent.Settings.ModifyValue(uid, "vibration_cursor", (Int32.Parse(comboBoxCursorVibration.Text.Replace("%", "")) / 10).ToString());
            }
            catch { }

            try
            {
                parent.Settings.ModifyValue(uid, "vibration_button", (Int32.Parse(comboBoxButtonVibration.Text.Replace("%", "")) / 10).ToString());
            }
            catch { }
            
            try
            {
                // Clamps the delay into the range 1 to 9999 by rewriting the box. For example, "0"
                // becomes "1", "12000" becomes "9999", and non-numeric text becomes
                // App.standardRepeatDelay. Each rewrite fires textBoxRepeat_TextChanged, which
                // enables Apply again.
                Int32 delay = Int32.Parse(textBoxRepeatDelay.Text);
                if (delay <= 0) { textBoxRepeatDelay.Text = "1"; }
                else if (delay > 9999) { textBoxRepeatDelay.Text = "9999"; }
            }
            catch
            {
                // enter parse default repeat delay
                textBoxRepeatDelay.Text = App.standardRepeatDelay.ToString();
            }

            try
            {
                // Same clamping and fallback as the delay, with App.standardRepeatRate as the
                // default.
                Int32 rate = Int32.Parse(textBoxRepeatRate.Text);
                if (rate <= 0) { textBoxRepeatRate.Text = "1"; }
                else if (rate > 9999) { textBoxRepeatRate.Text = "9999"; }
            }
            catch
            {
                // enter parse default repeat rate
                textBoxRepeatRate.Text = App.standardRepeatRate.ToString();
            }
            // Both timing values are read from the boxes after clamping, so only corrected text is
            // stored.
            parent.Settings.ModifyValue(uid, "repeat_delay", textBoxRepeatDelay.Text);
            parent.Settings.ModifyValue(uid, "repeat_rate", textBoxRepeatRate.Text);

            // The device update runs on its own thread, so the UI does not wait on it. It starts
            // before SaveSettings, and the two saves take turns.
            Thread updateDeviceSettingsThread = new Thread(new ThreadStart(parent.updateDeviceSettings));
            updateDeviceSettingsThread.Start();

            // Apply is disabled only after a successful save, and this comes after the clamping
            // has re-enabled it. If the save fails, Apply stays enabled so the user can try again.
            if (parent.SaveSettings())
            {
                textBoxRepeatDelay.TabStop = false;
                textBoxRepeatRate.TabStop = false;
                comboBoxCursorVibration.TabStop = false;
                comboBoxButtonVibration.TabStop = false;
                buttonApply.Enabled = false;
                textBoxRepeatDelay.TabStop = true;
                textBoxRepeatRate.TabStop = true;
                comboBoxCursorVibration.TabStop = true;
                comboBoxButtonVibration.TabStop = true;
            }
        }

        /// <summary>
        /// Goes through setEnabled so that non-UI threads can also call it.
        /// </summary>
        public void enableButtonApply()
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - enableButtonApply");
            setEnabled(buttonApply, true);
        }

        private void UserControlDevicePro_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
        }

        // ... for a TextBox etc.
        public void setText(Control control, String text)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - setText " + text);
            if (control.InvokeRequired)
            {
                control.Invoke(new setTextDelegate(setTextNow), new Object[] { control, text });
            }
            else
            {
                setTextNow(control, text);
            }
        }
        private delegate void setTextDelegate(Control control, String text);
        private void setTextNow(Control control, String text)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - setTextNow " + text);
            control.Text = text;
        }

        /// <summary>
        /// Uses the same Invoke pattern as setText, applied to Enabled.
        /// </summary>
        private void setEnabled(Control control, Boolean enabled)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - setEnabled " + enabled);
            if (control.InvokeRequired)
            {
                control.Invoke(new setEnabledDelegate(setEnabledNow), new Object[] { control, enabled });
            }
            else
            {
                setEnabledNow(control, enabled);
            }
        }
        private delegate void setEnabledDelegate(Control control, Boolean enabled);
        private void setEnabledNow(Control control, Boolean enabled)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - setEnabledNow " + enabled);
            control.Enabled = enabled;
        }

        /// <summary>
        /// Runs on any text change in the timing boxes, including the rewrites made during Apply.
        /// </summary>
        private void textBoxRepeat_TextChanged(object sender, EventArgs e)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - textBoxRepeat_TextChanged");
            enableButtonApply();
        }

        /// <summary>
        /// Both vibration combo boxes share this handler.
        /// </summary>
        private void comboBoxVibration_SelectedIndexChanged(object sender, EventArgs e)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - comboBoxVibration_SelectedIndexChanged");
            enableButtonApply();
        }

        /// <summary>
        /// GetAsyncKeyState sets the high bit of its short result while the key is down, so a
        /// negative value means the key is pressed.
        /// </summary>
        private class NativeMethods {
            [DllImport("user32.dll")]
            public static extern short GetAsyncKeyState(Keys key);
        }

        private void toolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - toolStripMenuItemClear_Click");
            // The context menu is shared by all mapping boxes, and SourceControl gives the box it
            // was opened on.
            TextBox tb = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
            clearTextBox(tb);
            enableButtonApply();
        }

        public void clearTextBox(TextBox tb)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - clearTextBox " + tb.Name);
            if (tb.InvokeRequired)
            {
                tb.Invoke(new clearTextBoxDelegate(clearTextBoxNow), new object[] { tb });
            }
            else
            {
                clearTextBoxNow(tb);
            }
        }
        private delegate void clearTextBoxDelegate(TextBox tb);
        private void clearTextBoxNow(TextBox tb)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - clearTextBoxNow " + tb.Name);
            // Clear changes the text, but the mapping boxes have no TextChanged handler, so Apply
            // is enabled explicitly here.
            tb.Clear();
            enableButtonApply();
        }

        private void leftMouseButtonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - leftMouseButtonToolStripMenuItem_Click");
            TextBox tb = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
            // The label "LMB" is stored exactly as written, because the digit conversion in
            // buttonApply_Click only affects single digits. MMB and RMB below follow the same
            // path.
            setText(tb, "LMB");
            enableButtonApply();
        }

        private void middleMouseButtonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - middleMouseButtonToolStripMenuItem_Click");
            TextBox tb = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
            setText(tb, "MMB");
            enableButtonApply();
        }

        private void rightMouseButtonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - rightMouseButtonToolStripMenuItem_Click");
            TextBox tb = (TextBox)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
            setText(tb, "RMB");
            enableButtonApply();
        }

        private void radioButtonKeyboard_CheckedChanged(object sender, EventArgs e)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - radioButtonKeyboard_CheckedChanged");
            try
            {
                // Restores the stored cursor keys that mouse mode had replaced with placeholders.
                // The handler runs on any change of Checked, because it never tests
                // radioButtonKeyboard.Checked. Any failure while reading settings is swallowed by
                // the catch below.
                parent.ReadSettings(null, null);
                setText(textBoxCursorUp, parent.Settings.GetValue(device.uid, "cursor_up"));
                setText(textBoxCursorLeft, parent.Settings.GetValue(device.uid, "cursor_left"));
                setText(textBoxCursorRight, parent.Settings.GetValue(device.uid, "cursor_right"));
                setText(textBoxCursorDown, parent.Settings.GetValue(device.uid, "cursor_down"));
                setEnabled(textBoxCursorUp, true);
                setEnabled(textBoxCursorLeft, true);
                setEnabled(textBoxCursorRight, true);
                setEnabled(textBoxCursorDown, true);
                setEnabled(comboBoxCursorVibration, true);
                enableButtonApply();
            }
            catch { }
        }

        private void radioButtonMouse_CheckedChanged(object sender, EventArgs e)
        {
            App.log("UserControlDevicePro (Device " + device.id + ") - radioButtonMouse_CheckedChanged");
            try
            {
                // These placeholders are display-only. Apply does not write the cursor keys while
                // mouse mode is selected.
                setText(textBoxCursorUp, "cursor up");
                setText(textBoxCursorLeft, "cursor left");
                setText(textBoxCursorRight, "cursor right");
                setText(textBoxCursorDown, "cursor down");
                setEnabled(textBoxCursorUp, false);
                setEnabled(textBoxCursorLeft, false);
                setEnabled(textBoxCursorRight, false);
                setEnabled(textBoxCursorDown, false);
                // Only the control is disabled here; Apply still parses and stores the cursor
                // vibration value from this combo box.
                setEnabled(comboBoxCursorVibration, false);
                enableButtonApply();
            }
            catch { }
        }

        private void UserControlDevicePro_Click(object sender, EventArgs e)
        {
            labelRepeatDelay.Focus();
        }
    }
}
