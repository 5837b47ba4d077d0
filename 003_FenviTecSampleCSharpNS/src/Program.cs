namespace FenviTecSampleCSharpNS
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Start of the SDK sample converter.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application: runs the sample's main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
