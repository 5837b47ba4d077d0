// Shared by the stand-ins for convert_sound.exe and convert_video.exe: hands a command line on to a
// Debian program, each argument quoted so that Mono splits it back as it was.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace ConverterStandIns
{
	static class HandOn
	{
		/// <summary>Runs program with args (each one a single argument) and returns its exit code.</summary>
		internal static int Run(string program, IEnumerable<string> args)
		{
			StringBuilder line = new StringBuilder();
			foreach (string a in args)
				line.Append(line.Length > 0 ? " " : "").Append(Quote(a));
			ProcessStartInfo info = new ProcessStartInfo(program, line.ToString());
			info.UseShellExecute = false;
			try
			{
				using (Process p = Process.Start(info))
				{
					p.WaitForExit();
					return p.ExitCode;
				}
			}
			catch (System.ComponentModel.Win32Exception e)
			{
				Console.Error.WriteLine(program + ": " + e.Message + " (install Debian's " + program + ")");
				return 127;
			}
		}

		/// <summary>
		/// One argument in double quotes; Mono splits a command line as a POSIX shell does, where a
		/// backslash inside double quotes escapes only ", \, $ and `.
		/// </summary>
		static string Quote(string a)
		{
			StringBuilder q = new StringBuilder("\"");
			foreach (char c in a)
			{
				if (c == '"' || c == '\\' || c == '$' || c == '`')
					q.Append('\\');
				q.Append(c);
			}
			return q.Append('"').ToString();
		}
	}
}
