using System;
using System.Collections.Generic;
using System.IO;

namespace Ini
{
    /// <summary>
    /// Reads and writes a plain INI file made of [Section] lines and Key=Value lines.
    /// </summary>
    public class clsINI
    {
        private string m_sPath;

        public clsINI(string INIPath)
        {
            m_sPath = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = ReadLines();
            int iEnd;
            int iKey = FindKey(lines, Section, Key, out iEnd);

            // A key that is there gets its value replaced in place; a missing key is added at the
            // end of its section, and a missing section at the end of the file.
            if (iKey >= 0)
            {
                lines[iKey] = Key + "=" + Value;
            }
            else
            {
                if (iEnd < 0)
                {
                    lines.Add("[" + Section + "]");
                    iEnd = lines.Count;
                }
                lines.Insert(iEnd, Key + "=" + Value);
            }
            File.WriteAllLines(m_sPath, lines.ToArray());
        }

        public string IniReadValue(string Section, string Key)
        {
            List<string> lines = ReadLines();
            int iEnd;
            int iKey = FindKey(lines, Section, Key, out iEnd);

            // A missing file, section or key reads as "".
            if (iKey < 0)
            {
                return "";
            }
            return lines[iKey].Substring(lines[iKey].IndexOf('=') + 1).Trim();
        }

        private List<string> ReadLines()
        {
            List<string> lines = new List<string>();
            if (File.Exists(m_sPath))
            {
                lines.AddRange(File.ReadAllLines(m_sPath));
            }
            return lines;
        }

        /// <summary>
        /// Returns the index of the key's line, or -1. iEnd is set to the index just after the
        /// section's last line that is not blank, or to -1 when the section is missing.
        /// </summary>
        private int FindKey(List<string> lines, string Section, string Key, out int iEnd)
        {
            iEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string sLine = lines[i].Trim();
                if (sLine.StartsWith("[") && sLine.EndsWith("]"))
                {
                    // The next header ends the section that was found.
                    if (iEnd >= 0)
                    {
                        break;
                    }
                    if (String.Equals(sLine.Substring(1, sLine.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase))
                    {
                        iEnd = i + 1;
                    }
                }
                else if (iEnd >= 0 && sLine != "")
                {
                    int iEqual = sLine.IndexOf('=');
                    if (iEqual > 0 && String.Equals(sLine.Substring(0, iEqual).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                    iEnd = i + 1;
                }
            }
            return -1;
        }
    }
}
