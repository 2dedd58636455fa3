namespace ATSIICore.ColorLibrary
{
    /// <summary>
    /// Opens the colour library the ink chooser picks colours from.
    /// </summary>
    public class ColorDataSourceFactory
    {
    }
}
