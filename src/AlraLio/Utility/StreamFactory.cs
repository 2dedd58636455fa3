using System.IO;

namespace AlraLio.Utility
{
    /// <summary>
    /// Opens files as streams; virtual so that tests can mock it.
    /// </summary>
    public class StreamFactory
    {
        public virtual Stream CreateFileStream(string path, FileMode mode) => new FileStream(path, mode, FileAccess.Read);
    }
}
