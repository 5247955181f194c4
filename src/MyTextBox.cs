using System.Windows.Forms;

namespace GamePad
{
    /// <summary>
    /// Text box that treats Tab and Shift+Tab as input keys, so they reach the control instead of
    /// moving focus.
    /// </summary>
    public class MyTextBox : TextBox
    {
        public MyTextBox()
        {
            // Mono gives a text box its own edit menu, which a right-click would open in place of
            // the key box menu (ContextMenuStrip)
            ContextMenu = null;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Tab || keyData == (Keys.Shift | Keys.Tab))
                return true;
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }
    }
}
