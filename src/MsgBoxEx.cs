using System.Windows.Forms;

namespace SavePasswordPDFCS
{
    public class MsgBoxEx
    {
        /// <summary>
        /// Shows a message box owned by the given window and returns the button that was pressed.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string msg, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, msg, title, buttons, icon);
        }
    }
}
