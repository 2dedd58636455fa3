/*
 * Holds INI values as a case-insensitive map from section to a case-insensitive map from key to
 * value. Parse turns INI text into that map and Format turns it back. SetValue accepts only values
 * that Format would write as lines Parse reads back unchanged. GetValue returns null for a missing
 * key. The file-backed subclass calls Parse and Format and overrides the virtual writers.
 */
using System;
using System.Collections.Generic;

namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// INI values kept in memory, with the reading and writing of the INI text.
    /// Lines are <c>[Section]</c> and <c>key=value</c>; blank lines and lines starting with ';' or '#' are skipped.
    /// </summary>
    public class MemoryINIFile : IINIFile
    {
        /// <summary>
        /// Store gives each inner map the same comparer, so "Main"/"Key" and "main"/"key" name one
        /// value.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> m_sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public virtual string FilePath
        {
            get { return null; }
        }

        public string GetValue(string section, string key)
        {
            CheckName(section, "section");
            CheckName(key, "key");
            Dictionary<string, string> values;
            string value;
            if (m_sections.TryGetValue(section, out values) && values.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }

        public virtual void SetValue(string section, string key, string value)
        {
            CheckName(section, "section");
            CheckName(key, "key");
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            // Parse trims values, so a value such as " a" would read back as "a"; values like this
            // are rejected instead of being silently changed.
            if (!IsWritable(section, key, value))
            {
                throw new ArgumentException("[" + section + "] " + key + " cannot be written as an INI line");
            }
            Store(section, key, value);
        }

        public virtual void RemoveValue(string section, string key)
        {
            CheckName(section, "section");
            CheckName(key, "key");
            Dictionary<string, string> values;
            if (m_sections.TryGetValue(section, out values))
            {
                values.Remove(key);
                // Dropping an empty section keeps Format from writing a header with no keys under
                // it.
                if (values.Count == 0)
                {
                    m_sections.Remove(section);
                }
            }
        }

        /// <summary>Replaces the values with those of the INI text's lines; keys before any section go to section "".</summary>
        protected void Parse(IEnumerable<string> lines)
        {
            // Clearing first means the text replaces the current values instead of merging with
            // them.
            m_sections.Clear();
            string section = "";
            foreach (string rawLine in lines)
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                {
                    continue;
                }
                // "[ Colors ]" sets the section to "Colors"; "[]" sets it back to "".
                if (line[0] == '[' && line[line.Length - 1] == ']')
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int equals = line.IndexOf('=');
                // Only the first '=' splits, so "x = 1=2" stores key "x" with value "1=2". A line
                // with no '=' or starting with '=' is skipped. A repeated key keeps its last
                // value.
                if (equals > 0)
                {
                    Store(section, line.Substring(0, equals).Trim(), line.Substring(equals + 1).Trim());
                }
            }
        }

        /// <summary>The values as the lines of an INI file.</summary>
        protected List<string> Format()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, Dictionary<string, string>> section in m_sections)
            {
                if (lines.Count > 0)
                {
                    lines.Add("");
                }
                // Keys of section "" get no header only when they come first; later they are
                // written under "[]" so Parse does not put them into the section before.
                if (section.Key.Length > 0 || lines.Count > 0)
                {
                    lines.Add("[" + section.Key + "]");
                }
                foreach (KeyValuePair<string, string> entry in section.Value)
                {
                    lines.Add(entry.Key + "=" + entry.Value);
                }
            }
            return lines;
        }

        private void Store(string section, string key, string value)
        {
            Dictionary<string, string> values;
            if (!m_sections.TryGetValue(section, out values))
            {
                values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                m_sections.Add(section, values);
            }
            values[key] = value;
        }

        /// <summary>Whether the value reads back unchanged from the line the file would hold.</summary>
        private static bool IsWritable(string section, string key, string value)
        {
            // A key starting with '[', ';' or '#' would read as a header or comment, a key holding
            // '=' would be split at it, and untrimmed names or values would change when Parse
            // trims them.
            return section == section.Trim() && !section.Contains("]")
                && key.Length > 0 && key == key.Trim() && !key.Contains("=") && "[;#".IndexOf(key[0]) < 0
                && value == value.Trim() && value.IndexOfAny(new[] { '\r', '\n' }) < 0;
        }

        private static void CheckName(string name, string parameter)
        {
            if (name == null)
            {
                throw new ArgumentNullException(parameter);
            }
            // Null names and names with a line break are rejected on reads and removals as well,
            // since such a name can never have been stored.
            if (name.IndexOfAny(new[] { '\r', '\n' }) >= 0)
            {
                throw new ArgumentException("An INI " + parameter + " cannot hold a line break", parameter);
            }
        }
    }
}
