using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace ColorBarEditor.Test
{
    /// <summary>
    /// What the tests of the library window and of the editor opened from it share: its action buttons, clicked
    /// and the editor's events, raised as the user raises them, and a sheet size prompt that answers at once.
    /// </summary>
    public static class LibraryWindowSupport
    {
        public static void Click(FrmColorBarLibrary window, string action)
        {
            Click(window.ActionsView, action);
        }

        /// <summary>Clicks the child button of the parent that shows the text.</summary>
        public static void Click(Control parent, string text)
        {
            // Single throws when no child or more than one child shows the text, so a test never
            // clicks the wrong button.
            Control button = parent.Controls.Cast<Control>().Single(c => c.Text == text);
            // OnClick is protected, so it is called by reflection; it raises Click even when the
            // button is hidden or disabled.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>Raises one of the editor form's events, as its controls do.</summary>
        public static void Raise(FormColorBarEditor form, string eventName, params object[] arguments)
        {
            // Reads the private delegate field named as the event; with no handler attached the
            // field is null and DynamicInvoke throws.
            Delegate handlers = (Delegate)typeof(FormColorBarEditor).GetField(eventName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            try
            {
                // DynamicInvoke does not convert arguments: a decimal parameter needs 8m, not 8.
                handlers.DynamicInvoke(arguments);
            }
            catch (TargetInvocationException exception)
            {
                // Rethrows the handler's own exception with its stack trace, so tests see it
                // rather than TargetInvocationException.
                ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
            }
        }

        public class FixedSheetSize : ISheetSizeShower
        {
            /// <summary>
            /// Accepts the prompt at once with a sheet size of 0.
            /// </summary>
            public bool Show()
            {
                return true;
            }

            public double SheetSize
            {
                get { return 0; }
            }
        }
    }
}
