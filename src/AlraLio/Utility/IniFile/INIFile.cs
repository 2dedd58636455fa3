/*
 * Keeps INI values in memory through the base class and mirrors them to one file on disk. The
 * constructor loads the file if it exists, and each SetValue or RemoveValue rewrites the whole
 * file from the values in memory. Reads never go back to the disk, so changes made to the file by
 * anything else are not seen.
 */
using System.Collections.Generic;
using System.IO;

namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// An INI file on disk: read when created (a missing file reads as empty) and written again on every change.
    /// </summary>
    public class INIFile : MemoryINIFile
    {
        private readonly string m_strFilePath;

        public INIFile(string filePath)
        {
            if (filePath == null)
            {
                throw new System.ArgumentNullException("filePath");
            }
            m_strFilePath = filePath;
            if (File.Exists(m_strFilePath))
            {
                Parse(File.ReadAllLines(m_strFilePath));
            }
        }

        public override string FilePath
        {
            get { return m_strFilePath; }
        }

        public override void SetValue(string section, string key, string value)
        {
            base.SetValue(section, key, value);
            // Save runs only after the base call succeeds, so a value the base class rejects
            // throws before the file is touched.
            Save();
        }

        public override void RemoveValue(string section, string key)
        {
            base.RemoveValue(section, key);
            Save();
        }

        private void Save()
        {
            string directory = Path.GetDirectoryName(Path.GetFullPath(m_strFilePath));
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            // The file is replaced with only sections, keys and values, so comment and blank lines
            // from the file that was read are lost.
            File.WriteAllLines(m_strFilePath, Format());
        }
    }
}
