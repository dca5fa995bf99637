/*
 * Opens the 商品 drop-down: one menu per watch list group, each listing its symbols. Choosing a
 * symbol fills the symbol box and runs Go, as typing the symbol would.
 */
namespace YES.Modules.Common.History
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using YES.Data;

    public sealed partial class CandleChartPelvatec
    {
        private ContextMenuStrip pickerMenu;

        /// <summary>商品: the user's watch lists with their securities; choosing one does what the symbol box and Go do.</summary>
        private void toolStripButtonPicker_Click(object sender, EventArgs e)
        {
            // A new menu is built on every click, so it reflects the current watch lists. The
            // previous menu is disposed first.
            this.pickerMenu?.Dispose();
            this.pickerMenu = new ContextMenuStrip { ImageList = this.imageList };
            for (int i = 0; i < MarketDefine.PortfolioLoadGroupCount; i++)
            {
                // Image keys are numbered from 1, so group 0 uses toolStripButtonUserSelect1.
                var list = new ToolStripMenuItem(Profile.Get(";UserSelectName;" + i, "自選股")) { ImageKey = "toolStripButtonUserSelect" + (i + 1) };
                foreach (var symbol in Profile.Portfolio[i])
                    list.DropDownItems.Add(MarketData.Instance[symbol]?.ToString() ?? symbol, null, (s, a) =>
                    {
                        // A foreach variable is fresh on each iteration, so each menu item keeps
                        // its own symbol.
                        this.toolStripTextBoxSymbol.Text = symbol;
                        this.toolStripButtonGo_Click(s, a);
                    });
                this.pickerMenu.Items.Add(list);
            }
            // Placed at the button's lower-left corner, so the menu drops down below it.
            this.pickerMenu.Show(this.toolStripMenu, new Point(this.toolStripButtonPicker.Bounds.Left, this.toolStripButtonPicker.Bounds.Bottom));
        }
    }
}
