// Stand-in for Windows' regedit.exe (%windir%\regedit.exe): "regedit /s FILE" imports a registry text file
// (REGEDIT4 or "Windows Registry Editor Version 5.00") into Microsoft.Win32.Registry, which Mono keeps in files.
// It knows [HKEY_...\path] sections, [-HKEY_...\path] deletions, "name"="string", @="default", dword: values
// and "name"=- value deletions.
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace RegeditStandIn
{
	static class Regedit
	{
		static int Main(string[] args)
		{
			string file = null;
			foreach (string a in args)
				if (!(a.Length == 2 && a[0] == '/'))
					file = a;
			if (file == null)
			{
				Console.Error.WriteLine("usage: regedit /s FILE.reg");
				return 1;
			}
			Import(File.ReadAllLines(file));
			return 0;
		}

		/// <summary>Applies the lines of a registry text file to the registry.</summary>
		static void Import(string[] lines)
		{
			if (lines.Length == 0 || (lines[0].Trim('\uFEFF', ' ') != "REGEDIT4" && !lines[0].Trim('\uFEFF', ' ').StartsWith("Windows Registry Editor Version")))
				throw new InvalidDataException("not a registry file");
			RegistryKey key = null;
			foreach (string raw in lines)
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith(";"))
					continue;
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					if (key != null)
						key.Close();
					key = null;
					string path = line.Substring(1, line.Length - 2);
					if (path.StartsWith("-"))
					{
						string sub;
						RegistryKey root = Root(path.Substring(1), out sub);
						root.DeleteSubKeyTree(sub, false);
					}
					else
					{
						string sub;
						key = Root(path, out sub).CreateSubKey(sub);
					}
					continue;
				}
				if (key == null)
					continue;
				int i = 0;
				string name = line[0] == '@' ? "" : ReadQuoted(line, ref i);
				if (line[0] == '@')
					i = 1;
				int eq = line.IndexOf('=', i);
				string value = line.Substring(eq + 1).Trim();
				if (value == "-")
					key.DeleteValue(name, false);
				else if (value.StartsWith("dword:"))
					key.SetValue(name, unchecked((int)Convert.ToUInt32(value.Substring(6), 16)), RegistryValueKind.DWord);
				else
				{
					int j = 0;
					key.SetValue(name, ReadQuoted(value, ref j));
				}
			}
			if (key != null)
				key.Close();
		}

		/// <summary>Reads a quoted string starting at text[pos], undoing \\ and \" escapes.</summary>
		static string ReadQuoted(string text, ref int pos)
		{
			StringBuilder sb = new StringBuilder();
			pos = text.IndexOf('"', pos) + 1;
			while (pos < text.Length && text[pos] != '"')
			{
				if (text[pos] == '\\' && pos + 1 < text.Length && (text[pos + 1] == '\\' || text[pos + 1] == '"'))
					pos++;
				sb.Append(text[pos++]);
			}
			pos++;
			return sb.ToString();
		}

		static RegistryKey Root(string path, out string sub)
		{
			int slash = path.IndexOf('\\');
			string hive = slash < 0 ? path : path.Substring(0, slash);
			sub = slash < 0 ? "" : path.Substring(slash + 1);
			switch (hive)
			{
				case "HKEY_LOCAL_MACHINE": return Registry.LocalMachine;
				case "HKEY_CURRENT_USER": return Registry.CurrentUser;
				case "HKEY_CLASSES_ROOT": return Registry.ClassesRoot;
				case "HKEY_USERS": return Registry.Users;
				case "HKEY_CURRENT_CONFIG": return Registry.CurrentConfig;
			}
			throw new InvalidDataException("unknown hive " + hive);
		}
	}
}
