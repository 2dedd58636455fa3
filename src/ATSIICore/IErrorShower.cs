/*
 * Declares a single call that shows a message under a given title.
 */
namespace ATSIICore
{
    public interface IErrorShower
    {
        void PopupMessageBoxWithTitle(string message, string title);
    }
}
