using System;
using System.Collections.Generic;
using System.IO;

namespace WPC.Common
{
    /// <summary>
    /// Reads and writes one plain INI file in place. Section and key names compare trimmed and
    /// without regard to case; a missing file or key reads as "".
    /// </summary>
    public class IniFile
    {
        private string _sPath;

        public IniFile(string sPath)
        {
            _sPath = sPath;
        }

        public string IniReadValue(string section, string key)
        {
            List<string> lines = ReadLines();
            int iLine = FindKey(lines, FindSection(lines, section), key);
            return iLine < 0 ? "" : lines[iLine].Substring(lines[iLine].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Replaces the key's line, or adds the key at the end of its section, or adds the section
        /// at the end of the file. All other lines stay as they were.
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            string sLine = key.Trim() + "=" + value;
            int iSection = FindSection(lines, section);
            int iLine = FindKey(lines, iSection, key);
            if (iLine >= 0)
            {
                lines[iLine] = sLine;
            }
            else if (iSection < 0)
            {
                lines.Add("[" + section.Trim() + "]");
                lines.Add(sLine);
            }
            else
            {
                // after the section's last non-blank line
                int iEnd = iSection;
                for (int ii = iSection + 1; ii < lines.Count && !lines[ii].TrimStart().StartsWith("["); ii++)
                {
                    if (lines[ii].Trim() != "")
                        iEnd = ii;
                }
                lines.Insert(iEnd + 1, sLine);
            }
            File.WriteAllLines(_sPath, lines);
        }

        private List<string> ReadLines()
        {
            return File.Exists(_sPath) ? new List<string>(File.ReadAllLines(_sPath)) : new List<string>();
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int ii = 0; ii < lines.Count; ii++)
            {
                string s = lines[ii].Trim();
                if (s.StartsWith("[") && s.EndsWith("]") && string.Equals(s.Substring(1, s.Length - 2).Trim(), section.Trim(), StringComparison.OrdinalIgnoreCase))
                    return ii;
            }
            return -1;
        }

        private static int FindKey(List<string> lines, int iSection, string key)
        {
            if (iSection < 0)
                return -1;
            for (int ii = iSection + 1; ii < lines.Count && !lines[ii].TrimStart().StartsWith("["); ii++)
            {
                int iEq = lines[ii].IndexOf('=');
                if (iEq > 0 && string.Equals(lines[ii].Substring(0, iEq).Trim(), key.Trim(), StringComparison.OrdinalIgnoreCase))
                    return ii;
            }
            return -1;
        }
    }
}
