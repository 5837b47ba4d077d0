// Stand-in for convert_sound.exe, the LAME MP3 encoder that SoundPlayer.ConvertSound runs from the
// converter's folder with a LAME command line: [-a] [--resample 11.025|22.05|44.1] [-b KBPS] -S "in" "out".
// Debian's lame takes the same options, so the arguments are handed on to it unchanged; its exit code
// is this program's.
using System;
using System.Diagnostics;
using System.Text;

namespace ConvertSoundStandIn
{
	static class ConvertSound
	{
		static int Main(string[] args)
		{
			return Run("lame", args);
		}

		/// <summary>Runs program with args (each one a single argument) and returns its exit code.</summary>
		static int Run(string program, string[] args)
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
