/*
 * Keeps a license file in a folder under the user's application data directory and works out which
 * license type applies. WriteLicenseFile stores a username and a key as ASCII, each followed by a
 * newline. CheckAvailableLicense sets the system time from SystemTime.GetNistTime, then reads the
 * file and splits it. It passes both parts to VerifyLicenseData, which checks the key as a Base64
 * RSA signature over the username, product name and a suffix for each tier, using the embedded
 * public key. Demo is the result when the file is missing or empty, or when no signature matches.
 */
namespace norvolix.Licensing
{
	using System;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Security.Cryptography;
	using System.Text;
	using System.Windows.Forms;

	public partial class License
	{
		/// <summary>
		/// Replace turns each backslash into the platform separator, so the folder path also works
		/// where the separator is a forward slash.
		/// </summary>
		private static string LicenseFolder = "\\RALVOTRA\\FENVITEC\\".Replace('\\', Path.DirectorySeparatorChar);

		private static string LicenseFileName = "FENVITEC_Converter.lic";

		private static string ProductName = "FENVITECConverter";

		/// <summary>
		/// Computed once. The file name is appended with no separator in between, so this relies on
		/// LicenseFolder ending in a separator.
		/// </summary>
		private static readonly string LicenseFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + LicenseFolder;

		/// <summary>
		/// Parses PublicKeyXml on each access and exports only the public parameters, because false
		/// excludes the private ones.
		/// </summary>
		public static RSAParameters PublicTest
		{
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				RSA rSA = RSA.Create();
				rSA.FromXmlString(PublicKeyXml);
				return rSA.ExportParameters(false);
			}
		}

		private static char Separator = '\n';

		/// <summary>
		/// The static initializer sets the clock once, the first time the class is used.
		/// </summary>
		private static bool timeSynchronized = SystemTime.SetTime(SystemTime.GetNistTime());

		private const string DemoName = "Demo";

		private const string SingleUserName = "SingleUser";

		private const string MultiUserName = "MultiUser";

		private static string PublicKeyXml = "<RSAKeyValue><Modulus>xrFvhBt7w3dMKkgxTcouRFGU7lhL6e/HgGgpUGtEK8dzB83TziGM9uaGKhPCadaZZSMcPN1bX4NtsfGRj1jkzObylUuItEN7n/sTU6hPznTkfv0MY/FnSyKqUmLsXH17JRKhjzQp/bnuqgxHeozn7cmo5O+cJNkivg9rKgyLKMU=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool VerifyData(string originalMessage, string signedMessage, RSAParameters publicKey)
		{
			bool result = false;
			using (System.Security.Cryptography.RSACryptoServiceProvider rSACryptoServiceProvider = new System.Security.Cryptography.RSACryptoServiceProvider())
			{
				UTF8Encoding uTF8Encoding = new UTF8Encoding();
				byte[] bytes = uTF8Encoding.GetBytes(originalMessage);
				byte[] inArray = System.Convert.FromBase64String(signedMessage);
				try
				{
					rSACryptoServiceProvider.ImportParameters(publicKey);
					System.Security.Cryptography.SHA512Managed sHA512Managed = new System.Security.Cryptography.SHA512Managed();
					sHA512Managed.ComputeHash(inArray);
					result = rSACryptoServiceProvider.VerifyData(bytes, System.Security.Cryptography.CryptoConfig.MapNameToOID("SHA512"), inArray);
				}
				catch (System.Security.Cryptography.CryptographicException ex)
				{
					Console.WriteLine(ex.Message);
				}
				finally
				{
					rSACryptoServiceProvider.PersistKeyInCsp = false;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool EnsureLicenseFolder()
		{
			if (!Directory.Exists(LicenseFolderPath))
			{
				Directory.CreateDirectory(LicenseFolderPath);
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool LicenseFileExists()
		{
			if (Directory.Exists(LicenseFolderPath) && File.Exists(LicenseFolderPath + LicenseFileName))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLicenseFileEmpty()
		{
			if (LicenseFileExists())
			{
				FileStream fileStream = File.OpenRead(LicenseFolderPath + LicenseFileName);
				byte[] array = new byte[100];
				int i = fileStream.Read(array, 0, array.Length);
				if (i > 0)
				{
					fileStream.Close();
					return false;
				}
				fileStream.Close();
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Remove()
		{
			if (File.Exists(LicenseFolderPath + LicenseFileName))
			{
				File.Delete(LicenseFolderPath + LicenseFileName);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool WriteLicenseFile(string username, string key)
		{
			string path = LicenseFolderPath + LicenseFileName;
			EnsureLicenseFolder();
			if (username != null && key != null && path != null)
			{
				byte[] bytes = Encoding.ASCII.GetBytes(username + Separator + key + Separator);
				// OpenWrite does not truncate an existing file, so deleting it first keeps a
				// shorter new license from leaving old bytes at the end.
				if (File.Exists(path))
				{
					File.Delete(path);
				}
				BinaryWriter binaryWriter = null;
				try
				{
					binaryWriter = new BinaryWriter(File.OpenWrite(path), Encoding.ASCII);
					binaryWriter.Write(bytes);
					binaryWriter.Close();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
					if (binaryWriter != null)
					{
						binaryWriter.Close();
					}
					return false;
				}
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static LicenseType VerifyLicenseData(string username, string key)
		{
			try
			{
				if (VerifyData(username + ProductName + "SingleUsersul#2!1dA", key, PublicTest))
				{
					return LicenseType.SingleUser;
				}
				if (VerifyData(username + ProductName + "MultiUsersul#2!1dA", key, PublicTest))
				{
					return LicenseType.MultiUser;
				}
				return LicenseType.Demo;
			}
			catch (Exception)
			{
				return LicenseType.Demo;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static LicenseType CheckAvailableLicense()
		{
			LicenseType result;
			
			// The clock is set again on every check, not only during static initialization.
			SystemTime.SetTime(SystemTime.GetNistTime());
			if (!LicenseFileExists() || IsLicenseFileEmpty())
			{
				result = LicenseType.Demo;
			}
			else
			{
				using (FileStream fileStream = File.OpenRead(LicenseFolderPath + LicenseFileName))
				{
					if (fileStream != null)
					{
						byte[] array = new byte[1024];
						int count = fileStream.Read(array, 0, array.Length);
						string text1 = Encoding.ASCII.GetString(array, 0, count);
						// For file text "name\nkey\n", the split gives name, key and an empty
						// third element, so only the first two are used.
						string[] array2 = text1.Split(new char[]
						{
							Separator
						});
						fileStream.Close();
						string username = array2[0];
						string key = array2[1];
						result = VerifyLicenseData(username, key);
					}
					else
					{
						result = LicenseType.Demo;
					}
				}
			}
			return result;
		}

		public enum LicenseType
		{
			Demo,
			SingleUser,
			MultiUser,
			Soft,
			Full
		}
	}
}
