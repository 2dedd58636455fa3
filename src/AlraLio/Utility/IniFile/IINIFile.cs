namespace AlraLio.Utility.IniFile
{
    /// <summary>
    /// String values kept by section and key, as in a <c>[Section]</c> / <c>key=value</c> INI file.
    /// Sections and keys are compared without regard to case.
    /// </summary>
    public interface IINIFile
    {
        /// <summary>The file the values are kept in, or null when they are kept in memory only.</summary>
        string FilePath { get; }

        /// <summary>The value of the key, or null when the key is not set.</summary>
        string GetValue(string section, string key);

        /// <summary>Sets the key to the value, adding the section and key when they are missing.</summary>
        void SetValue(string section, string key, string value);

        /// <summary>Removes the key; nothing happens when it is not set.</summary>
        void RemoveValue(string section, string key);
    }
}
