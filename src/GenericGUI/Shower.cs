/*
 * Wraps message boxes, modal forms and the open and save file dialogs so that each is shown over
 * the Parent window. Every member is virtual and can be overridden. With the parameterless
 * constructor, Parent stays null until it is set.
 */
using System;
using System.Windows.Forms;
using ATSIICore;

namespace GenericGUI
{
    /// <summary>
    /// Shows message boxes, dialogs and file dialogs over its parent window.
    /// </summary>
    public class Shower : IErrorShower
    {
        public Shower(IWin32Window parent)
        {
            Parent = parent;
        }

        public Shower()
        {
        }

        public virtual IWin32Window Parent { get; set; }

        public virtual void PopupMessageBox(string message)
        {
            MessageBox.Show(Parent, message);
        }

        public virtual void PopupMessageBoxWithTitle(string message, string title)
        {
            MessageBox.Show(Parent, message, title);
        }

        public virtual void PopupErrorMessageBox(Exception exception)
        {
            // Only the exception's Message is shown, with an empty title and an error icon, and
            // nothing from its inner exceptions.
            MessageBox.Show(Parent, exception.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public virtual bool PopupYesNoMessageBox(string message, string title)
        {
            // Any result other than Yes returns false.
            return MessageBox.Show(Parent, message, title, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        public virtual DialogResult PopupYesNoCancelMessageBox(string message, string title)
        {
            // The raw DialogResult is returned so the caller can tell Cancel apart from No.
            return MessageBox.Show(Parent, message, title, MessageBoxButtons.YesNoCancel);
        }

        public virtual DialogResult PopupDialogAndBlock(Form form)
        {
            // Blocks until the form closes and then returns its DialogResult. ShowDialog does not
            // dispose the form, so the caller still owns it.
            return form.ShowDialog(Parent);
        }

        /// <returns>The chosen file, or null when the user cancels.</returns>
        public virtual string PopupExportFileDialogWithDefaultFileName(string filter, string defaultFileName)
        {
            // The using block disposes the dialog only after FileName has been read.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = filter, FileName = defaultFileName })
            {
                return dialog.ShowDialog(Parent) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <returns>The chosen file, or null when the user cancels.</returns>
        public virtual string PopupImportFileDialog(string filter, string libraryType, string initialDirectory)
        {
            // The libraryType argument becomes the title of the open dialog.
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = filter, Title = libraryType, InitialDirectory = initialDirectory })
            {
                return dialog.ShowDialog(Parent) == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
