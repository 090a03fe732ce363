/*
 * Enables visual styles and GDI+ text rendering, then runs the main shortcut panel form on this
 * STA thread until the application exits.
 */
using System;
using System.Windows.Forms;

namespace Connections
{
    internal static class Program
    {
        /// <summary> Точка входа. 
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLPTControlPanel());
        }
    }
}
