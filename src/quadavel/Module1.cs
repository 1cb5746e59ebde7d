using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace quadavel
{
	// Global members of the program: the language number, log10 and the INI-file access
	// (private profile strings: sections and keys match whatever their case, a missing file,
	// section or key gives the default, a write creates the file, the section or the key).
	internal static class Module1
	{
		public static int Kalba = 1;

		public static float log10(float x)
		{
			return (float)Math.Log10(x);
		}

		public static uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName)
		{
			string value = lpDefault;
			if (File.Exists(lpFileName))
			{
				string[] lines = File.ReadAllLines(lpFileName);
				int key = FindKey(lines, FindSection(lines, lpAppName), lpKeyName);
				if (key >= 0)
				{
					value = lines[key].Substring(lines[key].IndexOf('=') + 1).Trim();
				}
			}
			if (value.Length > nSize - 1)
			{
				value = value.Substring(0, (int)nSize - 1);
			}
			lpReturnedString.Length = 0;
			lpReturnedString.Append(value);
			return (uint)value.Length;
		}

		public static bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName)
		{
			List<string> lines = new List<string>(File.Exists(lpFileName) ? File.ReadAllLines(lpFileName) : new string[0]);
			int section = FindSection(lines, lpAppName);
			if (section < 0)
			{
				lines.Add("[" + lpAppName + "]");
				section = lines.Count - 1;
			}
			int key = FindKey(lines, section, lpKeyName);
			if (key >= 0)
			{
				lines[key] = lpKeyName + "=" + lpString;
			}
			else
			{
				int end = section + 1;
				while (end < lines.Count && !lines[end].Trim().StartsWith("["))
				{
					end = end + 1;
				}
				while (end > section + 1 && lines[end - 1].Trim().Length == 0)
				{
					end = end - 1;
				}
				lines.Insert(end, lpKeyName + "=" + lpString);
			}
			File.WriteAllLines(lpFileName, lines.ToArray());
			return true;
		}

		// Index of the line "[section]", or -1.
		private static int FindSection(IList<string> lines, string section)
		{
			for (int i = 0; i < lines.Count; i = i + 1)
			{
				string line = lines[i].Trim();
				if (line.StartsWith("[") && line.EndsWith("]") && string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}
			return -1;
		}

		// Index of the line "key = value" inside the section that starts at line section, or -1.
		private static int FindKey(IList<string> lines, int section, string key)
		{
			if (section < 0)
			{
				return -1;
			}
			for (int i = section + 1; i < lines.Count && !lines[i].Trim().StartsWith("["); i = i + 1)
			{
				int equal = lines[i].IndexOf('=');
				if (equal > 0 && string.Equals(lines[i].Substring(0, equal).Trim(), key, StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}
			}
			return -1;
		}
	}
}
