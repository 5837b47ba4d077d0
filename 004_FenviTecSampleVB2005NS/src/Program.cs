namespace FenviTecSampleVB2005NS
{
    /// <summary>
    /// Start of the VB sample, as the VB application framework generates it: visual styles on,
    /// then Form1 runs as the main form and the program ends when it closes.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [global::System.STAThread()]
        internal static void Main()
        {
            global::System.Windows.Forms.Application.EnableVisualStyles();
            global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            global::System.Windows.Forms.Application.Run(new Form1());
        }
    }
}
