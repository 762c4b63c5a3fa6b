using System;
using System.Windows.Forms;

namespace UVPadAnlagenmodus
{
    static class Program
    {
        /// <summary>
        /// Start des Config Tools.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
