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
            // Started by the viewer as "<folder>\Config Tool.exe", Mono takes the folder above as the
            // application's base and finds neither Config Tool.exe.config with its binding redirects
            // nor the assemblies beside the exe; they are loaded from beside the exe here.
            string ordner = typeof(Program).Assembly.Location;
            ordner = ordner.Substring(0, ordner.Length - System.IO.Path.GetFileName(ordner.Replace('\\', '/')).Length);
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                string datei = ordner + new System.Reflection.AssemblyName(args.Name).Name + ".dll";
                return System.IO.File.Exists(datei) ? System.Reflection.Assembly.LoadFrom(datei) : null;
            };
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
