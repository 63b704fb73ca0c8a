using System;
using System.Windows.Forms;

namespace Installerific.Install
{
    internal static class Program
    {
        /// <summary>
        /// Installs, or with /UNINSTALL removes, the product embedded in this exe.
        /// </summary>
        [STAThread]
        internal static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var form = new frmMain(new StartParms(args));
            form.FormClosed += (sender, e) => Application.Exit();
            Application.Run(form);
        }
    }
}
