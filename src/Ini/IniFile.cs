/*
 * Reads and writes key=value entries of an INI-style text file, loading every line on each call.
 * Both public methods locate the entry with FindKey, which also reports where a new key of that
 * section belongs; a write replaces or inserts one line and rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ini
{
    /* ini 配置文件读写 */
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> m_Lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int m_iSectionEnd;
            int m_iIndex = FindKey(m_Lines, Section, Key, out m_iSectionEnd);
            if (m_iIndex >= 0)
                m_Lines[m_iIndex] = Key + "=" + Value;
            else
            {
                if (m_iSectionEnd < 0)
                {
                    // An absent section is appended at the end of the file, and the key goes right
                    // after its header.
                    m_Lines.Add("[" + Section + "]");
                    m_iSectionEnd = m_Lines.Count;
                }
                // Inserting after the section's last non-blank line keeps a trailing blank line
                // and the next header below it: for [A], x=1, blank, [B], key y of A goes in at
                // index 2.
                m_Lines.Insert(m_iSectionEnd, Key + "=" + Value);
            }
            File.WriteAllLines(path, m_Lines.ToArray());
        }

        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
                return "";
            List<string> m_Lines = new List<string>(File.ReadAllLines(path));
            int m_iSectionEnd;
            int m_iIndex = FindKey(m_Lines, Section, Key, out m_iSectionEnd);
            if (m_iIndex < 0)
                return "";
            string m_sLine = m_Lines[m_iIndex];
            // Everything after the first '=' is the value, trimmed: 'k = a=b' gives 'a=b'.
            return m_sLine.Substring(m_sLine.IndexOf('=') + 1).Trim();
        }

        /* 查找键所在行, 并给出该节最后一个键之后的位置 (无此节为-1) */
        private static int FindKey(List<string> m_Lines, string Section, string Key, out int m_iSectionEnd)
        {
            bool m_bInSection = false;
            m_iSectionEnd = -1;
            for (int i = 0; i < m_Lines.Count; i++)
            {
                string m_sLine = m_Lines[i].Trim();
                if (m_sLine.StartsWith("[") && m_sLine.EndsWith("]"))
                {
                    // Header names are trimmed and compared without case; if the section appears
                    // twice, both parts are searched and the end index follows the last one.
                    m_bInSection = string.Equals(m_sLine.Substring(1, m_sLine.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
                    if (m_bInSection)
                        m_iSectionEnd = i + 1;
                    continue;
                }
                if (!m_bInSection || m_sLine.Length == 0)
                    continue;
                // Any other non-blank line inside the section, such as a comment, moves the end
                // index; a line starting with '=' never matches.
                m_iSectionEnd = i + 1;
                int m_iPos = m_sLine.IndexOf('=');
                if (m_iPos > 0 && string.Equals(m_sLine.Substring(0, m_iPos).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
