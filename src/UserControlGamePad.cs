/*
 * Shows one tab per device in a TabControl, ordered by the numeric id stored in each tab's Tag,
 * with an add-device tab kept last. Adding, removing and repainting may be requested from any
 * thread: each public call marshals onto the control's thread with Invoke and runs its Now
 * variant, which holds its own AutoResetEvent while it changes the tabs. The tabs are owner-drawn,
 * with a close icon on each device tab and an add icon on the last. Clicking a close icon stops
 * the matching device in the App's Devices list, and selecting the add tab opens the add-device
 * form instead. currentTab mirrors the selected index for getSelectedTab.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace GamePad
{
    public class UserControlGamePad : UserControl
    {
        /// <summary>
        /// All three events start signaled, so the first WaitOne in each matching Now method passes
        /// at once; each method waits on its own event before changing the tabs and sets it again
        /// when done, holding off a second call of the same kind until then.
        /// </summary>
        AutoResetEvent devicesTabUpdateWait = new AutoResetEvent(true), devicesTabAddWait = new AutoResetEvent(true), devicesTabRemoveWait = new AutoResetEvent(true);
        delegate void devicesTabDelegate(int device, TabPage tabPage);
        delegate void devicesTabUpdateDelegate();
        delegate TabPage getSelectedTabDelegate();
        private System.ComponentModel.IContainer components;
        public TabControl tabControl;
        /// <summary>
        /// The add-device tab, kept last; getDeviceId maps it to 1000, so device tabs with smaller
        /// ids sort before it.
        /// </summary>
        TabPage tabPageAddDevice = new TabPage("");
        App parent;
        /// <summary>
        /// Index of the selected tab, kept in step on selecting, adding and removing, and read by
        /// getSelectedTab.
        /// </summary>
        int currentTab;

        public UserControlGamePad(App par)
        {
            App.log("UserControlGamePad - Constructor");
            parent = par;
            InitializeComponent();
            SuspendLayout();
            tabPageAddDevice.BackColor = Color.White;
            ResumeLayout();
        }

        public void devicesTabAdd(int device, TabPage tabPage)
        {
            App.log("UserControlGamePad - devicesTabAdd: device = " + device);
            try
            {
                // From another thread the call is marshalled with Invoke, which blocks until
                // devicesTabAddNow has run on the control's thread; any exception from that call
                // is swallowed.
                if (tabControl.InvokeRequired)
                {
                    try
                    {
                        tabControl.Invoke(new devicesTabDelegate(devicesTabAddNow), new object[] { device, tabPage });
                    }
                    catch { }
                }
                else
                {
                    devicesTabAddNow(device, tabPage);
                }
            }
            catch { }
        }

        private void devicesTabAddNow(int device, TabPage tabPage)
        {
            // Set is reached at the end whatever happens in between, because every exception
            // inside is caught and logged.
            devicesTabAddWait.WaitOne();

            App.log("UserControlGamePad - devicesTabAddNow: device = " + device);
            try
            {
                
                if (device > 0 && tabPage != null)
                {
                    tabControl.SuspendLayout();
                    TabPage tabPageSelected = null;
                    try { tabPageSelected = tabControl.SelectedTab; }
                    catch { }
                    // With no tabs yet, the first device gets a tab followed by the add tab; this
                    // is the only place the add tab is added, so it comes back after a Clear on
                    // removal.
                    if (tabControl.TabCount == 0)
                    {
                        tabControl.TabPages.Add(tabPage);
                        tabControl.TabPages.Add(tabPageAddDevice);
                    }
                    else
                    {
                        bool tabPresent = false;
                        // A device whose id already has a tab is left as it is, so a repeated add
                        // does nothing.
                        for (int i = tabControl.TabCount - 1; i >= 0; i--)
                        {
                            if (device == getDeviceId(tabControl.TabPages[i]))
                            {
                                tabPresent = true;
                                App.log("UserControlGamePad - devicesTabAddNow: device = " + device + " - tabPage already present -> break");
                                break;
                            }
                        }
                        if (tabPresent == false)
                        {
                            // Scanning from the end, the new tab goes right after the last tab
                            // with a smaller id. With ids 2, 5 and the add tab's 1000, device 3
                            // fails at 1000 and 5, matches 2 at index 0 and is inserted at 1;
                            // device 1 matches nothing and is inserted at 0.
                            for (int i = tabControl.TabCount - 1; i >= 0; i--)
                            {
                                if (device > getDeviceId(tabControl.TabPages[i]))
                                {
                                    // Reached only when device exceeds every id, the add tab's
                                    // 1000 included.
                                    if (i == tabControl.TabCount - 1)
                                    {
                                        tabControl.TabPages.Add(tabPage);
                                        break;
                                    }
                                    else
                                    {
                                        tabControl.TabPages.Insert(i + 1, tabPage);
                                        break;
                                    }
                                }
                                else if (i == 0)
                                {
                                    tabControl.TabPages.Insert(i, tabPage);
                                }
                            }

                            App.log("UserControlGamePad - devicesTabAddNow: device = " + device + " - tabPage added");
                        }
                    }
                    // Inserting may move the selection, so the tab selected before is reselected;
                    // a null or failing selection is ignored.
                    try { tabControl.SelectTab(tabPageSelected); }
                    catch { }
                    // Indices shift after an insert, so currentTab is read back from the control.
                    currentTab = tabControl.SelectedIndex;
                    tabControl.ResumeLayout();
                }
                else
                {
                    App.log("UserControlGamePad - devicesTabAddNow: device = 0 or tabPage = null");
                }
            }
            catch (Exception e)
            {
                App.log("UserControlGamePad - devicesTabAddNow: Exception (" + e + ")");
            }

            devicesTabAddWait.Set();
        }

        public void devicesTabRemove(int device)
        {
            App.log("UserControlGamePad - devicesTabRemove: device = " + device);
            try
            {
                if (tabControl.InvokeRequired)
                {
                    try
                    {
                        tabControl.Invoke(new devicesTabDelegate(devicesTabRemoveNow), new object[] { device, null });
                    }
                    catch { }
                }
                else
                {
                    devicesTabRemoveNow(device, null);
                }
            }
            catch
            {
            }
        }

        private void devicesTabRemoveNow(int device, object none)
        {
            App.log("UserControlGamePad - devicesTabRemoveNow: device = " + device);
            try
            {
                // Ids of zero or below are ignored without touching the wait event.
                if (device > 0)
                {
                    devicesTabRemoveWait.WaitOne();

                    tabControl.SuspendLayout();
                    try
                    {
                        // Walking backwards keeps RemoveAt from shifting tabs not yet checked, and
                        // every tab with that id is removed.
                        for (int i = tabControl.TabCount - 1; i >= 0; i--)
                        {
                            if (getDeviceId(tabControl.TabPages[i]) == device)
                            {
                                tabControl.TabPages.RemoveAt(i);
                            }
                        }
                        // The add tab exists only while there is at least one device.
                        if (tabControl.TabCount == 1)
                            tabControl.TabPages.Clear();
                    }
                    catch (Exception e)
                    {
                        App.log("UserControlGamePad - devicesTabRemoveNow: device = " + device + " - Exception: " + e);
                    }
                    // SelectedIndex is -1 once the control is empty.
                    currentTab = tabControl.SelectedIndex;
                    tabControl.ResumeLayout();

                    devicesTabRemoveWait.Set();
                }
            }
            catch (Exception e)
            {
                App.log("UserControlGamePad - devicesTabRemoveNow: Exception " + e);
            }
        }

        public void devicesTabUpdate()
        {
            App.log("UserControlGamePad - devicesTabUpdate");
            if (tabControl.InvokeRequired)
            {
                // Unlike add and remove, exceptions from Invoke here are not caught and reach the
                // caller.
                tabControl.Invoke(new devicesTabUpdateDelegate(devicesTabUpdateNow));
            }
            else
            {
                devicesTabUpdateNow();
            }
        }

        private void devicesTabUpdateNow()
        {
            App.log("UserControlGamePad - devicesTabUpdateNow");

            devicesTabUpdateWait.WaitOne();

            try
            {
                // Invalidate repaints the control, which redraws every tab through
                // tabControl_DrawItem.
                tabControl.Invalidate();
            }
            catch
            {
            }

            devicesTabUpdateWait.Set();
        }

        /// <summary>
        /// Parses the tab's Tag text as an id, so a Tag of "3" gives 3; the add tab, and any tab
        /// whose Tag is null or not a number, gives 1000.
        /// </summary>
        public int getDeviceId(TabPage tp)
        {
            App.log("UserControlGamePad - getDeviceId");
            try
            {
                if (tp != tabPageAddDevice)
                {
                    return Int32.Parse(tp.Tag.ToString());
                }
                else
                {
                    return 1000;
                }
            }
            catch
            {
                return 1000;
            }
            
        }

        /// <summary>
        /// Returns the same number as getDeviceId, the parsed Tag id or 1000, not a name.
        /// </summary>
        public int getDeviceName(TabPage tp)
        {
            App.log("UserControlGamePad - getDeviceName " + tp.Tag.ToString());
            try
            {
                if (tp != tabPageAddDevice)
                {
                    return Int32.Parse(tp.Tag.ToString());
                }
                else
                {
                    return 1000;
                }
            }
            catch
            {
                return 1000;
            }
        }

        /// <summary>
        /// Indexes the pages by currentTab rather than asking the control for its selection.
        /// </summary>
        public TabPage getSelectedTab()
        {
            App.log("UserControlGamePad - getSelectedTab");
            return tabControl.TabPages[currentTab];
        }

        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            App.log("UserControlGamePad - tabControl_Selecting");
            // Selecting the last tab while more than one tab exists is cancelled and opens the
            // add-device form, so the add tab is never shown as a page; any other selection is
            // recorded in currentTab.
            if (e.Action == TabControlAction.Selecting)
            {
                if (e.TabPageIndex == tabControl.TabPages.Count - 1 && tabControl.TabPages.Count > 1)
                {
                    e.Cancel = true;
                    parent.addDeviceForm.showForm();
                }
                else
                {
                    currentTab = e.TabPageIndex;
                }
            }
        }

        /// <summary>
        /// Owner-draws each header inside its tab rectangle shrunk by 2 pixels per side: the last
        /// tab gets only a centred add icon, every other tab a close icon at its right edge and its
        /// text across the rectangle. A 60 by 16 rectangle and a 16 by 16 icon put the add icon 22
        /// pixels in from the left. Drawing errors are ignored.
        /// </summary>
        private void tabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                TabPage page = tabControl.TabPages[e.Index];
                Rectangle rect = tabControl.GetTabRect(e.Index);
                rect.Inflate(-2, -2);
                if (e.Index == tabControl.TabCount - 1)
                {
                    using (Image img = new Bitmap(Properties.Resources.add))
                        e.Graphics.DrawImage(img, rect.Left + (rect.Width - img.Width) / 2, rect.Top + (rect.Height - img.Height) / 2);
                }
                else
                {
                    using (Image img = new Bitmap(Properties.Resources.close))
                        e.Graphics.DrawImage(img, rect.Right - img.Width, rect.Top + (rect.Height - img.Height) / 2);
                    TextRenderer.DrawText(e.Graphics, page.Text, page.Font, rect, page.ForeColor);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Finds the tab whose close icon holds the click point and calls stopAll on the first
        /// device in parent.Devices, searched from the end, with that tab's id; the tabs themselves
        /// are not changed here.
        /// </summary>
        private void TabControl_MouseClick(object sender, MouseEventArgs e)
        {
            App.log("UserControlGamePad - TabControl_MouseClick");
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                try
                {
                    Rectangle rect = tabControl.GetTabRect(i);
                    rect.Inflate(-2, -2);
                    Image img = new Bitmap(Properties.Resources.close);
                    // This rectangle has to match where tabControl_DrawItem puts the close icon,
                    // or clicks will miss it.
                    Rectangle imageRect = new Rectangle(rect.Right - img.Width, rect.Top + (rect.Height - img.Height) / 2, img.Width, img.Height);
                    img.Dispose();
                    // The last tab, the add tab, has no close icon and is skipped; after a hit the
                    // outer loop stops as well.
                    if (imageRect.Contains(e.Location) && i < tabControl.TabPages.Count - 1)
                    {
                        for (int j = parent.Devices.Count - 1; j >= 0; j--)
                        {
                            if (parent.Devices[j] != null && tabControl != null && tabControl.TabPages[i] != null && parent.Devices[j].id == getDeviceId(tabControl.TabPages[i]))
                            {
                                App.log("UserControlGamePad - TabControl_MouseClick: stop device " + parent.Devices[j].id);
                                parent.Devices[j].stopAll();
                                break;
                            }
                        }
                        break;
                    }
                }
                catch (Exception ex)
                {
                    App.log("UserControlGamePad - TabControl_MouseClick: Exception " + ex);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Closes the three wait events and drops the references; components may be null,
                // hence the null-conditional call.
                devicesTabAddWait.Close();
                devicesTabAddWait = null;
                devicesTabRemoveWait.Close();
                devicesTabRemoveWait = null;
                devicesTabUpdateWait.Close();
                devicesTabUpdateWait = null;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Location = new System.Drawing.Point(10, 10);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(615, 417);
            this.tabControl.TabIndex = 5;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
            this.tabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl_DrawItem);
            tabControl.MouseClick += new System.Windows.Forms.MouseEventHandler(TabControl_MouseClick);
            // 
            // UserControlGamePad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Controls.Add(this.tabControl);
            this.Name = "UserControlGamePad";
            this.Size = new System.Drawing.Size(634, 437);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
