/*
 * Finds an .htm page under the Help folder beside the program and reads it. The page's title
 * becomes the caption, and its body, turned into plain text by ToText, appears in a modal
 * read-only dialog over the owner. The parameterless constructor leaves the page null, so
 * DisplayHelpDialog then shows nothing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AlraLio.Help.UI
{
    /// <summary>
    /// Shows a page of the program's help (the .htm files in the Help folder beside the program) in a dialog over its owner.
    /// </summary>
    public class HelpEvent
    {
        private readonly IWin32Window m_owner;
        private readonly string m_strPage;

        public HelpEvent()
        {
        }

        /// <param name="page">The page's path below the Help folder, with \ or / between folders.</param>
        public HelpEvent(IWin32Window owner, string page)
        {
            m_owner = owner;
            m_strPage = page;
        }

        public virtual void DisplayHelpDialog()
        {
            if (m_strPage == null)
            {
                return;
            }
            // Backslashes in the page path become the platform's separator, so the same page
            // string works on every platform.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", m_strPage.Replace('\\', Path.DirectorySeparatorChar));
            // A missing or unreadable page throws from File.ReadAllText; nothing here catches it.
            string html = File.ReadAllText(file);
            using (Form dialog = new Form())
            {
                // This takes the first title, even one that spans lines; with no title the group
                // is empty, and so is the caption.
                dialog.Text = WebUtility.HtmlDecode(Regex.Match(html, "<title>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase).Groups[1].Value);
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.ShowInTaskbar = false;
                dialog.MinimizeBox = false;
                dialog.ClientSize = new Size(560, 420);
                TextBox textBox = new TextBox
                {
                    Multiline = true,
                    ReadOnly = true,
                    ScrollBars = ScrollBars.Vertical,
                    Dock = DockStyle.Fill,
                    BackColor = System.Drawing.Color.White,
                    Font = new Font(FontFamily.GenericSansSerif, 10f),
                    Text = ToText(html)
                };
                // Because it is added after the Fill box, the Close button is docked first and the
                // box fills the space above it. Its Cancel result, set as CancelButton, lets
                // Escape close the dialog.
                Button close = new Button { Text = "Close", Dock = DockStyle.Bottom, Height = 36, DialogResult = DialogResult.Cancel };
                dialog.Controls.Add(textBox);
                dialog.Controls.Add(close);
                dialog.CancelButton = close;
                dialog.ActiveControl = close;
                dialog.ShowDialog(m_owner);
            }
        }

        /// <summary>The page's text: its body without markup, a paragraph, heading or list item a line.</summary>
        private static string ToText(string html)
        {
            // This drops everything up to the opening body tag and from the closing one onward; a
            // page without these tags keeps its whole text, head included.
            string body = Regex.Replace(html, @"^.*?<body[^>]*>|</body>.*$", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // The page's own whitespace is collapsed before any line breaks are inserted, so only
            // the breaks added below survive.
            body = Regex.Replace(body, @"\s+", " ");
            body = Regex.Replace(body, @"<li[^>]*>", "\r\n  - ", RegexOptions.IgnoreCase);
            body = Regex.Replace(body, @"</(p|h\d|ul|ol)>", "\r\n\r\n", RegexOptions.IgnoreCase);
            body = Regex.Replace(body, "<[^>]+>", "");
            // For example, "<p>Press <b>OK</b>.</p><ul><li>One</li></ul>" reaches this line as
            // "Press OK.\r\n\r\n\r\n  - One\r\n\r\n". This step strips the spaces around each
            // break, giving "- One", and the next collapses runs of three or more breaks to two
            // and trims, giving "Press OK.\r\n\r\n- One".
            body = Regex.Replace(body, @" *\r\n *", "\r\n");
            // Entities are decoded last, so a decoded &lt; is never taken for a tag by the
            // replacements above.
            return WebUtility.HtmlDecode(Regex.Replace(body, @"(\r\n){3,}", "\r\n\r\n")).Trim();
        }
    }
}
