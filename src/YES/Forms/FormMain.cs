/*
 * FormMain is the base for the main window. It builds the menu bar from the subclass's
 * contextMenuMain followed by the 系統設定 menu. It keeps each function window to a single instance
 * through GetBaseForm, and the static openers in other windows reach that method by taking the
 * first open FormMain. From construction until Dispose it listens to Manager's static ActionEvent
 * and sends the orders that arrive there to be signed. Its setup dialogs, built by Dialog, write
 * to Profile only when the user confirms. Closing the main window, unless a handler cancels it,
 * also closes every open BaseForm.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obbera.Helper;
using YES.ConfigureStyle;
using YES.Data;
using YES.Flow;
using YES.Trade;

namespace YES.Forms
{
    /// <summary>The main window's base: its menu, its pages, and the function windows it opens.</summary>
    public class FormMain : Form
    {
        protected TabControl tabControlPages = new TabControl();
        /// <summary>
        /// Kept as a field so OnLoad can append it after the subclass's items, which keeps 系統設定 as
        /// the last menu.
        /// </summary>
        protected ToolStripMenuItem menuItemSystemSetup = new ToolStripMenuItem("系統設定");
        readonly MenuStrip menuMain = new MenuStrip();

        /// <summary>The menu the window shows, with 系統設定 after its items.</summary>
        protected ContextMenuStrip contextMenuMain { get; set; }

        public FormMain()
        {
            menuItemSystemSetup.DropDownItems.AddRange(new ToolStripItem[]
            {
                new ToolStripMenuItem("開啟新功能", null, menuItemCreateControl_Click),
                new ToolStripMenuItem("自選股設定", null, menuItemUserSelect_Click),
                new ToolStripMenuItem("參數設定", null, menuItemSetup_Click),
            });
            Controls.Add(tabControlPages);
            Controls.Add(menuMain);
            MainMenuStrip = menuMain;
            // ActionEvent is static, so it holds this form until Dispose removes the handler.
            Manager.ActionEvent += FormMain_ActionEvent;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The subclass must assign contextMenuMain before the window loads; with null, the bar
            // shows only 系統設定. ToArray takes a snapshot first, because an item added to another
            // strip leaves its old one, and that would change the collection during the
            // enumeration.
            if (contextMenuMain != null)
                menuMain.Items.AddRange(contextMenuMain.Items.Cast<ToolStripItem>().ToArray());
            menuMain.Items.Add(menuItemSystemSetup);
            // Restored before base.OnLoad, so the Load handlers already see the restored values.
            ConfigureAttribute.Restore(this);
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Stored before the closing handlers run, so the settings are saved even when a
            // handler then cancels the close.
            ConfigureAttribute.Store(this);
            base.OnFormClosing(e);
            // ToList copies OpenForms first, because each Close removes a form from that
            // collection during the loop.
            if (!e.Cancel)
                foreach (var form in Application.OpenForms.OfType<BaseForm>().ToList())
                    form.Close();
        }

        /// <summary>Shows the one open window of the type, or creates and shows it.</summary>
        public BaseForm GetBaseForm(Type type)
        {
            // Only the exact type counts, not a subclass, and a disposed form is skipped, so a
            // closed window is created again.
            var form = Application.OpenForms.OfType<BaseForm>().FirstOrDefault(f => f.GetType() == type && !f.IsDisposed);
            if (form == null)
            {
                // The true argument lets a non-public parameterless constructor be used. A type
                // without a parameterless constructor, or one that is not a BaseForm, throws here.
                form = (BaseForm)Activator.CreateInstance(type, true);
                form.Show();
            }
            form.BringToFront();
            return form;
        }

        /// <summary>
        /// These defaults return null or false, or do nothing, until a subclass overrides them.
        /// </summary>
        public virtual BaseForm GetStrategyOrderForm() => null;

        public virtual BaseForm GetOrderForm(SECItem item) => null;

        public virtual BaseForm GetOrderFormBox(string screenid) => null;

        public virtual bool HasShareInstance => false;

        public virtual void StartFormeasy(SECItem item)
        {
        }

        /// <summary>Opens the box of orders the server refused (委託異常記錄匣).</summary>
        public static void ErrorOrder(object order) =>
            Application.OpenForms.OfType<FormMain>().First().GetBaseForm(typeof(FormErrorOrder));

        /// <summary>開啟新功能: the user picks any window of the program that opens on its own, and it opens.</summary>
        protected void menuItemCreateControl_Click(object sender, EventArgs e)
        {
            // Lists the concrete BaseForm types that have a public parameterless constructor,
            // leaving out any type named BaseForm and FormArbitragePreOrder, and sorts them by
            // title. The ListBox shows the titles in the same order, so a selected index is also
            // an index into types.
            var types = GetType().Assembly.GetTypes()
                .Where(t => typeof(BaseForm).IsAssignableFrom(t) && !t.IsAbstract && t.Name != nameof(BaseForm) && t.Name != nameof(Modules.FASTWIN.FormArbitragePreOrder) && t.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(BaseForm.Title).ToList();
            var list = new ListBox { Dock = DockStyle.Fill, DataSource = types.Select(BaseForm.Title).ToList() };
            using (var dialog = Dialog("開啟新功能", list, new Size(300, 400)))
            {
                // Setting DialogResult closes the modal dialog, so a double-click works like 確定.
                list.DoubleClick += (s, a) => dialog.DialogResult = DialogResult.OK;
                // SelectedIndex is -1 when the list is empty, and then nothing opens.
                if (dialog.ShowDialog(this) == DialogResult.OK && list.SelectedIndex >= 0)
                    GetBaseForm(types[list.SelectedIndex]);
            }
        }

        /// <summary>自選股設定: the names and symbols of the watch lists.</summary>
        protected void menuItemUserSelect_Click(object sender, EventArgs e)
        {
            var grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false };
            grid.Columns.Add("Name", "名稱");
            grid.Columns.Add("Symbols", "商品代號 (以逗號分隔)");
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // One row per watch list group; a group without a saved name shows 自選股.
            for (int i = 0; i < MarketDefine.PortfolioLoadGroupCount; i++)
                grid.Rows.Add(Profile.Get(";UserSelectName;" + i, "自選股"), string.Join(",", Profile.Portfolio[i]));
            using (var dialog = Dialog("自選股設定", grid, new Size(500, 360)))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // The grid cannot add rows, so its row count equals the group count and i stays
                // within Profile.Portfolio.
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    Profile.Set(";UserSelectName;" + i, Convert.ToString(grid[0, i].Value));
                    // Convert.ToString turns an empty cell into an empty string. Splitting on
                    // commas and spaces with empties removed turns "2330, 2317,," into 2330 and
                    // 2317.
                    Profile.Portfolio[i] = Convert.ToString(grid[1, i].Value).Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
        }

        /// <summary>參數設定: the settings the program reads.</summary>
        protected void menuItemSetup_Click(object sender, EventArgs e)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            var ettv = new CheckBox { Text = "IsETTV", Checked = Profile.IsETTV, AutoSize = true };
            var agent = new CheckBox { Text = "IsAgentOn", Checked = Profile.IsAgentOn, AutoSize = true };
            panel.Controls.AddRange(new Control[] { ettv, agent });
            using (var dialog = Dialog("參數設定", panel, new Size(260, 140)))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // Reached only through 確定; closing the dialog any other way keeps the old
                // settings.
                Profile.IsETTV = ettv.Checked;
                Profile.IsAgentOn = agent.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            Manager.ActionEvent -= FormMain_ActionEvent;
            base.Dispose(disposing);
        }

        /// <summary>An order handed to the main window goes to the order server signed; its answer comes back as OrderReply. An order its check refused is shown and not sent.</summary>
        void FormMain_ActionEvent(ActionSignal e)
        {
            // Every signal other than an Order carrying an OrderListObject is ignored.
            if (e.Action != ActionSignals.Order || !(e.Source is OrderListObject order))
                return;
            // A non-empty ErrorMsg is only shown to the user. Otherwise the order is sent only if
            // SignOrder returns true, and SignOrder may replace the order through ref. The order
            // is sent as a one-item dataset.
            if (!String.IsNullOrEmpty(order.RealOrderData.ErrorMsg))
                Utility.ShowMessage(order.RealOrderData.ErrorMsg);
            else if (TradeCenter.SignOrder(ref order, order.Account, this))
                new RequestService(OrderDataSet.Create(new BindableList(1) { order }), this);
        }

        /// <summary>
        /// Every setup dialog is built here, with a 確定 button at the bottom. Its DialogResult
        /// closes the modal dialog with OK, and as AcceptButton it also answers Enter. The caller
        /// owns the returned form and disposes it.
        /// </summary>
        static Form Dialog(string title, Control content, Size size)
        {
            var ok = new Button { Text = "確定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var dialog = new Form { Text = title, ClientSize = size, StartPosition = FormStartPosition.CenterScreen, AcceptButton = ok };
            dialog.Controls.Add(content);
            dialog.Controls.Add(ok);
            return dialog;
        }
    }

    /// <summary>委託異常記錄匣: the orders the order server refused.</summary>
    [System.ComponentModel.Description("委託異常記錄匣")]
    public class FormErrorOrder : BaseForm
    {
    }
}
