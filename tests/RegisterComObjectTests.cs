using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace NorvoLix.Tests
{
	/// <summary>Job 1: RegisterComObject fills in regfileTemplate.reg and has %windir%\regedit.exe import it.</summary>
	public class RegisterComObjectTests
	{
		const string Clsid = @"CLSID\{649E82A9-735E-47DA-8F13-2B54F7041E0A}";

		[Fact]
		public void RegistersConverterWithItsOwnFolderAsCodeBase()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			string bin = Path.GetDirectoryName(new System.Uri(GetType().Assembly.CodeBase).LocalPath);
			foreach (string name in new[] { "RegisterComObject.exe", "regfileTemplate.reg" })
				File.Copy(Path.Combine(bin, name), Path.Combine(folder, name));
			Registry.ClassesRoot.DeleteSubKeyTree(Clsid, false);

			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "RegisterComObject.exe") + "\"") { UseShellExecute = false };
			start.EnvironmentVariables["windir"] = TestPaths.Windir;
			using (Process program = Process.Start(start))
			{
				bool imported = TestPaths.WaitFor(() => Registry.ClassesRoot.OpenSubKey(Clsid + @"\InprocServer32") != null, 60);
				program.Kill();
				Assert.True(imported);
			}
			Assert.True(File.Exists(Path.Combine(folder, "regfile.reg")));
			using (RegistryKey server = Registry.ClassesRoot.OpenSubKey(Clsid + @"\InprocServer32"))
			{
				Assert.Equal("file:///" + folder + "/NorvoLix.exe", server.GetValue("CodeBase"));
				Assert.Equal("NorvoLix.Converters.FenviTecConverter", server.GetValue("Class"));
			}
			using (RegistryKey progId = Registry.ClassesRoot.OpenSubKey(@"NorvoLix.Converters.ThumbnailProducer\CLSID"))
				Assert.Equal("{1BF9CEEF-8DB7-465F-9C20-B83AEF219E5A}", progId.GetValue(""));
			Directory.Delete(folder, true);
		}
	}
}
