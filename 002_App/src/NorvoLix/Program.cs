namespace NorvoLix
{
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using FenviTecSampleCSharpNS;
using norvolix.Licensing;

/// <summary>
/// This is the main class.
/// </summary>
public class Program
{
    /// <summary>
	/// The main entry point for the application.
	/// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)][STAThread] public static void Main()
    {
        // Both calls must come before any form is created; the second one throws if a window
        // already exists.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // Checks the available License.
        License.LicenseType lt = License.LicenseType.Demo;
        try
        {
            lt = License.CheckAvailableLicense();
        }
#pragma warning disable 1058, 1570, 1584, 1591
        catch (Exception)
        {
            lt = License.LicenseType.Demo;
        }
#pragma warning restore 1058, 1570, 1584, 1591
        // In case of Demo version.
        //		- Show the activation form to get a trial license
        //		- Show the MainForm with the activation result
        // Otherwise show the MainForm with the available license.
        Registration pActivation = new Registration();

        // For Demo, the main form gets the name of the activation result, not the license that was
        // found.
        if (lt == License.LicenseType.Demo)
        {
            // Display the activation form
            pActivation.ShowDialog();
            // Display the mainForm with the get activation result
            Application.Run(new MainForm(Enum.GetName(typeof( License.LicenseType), pActivation.ActivationResult)));
        }
        else
        {
            // Display the mainForm with the available license
            Application.Run(new MainForm(Enum.GetName(typeof( License.LicenseType), lt)));
        }
    }
}
}
