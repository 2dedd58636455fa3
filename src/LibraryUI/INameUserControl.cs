namespace LibraryUI
{
    /// <summary>
    /// A view in which the user enters the name of a library item.
    /// </summary>
    public interface INameUserControl : IUserControlFormProvider
    {
        string ItemName { get; set; }

        /// <summary>
        /// Marks the name as invalid.
        /// </summary>
        void HighlightName();
    }
}
