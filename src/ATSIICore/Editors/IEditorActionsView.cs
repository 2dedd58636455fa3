using System;

namespace ATSIICore.Editors
{
    /// <summary>
    /// The actions a library editor offers on its items; the library controller handles them and sets which are enabled.
    /// </summary>
    public interface IEditorActionsView
    {
        event Action CreateClicked;
        event Action EditClicked;
        event Action DuplicateClicked;
        event Action RenameClicked;
        event Action DeleteClicked;
        event Action ImportClicked;
        event Action ExportClicked;

        bool CreateEnabled { get; set; }
        bool EditEnabled { get; set; }
        bool DuplicateEnabled { get; set; }
        bool RenameEnabled { get; set; }
        bool DeleteEnabled { get; set; }
        bool ImportEnabled { get; set; }
        bool ExportEnabled { get; set; }
    }
}
