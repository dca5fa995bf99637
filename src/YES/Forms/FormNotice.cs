/*
 * Shows a notice in a modal dialog, from an HTML file reduced to plain text or from the given text
 * itself. When an agree text is given, 確定 stays disabled until its check box is ticked. Titles
 * confirmed with 確定 are remembered in a static set for the life of the process, so Show returns
 * true at once for them until Remove deletes the title.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace YES.Forms
{
    /// <summary>Shows a notice document with its agree text; once agreed, a title is not shown again until it is removed.</summary>
    public static class FormNotice
    {
        /// <summary>
        /// The key is the title alone, so two notices that share a title also share the agreement.
        /// </summary>
        static readonly HashSet<string> agreed = new HashSet<string>();

        public static bool Show(string title, string htmlPath, bool modal) => Show(title, htmlPath, modal, string.Empty, false);

        public static bool Show(string title, string htmlPath, bool modal, string agreeText, bool always)
        {
            if (agreed.Contains(title))
                return true;
            // When htmlPath is not an existing file, the argument itself is shown as the notice
            // text.
            var text = File.Exists(htmlPath) ? PlainText(File.ReadAllText(htmlPath)) : htmlPath;
            var document = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Text = text };
            var agree = new CheckBox { Text = agreeText, Dock = DockStyle.Bottom, AutoSize = true, Visible = agreeText.Length > 0 };
            // With an empty agreeText the check box is hidden and 確定 is enabled from the start.
            var ok = new Button { Text = "確定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Enabled = agreeText.Length == 0 };
            agree.CheckedChanged += (s, e) => ok.Enabled = agree.Checked;
            using (var form = new Form { Name = nameof(FormNotice), Text = title, ClientSize = new Size(520, 420), StartPosition = FormStartPosition.CenterScreen })
            {
                form.Controls.AddRange(new Control[] { document, agree, ok });
                // Closing the dialog with the window's close box returns false and records
                // nothing, so the notice appears again on the next call.
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
            }
            agreed.Add(title);
            return true;
        }

        public static void Remove(string title) => agreed.Remove(title);

        /// <summary>The document's text: a line break where a line or block ends, the tags dropped, the entities decoded.</summary>
        static string PlainText(string html) =>
            System.Net.WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(html, @"<(br|/p|/div|/h\d|/li)[^>]*>", "\r\n", RegexOptions.IgnoreCase), "<[^>]+>", ""));
    }
}
