using System;
using System.Windows.Forms;

namespace TortaliaSoftware.Common.Gui
{
    public static class GuiException
    {
        /// <summary>
        /// Log the exception and tell the user what went wrong
        /// </summary>
        public static void HandleException(Exception ex)
        {
            SimpleLog.Log(ex);
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
