namespace norvolix.Licensing
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Net.Sockets;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using NorvoLix.Properties;

	/// <summary>
	/// Keeps the licence check honest about the date: reads the time from a NIST daytime server
	/// (RFC 867; host and port are program settings) and sets the system clock to it through
	/// kernel32. Neither call throws, because License calls them from its static initializer.
	/// </summary>
	public static class SystemTime
	{
		/// <summary>Milliseconds allowed for connecting to and reading from the time server.</summary>
		private const int TimeoutMilliseconds = 3000;

		[StructLayout(LayoutKind.Sequential)]
		private struct SYSTEMTIME
		{
			public ushort wYear;
			public ushort wMonth;
			public ushort wDayOfWeek;
			public ushort wDay;
			public ushort wHour;
			public ushort wMinute;
			public ushort wSecond;
			public ushort wMilliseconds;
		}

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool SetSystemTime(ref SYSTEMTIME time);

		/// <summary>
		/// The current UTC time as the daytime server tells it, or DateTime.MinValue when the server
		/// cannot be reached or its answer is not in NIST format
		/// ("JJJJJ YY-MM-DD HH:MM:SS TT L H msADV UTC(NIST) *").
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DateTime GetNistTime()
		{
			try
			{
				string answer;
				using (TcpClient client = new TcpClient())
				{
					if (!client.ConnectAsync(Settings.Default.TimeServerHost, Settings.Default.TimeServerPort).Wait(TimeoutMilliseconds))
					{
						return DateTime.MinValue;
					}
					client.ReceiveTimeout = TimeoutMilliseconds;
					using (StreamReader reader = new StreamReader(client.GetStream()))
					{
						answer = reader.ReadToEnd();
					}
				}
				return ParseNistAnswer(answer);
			}
			catch (Exception)
			{
				return DateTime.MinValue;
			}
		}

		/// <summary>
		/// Reads the date and time fields of a NIST daytime answer as UTC; DateTime.MinValue if the
		/// answer lacks the UTC(NIST) mark or the fields do not parse.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime ParseNistAnswer(string answer)
		{
			string[] fields = (answer ?? string.Empty).Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			DateTime time;
			if (fields.Length < 8 || fields[7] != "UTC(NIST)" ||
				!DateTime.TryParseExact(fields[1] + " " + fields[2], "yy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture,
					DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out time))
			{
				return DateTime.MinValue;
			}
			return time;
		}

		/// <summary>
		/// Sets the system clock to time; false when time is DateTime.MinValue (no server time) or
		/// when the system refuses (no privilege, or no Windows kernel32 as under Mono on Linux).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool SetTime(DateTime time)
		{
			if (time == DateTime.MinValue)
			{
				return false;
			}
			try
			{
				DateTime utc = time.ToUniversalTime();
				SYSTEMTIME st = new SYSTEMTIME();
				st.wYear = (ushort)utc.Year;
				st.wMonth = (ushort)utc.Month;
				st.wDayOfWeek = (ushort)utc.DayOfWeek;
				st.wDay = (ushort)utc.Day;
				st.wHour = (ushort)utc.Hour;
				st.wMinute = (ushort)utc.Minute;
				st.wSecond = (ushort)utc.Second;
				st.wMilliseconds = (ushort)utc.Millisecond;
				return SetSystemTime(ref st);
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
