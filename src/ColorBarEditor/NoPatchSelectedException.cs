namespace ColorBarEditor
{
    using System;

    /// <summary>
    /// The NoPatchSelectedException
    /// </summary>
    public class NoPatchSelectedException : ApplicationException
    {
        /// <summary>Initializes a new instance of the <see cref="NoPatchSelectedException"/> class.</summary>
        public NoPatchSelectedException()
        {
        }
    }
}
