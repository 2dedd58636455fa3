namespace ColorBarEditor.Test
{
    /// <summary>
    /// Base class of the tests that build string arrays inline.
    /// </summary>
    public class TestHelper
    {
        /// <summary>
        /// Lets a test write SArray("a", "b") instead of an array initializer.
        /// </summary>
        protected static string[] SArray(params string[] strings)
        {
            return strings;
        }
    }
}
