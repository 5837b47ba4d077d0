using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using FenviTecSampleCSharpNS;
using norvolix.Licensing;
using NorvoLix.Properties;
using Xunit;

namespace NorvoLix.Tests
{
	/// <summary>Licensing: the time from the daytime server (stubs/daytime), Demo without a licence, wrong keys refused.</summary>
	public class LicensingTests
	{
		[Fact]
		public void ReadsTheTimeServerAndNeverThrows()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Settings.Default["TimeServerHost"] = "localhost";
			Settings.Default["TimeServerPort"] = port;
			try
			{
				Assert.Equal(DateTime.MinValue, SystemTime.GetNistTime());
				Assert.False(SystemTime.SetTime(DateTime.MinValue));

				string exe = new Uri(typeof(LicensingTests).Assembly.CodeBase).LocalPath.Replace("NorvoLix.Tests.dll", "daytime.exe");
				using (Process server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true }))
				{
					DateTime nist = DateTime.MinValue;
					bool answered = TestPaths.WaitFor(() => (nist = SystemTime.GetNistTime()) != DateTime.MinValue, 30);
					server.Kill();
					Assert.True(answered);
					Assert.Equal(DateTimeKind.Utc, nist.Kind);
					Assert.InRange((DateTime.UtcNow - nist).TotalSeconds, -5, 5);
					// Setting the clock goes through kernel32, which this system lacks.
					Assert.False(SystemTime.SetTime(nist));
				}
			}
			finally
			{
				Settings.Default.Reload();
			}
		}

		[Fact]
		public void DemoWithoutLicenceAndWrongKeysRefused()
		{
			string[] saved = License.getUsernameAndKey();
			try
			{
				License.Remove();
				Assert.Equal(License.LicenseType.Demo, License.CheckAvailableLicense());
				Assert.Null(License.getUsernameAndKey());

				string forged = Convert.ToBase64String(new byte[128]);
				Assert.Equal(License.LicenseType.Demo, License.VerifyLicenseData("someone", forged));
				Assert.Equal(License.CheckResult.Incorrect, License.Check("someone", forged, License.LicenseType.Full));
				Assert.Equal(License.CheckResult.Incorrect, License.Check("someone", "not a key", License.LicenseType.Soft));

				// A wrong key typed into the licence dialog is refused and leaves the stored licence file alone.
				Assert.True(License.WriteLicenseFile("owner", forged));
				using (Registration dialog = new Registration())
				{
					dialog.Controls.Find("txtBoxUser", true)[0].Text = "someone";
					dialog.Controls.Find("txtBoxKey", true)[0].Text = forged;
					MethodInfo activate = typeof(Registration).GetMethod("btnActivate_Click", BindingFlags.NonPublic | BindingFlags.Instance);
					TestPaths.CloseWindowsDuring(() => activate.Invoke(dialog, new object[] { null, EventArgs.Empty }));
					Assert.Equal(License.LicenseType.Demo, dialog.ActivationResult);
				}
				Assert.Equal(new[] { "owner", forged }, License.getUsernameAndKey());
				Assert.Equal(License.LicenseType.Demo, License.CheckAvailableLicense());
				Assert.Equal(License.CheckResult.Incorrect, License.Check(License.LicenseType.SingleUser));
			}
			finally
			{
				if (saved != null)
					License.WriteLicenseFile(saved[0], saved[1]);
				else
					License.Remove();
			}
		}

		[Fact]
		public void AboutWindowFindsItsArtwork()
		{
			using (AboutWin about = new AboutWin())
				Assert.NotNull(((PictureBox)about.Controls.Find("pictureBox1", true)[0]).Image);
		}
	}
}
