namespace norvolix.Licensing
{
	using System;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Text;

	/// <summary>
	/// The older licence API that the SDK sample (003) calls: a key is checked for one tier at a
	/// time (Soft, Full, or the current tiers) against the same signed message scheme as
	/// VerifyLicenseData, and the clock is compared with the time server.
	/// </summary>
	public partial class License
	{
		/// <summary>Fixed text that follows the tier name in the signed message.</summary>
		private const string TierSuffix = "sul#2!1dA";

		/// <summary>Largest difference between the local clock and the time server that is not cheating.</summary>
		private const int MaxClockSkewMinutes = 5;

		/// <summary>Result of a licence check.</summary>
		public enum CheckResult
		{
			Correct,
			Incorrect
		}

		/// <summary>
		/// The username and key stored in the licence file, or null when there is no licence file,
		/// it is empty, or it holds no key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string[] getUsernameAndKey()
		{
			if (!LicenseFileExists() || IsLicenseFileEmpty())
			{
				return null;
			}
			byte[] array = new byte[1024];
			int count;
			using (FileStream fileStream = File.OpenRead(LicenseFolderPath + LicenseFileName))
			{
				count = fileStream.Read(array, 0, array.Length);
			}
			string[] parts = Encoding.ASCII.GetString(array, 0, count).Split(new char[] { Separator });
			if (parts.Length < 2)
			{
				return null;
			}
			return new string[] { parts[0], parts[1] };
		}

		/// <summary>Checks the stored licence for the tier; Incorrect when no licence is stored.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CheckResult Check(LicenseType type)
		{
			string[] stored = getUsernameAndKey();
			if (stored == null)
			{
				return CheckResult.Incorrect;
			}
			return Check(stored[0], stored[1], type);
		}

		/// <summary>
		/// Correct only when key is the signature of username, product name, tier name and suffix;
		/// a key that is not Base64 or any other failure gives Incorrect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CheckResult Check(string username, string key, LicenseType type)
		{
			try
			{
				if (VerifyData(username + ProductName + Enum.GetName(typeof(LicenseType), type) + TierSuffix, key, PublicTest))
				{
					return CheckResult.Correct;
				}
			}
			catch (Exception)
			{
			}
			return CheckResult.Incorrect;
		}

		/// <summary>
		/// True when the time server answers and the local clock is more than MaxClockSkewMinutes
		/// away from it (a clock turned back); false when the server cannot be reached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isCheating()
		{
			DateTime nist = SystemTime.GetNistTime();
			if (nist == DateTime.MinValue)
			{
				return false;
			}
			return Math.Abs((DateTime.UtcNow - nist).TotalMinutes) > MaxClockSkewMinutes;
		}
	}
}
