using System.Collections;

namespace ColorBar
{
    /// <summary>
    /// A store of colour bars, kept by name.
    /// </summary>
    public abstract class ColorBarDataSource
    {
        public abstract ArrayList ListColorBarNames();

        public abstract ColorBarDefinition LoadColorBarDefinition(string name);

        public abstract ColorBarDefinition LoadColorBarDefinition(string name, EColorBarTier tier, bool isFront);

        /// <summary>Stores the bar, replacing a bar of the same name.</summary>
        public abstract int StoreColorBarDefinition(ColorBarDefinition definition);

        public abstract int RenameColorBarDefinition(string currentName, string newName);

        public abstract bool CanRemoveColorBarDefinition(string name);

        public abstract void RemoveColorBarDefinition(string name);
    }
}
