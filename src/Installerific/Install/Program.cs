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
            // A silent run closes the form while it is still being shown, which Mono's message loop
            // does not notice by itself, so closing the form ends the program explicitly.
            form.FormClosed += (sender, e) => Application.Exit();
            Application.Run(form);
        }
    }
}
