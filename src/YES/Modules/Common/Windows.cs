/*
 * Declares the note viewer window, and a plain form that shows a server-announced activity as its
 * title and a clickable link.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Obbera.Server.RB4;

namespace YES.Modules.Common
{
    [Description("自設註記")]
    public class NoteViewer : BaseForm
    {
    }

    /// <summary>Shows an activity the server announces, with its page's address.</summary>
    public class ActiveBrowser : Form
    {
        public void ActiveBrowserAction(R_GetActivities_S_1809 item)
        {
            Text = item.Title;
            var link = new LinkLabel { Text = item.URL, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            link.LinkClicked += (s, e) => Obbera.Unportable.Windows.OpenWeb(item.URL);
            // Each call adds another label, so the form is meant to receive one activity.
            Controls.Add(link);
        }
    }
}
