/*
 * Lets the user build a list of securities from category lists or saved watchlists and then hands
 * that list as one batch to the owning BetaAnalysis. Loading the form fills the category tree.
 * Selecting a leaf node fills the detail list. The add buttons copy rows into the portfolio list,
 * skipping symbols already present and stopping at the size limit. OK checks the lot count and
 * starts a background worker. The worker computes beta and correlation for each symbol through
 * parentOwner and calls AddPortfolio once. When the worker completes, the controls are enabled
 * again and the form closes.
 */
#region 載入命名空間
using System;
using System.ComponentModel;
using System.Windows.Forms;

using YES.Data;
using YES.Modules.FASTWIN.Controls;
#endregion

namespace YES.Modules.FASTWIN
{
	/// <summary>
	/// FormCustomPortfolio 的摘要描述。
	/// </summary>
	public class FormCustomPortfolio : BaseForm
	{
        #region Inner Class
        /// <summary>
        /// 自訂的TreeNode
        /// </summary>
        private class PortfolioTreeNode : TreeNode
        {
            /// <summary>
            /// 項目類型
            /// </summary>
            private string _kindID;
            /// <summary>
            /// 附加資料
            /// </summary>
            private object _entry;
            /// <summary>
            /// 項目類型
            /// </summary>
            public string KindID
            {
                get { return _kindID; }
                set { _kindID = value; }
            }
            /// <summary>
            /// 附加資料
            /// </summary>
            public object Entry
            {
                get { return _entry; }
                set { _entry = value; }
            }
        }
        #endregion

		#region Private Const Field
		private const string DUMMY = "DUMMY";
		/// <summary>
		/// Stored in each tree node's Tag. AfterSelect switches on it, so category roots leave the
		/// detail list alone and only leaf nodes fill it.
		/// </summary>
		private enum ItemType
		{
			Directory = 1, File = 2
		}
		#endregion
      
		#region Private Field
        /// <summary>
        /// Owning analysis. It computes beta and correlation, formats both, supplies the price
        /// source, and receives the finished batch through AddPortfolio.
        /// </summary>
        private readonly BetaAnalysis parentOwner;
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxType;
        private System.Windows.Forms.GroupBox groupBoxList;
        private System.Windows.Forms.GroupBox groupBoxPortfolio;
        private System.Windows.Forms.Panel panelTool;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonDeleteAll;
        private System.Windows.Forms.Button buttonAddAll;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.TreeView treeViewKind;
        private System.Windows.Forms.ListView listViewDetail;
        private System.Windows.Forms.ListView listViewPortfolio;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ColumnHeader columnHeaderSymbol;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        /// <summary>
        /// Upper bound on listViewPortfolio rows. Both add handlers compare the row count to it
        /// with == before each insert, so the list never grows past it.
        /// </summary>
        private readonly int customPortfolioMaxLength = 130;
        private Label labelMemo;
        private TextBox textBoxAmount;
        private Label label1;
        private BackgroundWorker backgroundWorkerBatchAdd;
        private ProgressBar progressBar;
        #endregion

        /// <summary>
        /// 建構子
        /// </summary>
        public FormCustomPortfolio(BetaAnalysis Owner)
        {
            //
            // 設計工具支援所需
            //
            InitializeComponent();
            parentOwner = Owner;
        }


        #region Form Control Event


        /// <summary>
        /// 載入事件
        /// </summary>
        private void FormCustomPortfolio_Load(object sender, EventArgs e)
        {
            // Rebuilds the memo text from the constant so the label follows
            // customPortfolioMaxLength instead of the fixed designer text.
            labelMemo.Text = string.Format("＊組合清單最多可放{0}支商品", customPortfolioMaxLength);
            loadtreeViewKind();
        }

        /// <summary>
        /// 載入類型
        /// </summary>
        private void loadtreeViewKind()
        {
            //A1-科技產業; A2-一般產業; A3-金融產業; B1-概念股; B3-集團股; C3-成份股
            System.Collections.Generic.Dictionary<string, string> categories = new System.Collections.Generic.Dictionary<string, string>();
            // The key "user" sends AddFiles to the watchlist branch. The two-letter codes are
            // matched against field 2 of the collection entries, and AfterSelect tells the two
            // kinds apart by key length (2 versus 4).
            categories.Add("user", "自選股");
            categories.Add("C3", "成份股　(每季更新)");
            categories.Add("B1", "概念股　(每季更新)");
            categories.Add("B3", "集團股　(每季更新)");
            categories.Add("A1", "科技產業(每季更新)");
            categories.Add("A2", "一般產業(每季更新)");
            categories.Add("A3", "金融產業(每季更新)");

            // Cleared first so calling this again does not leave duplicate roots.
            this.treeViewKind.Nodes.Clear();
            foreach (string Key in categories.Keys)
            {
                PortfolioTreeNode Node = new PortfolioTreeNode();
                Node.Text = categories[Key];
                Node.Tag = ItemType.Directory;
                Node.KindID = Key;
                this.treeViewKind.Nodes.Add(Node);
                // Calls the expand handler directly with a null sender so each root gets its
                // children at load time. Later real expansions clear and rebuild them again.
                this.treeViewKind_BeforeExpand(null, new TreeViewCancelEventArgs(Node, false, TreeViewAction.Expand));
            }
        }

        /// <summary>
        /// 載入帶事件
        /// </summary>
        private void betaAnalysis_Load(object sender, System.EventArgs e)
        {
        }

        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 類型樹節展開
        /// </summary>
        private void treeViewKind_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Clearing before AddFiles makes every expansion rebuild the children rather than
            // append a second copy.
            e.Node.Nodes.Clear();
            this.AddFiles(e.Node as PortfolioTreeNode);
        }

        /// <summary>
        /// 搜集類型項目
        /// </summary>
        private void AddFiles(PortfolioTreeNode kindNode)
        {
            // Maps display text to a ComplexString payload. Using the text as key keeps one leaf
            // per name.
            System.Collections.Generic.Dictionary<string, ComplexString> files = new System.Collections.Generic.Dictionary<string, ComplexString>();
            if (kindNode.KindID == "user")
            {
                // Builds one leaf per watchlist group, with text "n:name" and a 1-based n. For
                // example, i = 0 with no saved name gives "1:自選股". AfterSelect parses n back out
                // of this text. The numeric prefix keeps every key distinct, so files.Add does not
                // hit a duplicate key.
                for (int i = 0; i < MarketDefine.PortfolioLoadGroupCount; i++)
                {
                    files.Add(string.Format("{0}:{1}", i + 1, Profile.Get(string.Format("{0}{1}", ";UserSelectName;", i), "自選股")), new ComplexString(
                            string.Format("{0}:{1}", i + 1, Profile.Get(string.Format("{0}{1}", ";UserSelectName;", i), "自選股")),
                            new object[] { MarketType.Portfolio, ((byte)(i + 1)) }));
                }
            }
            else
            {   
                // Each entry is a comma-separated record scanned for rows whose kind code matches
                // this root.
                System.Collections.Generic.List<string> entries = Information.Collection["G.TW"];
                // Any exception ends the scan silently. Leaves are still built from whatever was
                // collected before the failure.
                try
                {
                    foreach (string entry in entries)
                    {
                        // Appending five commas guarantees at least six fields after Split, so
                        // fields[5] can be read without an index error. For example, "x,y,z" becomes
                        // "x,y,z,,,,," and splits into eight fields. Field 2 is the kind code
                        // compared to KindID, field 1 is the display name and key, field 5 holds
                        // the ';'-separated symbol list read in AfterSelect, and field 0 is stored
                        // alongside it.
                        string[] fields = string.Format("{0},,,,,", entry).Split(',');
                        if (fields[2] == kindNode.KindID)
                        {
                            // A repeated name takes the place of the earlier entry, and the scan
                            // goes on.
                            files[fields[1]] = new ComplexString(fields[1], new object[] { fields[5], fields[0] });
                        }
                    }
                }
                catch (Exception) { }
            }

            // Leaves take the File tag and the parent's KindID, and carry the payload in Entry for
            // AfterSelect.
            foreach (string Key in files.Keys)
            {
                PortfolioTreeNode Node = new PortfolioTreeNode();
                Node.Text = Key;
                Node.Tag = ItemType.File;
                Node.KindID = kindNode.KindID;
                Node.Entry = files[Key];
                kindNode.Nodes.Add(Node);
            }
        }

        /// <summary>
        /// 樹選擇改變
        /// </summary>
        private void treeViewKind_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Any failure in this handler, such as a bad cast or an unparsable watchlist number,
            // is swallowed. The detail list may then be left partly filled.
            try
            {
                switch ((ItemType)e.Node.Tag)
                {
                    case ItemType.Directory: break;
                    case ItemType.File:
                        // The list is cleared only for leaf nodes, so selecting a category root
                        // keeps the previous contents.
                        listViewDetail.Items.Clear();
                        PortfolioTreeNode Node = e.Node as PortfolioTreeNode;
                        // Category codes are exactly two characters. "user" has four, so it falls
                        // to the else branch.
                        if (Node.KindID.Length == 2)//產業類股
                        {
                            // Entry holds the ComplexString built in AddFiles. Element 0 is the
                            // ';'-separated symbol field from the collection entry.
                            string[] symbols = (Node.Entry as ComplexString)[0].ToString().Split(';');
                            for (int i = 0; i < symbols.Length; i++)
                            {
                                // Symbols unknown to MarketData give null and are skipped, as are
                                // items that are not visible.
                                SECItem item = MarketData.Instance[symbols[i]];
                                if (item != null && item.Visible)
                                {
                                    this.listViewDetail.Items.Add(new ListViewItem(new string[] { item.Symbol, item.Name }));
                                }
                            }
                        }
                        else if (Node.KindID == "user")
                        {
                            // Reads the number before the colon. For example, "3:name" gives 3,
                            // which selects Profile.Portfolio[2]. The range check keeps the index
                            // within the loaded groups.
                            int position = Convert.ToInt32(Node.Text.Split(':')[0]);
                            if (position > 0 && position <= MarketDefine.PortfolioLoadGroupCount)
                            {
                                foreach (string symbol in Profile.Portfolio[position - 1])
                                {
                                    SECItem item = MarketData.Instance[symbol];
                                    // Watchlist symbols are filtered by
                                    // StrategiesFunc.IsLegalMarket, while category symbols are
                                    // filtered only by item.Visible.
                                    if (item != null && StrategiesFunc.IsLegalMarket(item))
                                    {
                                        this.listViewDetail.Items.Add(new ListViewItem(new string[] { item.Symbol, item.Name }));
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 判斷是否為指數或個股市場
        /// </summary>
        private bool isRightMarket(SECItem item)
        {
            // Returns true only when the market is Index or Stock.
            if ((item.Market == MarketType.Index) ||
                (item.Market == MarketType.Stock))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 將清單個項目加入組合
        /// </summary>
        private void buttonAdd_Click(object sender, System.EventArgs e)
        {
            // Rows are compared by Text, the symbol column, using a linear scan of the portfolio
            // for each selected row.
            foreach (ListViewItem item in listViewDetail.SelectedItems)
            {
                bool exists = false;
                foreach (ListViewItem port in this.listViewPortfolio.Items)
                {
                    if (item.Text == port.Text)
                    {
                        exists = true;
                        break;
                    }
                }
                if (exists)
                {
                    continue;
                }
                // When the cap is reached, the handler shows a message and returns, dropping the
                // remaining selections. For example, with 128 rows present and 5 new symbols
                // selected, 2 are added and 3 are ignored.
                if (this.listViewPortfolio.Items.Count == customPortfolioMaxLength)
                {
                    System.Windows.Forms.MessageBox.Show("已達組合上限" + customPortfolioMaxLength.ToString() + "檔!", "提示訊息",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                // Looks the symbol up again to build the symbol and name row. Detail rows came
                // from successful lookups, so a match is expected.
                SECItem secItem = MarketData.Instance[item.Text];
                this.listViewPortfolio.Items.Add(new ListViewItem(new string[] { secItem.Symbol, secItem.Name }));
            }
        }

        /// <summary>
        /// 將組合個項目移除
        /// </summary>
        private void buttonDelete_Click(object sender, System.EventArgs e)
        {
            foreach (ListViewItem item in listViewPortfolio.SelectedItems)
            {
                listViewPortfolio.Items.Remove(item);
            }
        }

        /// <summary>
        /// 將清單全部項目加入組合
        /// </summary>
        private void buttonAddAll_Click(object sender, System.EventArgs e)
        {
            // Same duplicate and cap rules as buttonAdd_Click, applied to every row of the detail
            // list instead of the selection.
            foreach (ListViewItem item in listViewDetail.Items)
            {
                bool exists = false;
                foreach (ListViewItem port in this.listViewPortfolio.Items)
                {
                    if (item.Text == port.Text)
                    {
                        exists = true;
                        break;
                    }
                }
                if (exists)
                {
                    continue;
                }
                if (this.listViewPortfolio.Items.Count == customPortfolioMaxLength)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("已達組合上限{0}檔!", customPortfolioMaxLength),
                        "提示訊息", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                SECItem secItem = MarketData.Instance[item.Text];
                this.listViewPortfolio.Items.Add(new ListViewItem(new string[] { secItem.Symbol, secItem.Name }));
            }
        }

        /// <summary>
        /// 將組合全部項目清除
        /// </summary>
        private void buttonDeleteAll_Click(object sender, System.EventArgs e)
        {
            listViewPortfolio.Items.Clear();
        }

        /// <summary>
        /// 確認
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // Every input is disabled so the portfolio list cannot change, and OK cannot be
            // pressed again, while a batch is pending.
            this.Cursor = Cursors.Hand;

            groupBoxList.Enabled = false;
            groupBoxPortfolio.Enabled = false;
            groupBoxType.Enabled = false;
            panelTool.Enabled = false;
            buttonOK.Enabled = false;

            int amount;
            // On a parse failure the controls are restored and focus moves to the amount box. No
            // batch starts.
            if (!int.TryParse(textBoxAmount.Text, out amount))
            {
                MessageBox.Show("預設張數不是正確值", "提示訊息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                groupBoxList.Enabled = true;
                groupBoxPortfolio.Enabled = true;
                groupBoxType.Enabled = true;
                panelTool.Enabled = true;
                buttonOK.Enabled = true;
                this.Cursor = Cursors.Default;
                textBoxAmount.Focus();
                return;
            }

            // An empty portfolio closes the form without calling parentOwner.
            if (this.listViewPortfolio.Items.Count == 0)
            {
                this.Close();
                return;
            }

            //加入組合包
            System.Collections.Generic.List<string> symbolList = new System.Collections.Generic.List<string>();
            // Symbols are copied to a plain list on the UI thread and passed as the worker
            // argument, so the worker reads no ListView.
            foreach (ListViewItem item in this.listViewPortfolio.Items)
            {
                symbolList.Add(item.Text);
            }
            this.progressBar.Visible = true;
            this.progressBar.Value = 0;
            // RunWorkerAsync runs DoWork on a pool thread. The OK button was disabled above, so a
            // second call cannot start while the worker is busy.
            this.backgroundWorkerBatchAdd.RunWorkerAsync(symbolList);//不阻塞介面
        }
        #endregion

        #region BackgroundWorker Event
        /// <summary>
        /// 取消
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer sets this flag to true.
            if (backgroundWorkerBatchAdd.WorkerSupportsCancellation)
            {
                // Call the CancelAsync method to cancel the asynchronous operation.
                backgroundWorkerBatchAdd.CancelAsync();
            }
            // The form is closed right after cancellation is requested, whether or not a batch was
            // running.
            this.Close();
        }

        private void backgroundWorkerBatchAdd_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                System.Collections.Generic.List<string> symbolList = e.Argument as System.Collections.Generic.List<string>;
                System.Collections.Generic.List<BetaItem> betaItems = new System.Collections.Generic.List<BetaItem>();
                // Read again here. buttonOK_Click has already confirmed with TryParse that the
                // text parses.
                int amount = Convert.ToInt32(textBoxAmount.Text);
                // i counts only accepted symbols. Progress therefore reaches 100 only if every
                // symbol yields both values. For example, with 4 symbols and 3 accepted, the
                // reports are 25, 50 and 75.
                int i = 1;
                //加入組合包
                foreach (string symbol in symbolList)
                {
                    // Cancel ends the batch here, before anything is added or reported.
                    if (backgroundWorkerBatchAdd.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    SECItem secItem = MarketData.Instance[symbol];
                    // A symbol is skipped without notice if the lookup fails, the beta is NaN, or
                    // the correlation is NaN.
                    if (secItem != null)
                    {
                        double beta = parentOwner.GetBeta(secItem);
                        if (!double.IsNaN(beta))
                        {
                            double correlation = parentOwner.GetCorrelation(secItem);
                            if (!double.IsNaN(correlation))
                            {
                                // Quantity is lots times shares per lot. For example, an amount of
                                // 2 with LotShares of 1000 gives 2000. Each item is recorded as
                                // spot, using the owner's current price choice.
                                betaItems.Add(new BetaItem(secItem, parentOwner.BetaFormat(beta), parentOwner.CorrelationFormat(correlation),
                                    InventoryType.現貨, amount * secItem.LotShares, parentOwner.WhatPrice));
                                backgroundWorkerBatchAdd.ReportProgress(i * 100 / symbolList.Count);
                                i++;
                            }
                        }
                    }
                }
                //批次一次加入，避免更新過多次資料
                parentOwner.AddPortfolio(betaItems);
            }
            catch (Exception)
            { }
        }

        private void backgroundWorkerBatchAdd_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises ProgressChanged on the thread that started it, here the UI
            // thread, so the bar can be set directly.
            this.progressBar.Value = e.ProgressPercentage;
        }

        private void backgroundWorkerBatchAdd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after success, cancellation or a swallowed error. It restores the controls and
            // cursor, then closes the form.
            groupBoxList.Enabled = true;
            groupBoxPortfolio.Enabled = true;
            groupBoxType.Enabled = true;
            panelTool.Enabled = true;
            buttonOK.Enabled = true;
            this.Cursor = Cursors.Default;
            this.Close();
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Releases the designer container's components, then the base form.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 此為設計工具支援所必須的方法 - 切勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent() {
            this.groupBoxType = new System.Windows.Forms.GroupBox();
            this.treeViewKind = new System.Windows.Forms.TreeView();
            this.groupBoxList = new System.Windows.Forms.GroupBox();
            this.listViewDetail = new System.Windows.Forms.ListView();
            this.columnHeaderSymbol = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.groupBoxPortfolio = new System.Windows.Forms.GroupBox();
            this.textBoxAmount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listViewPortfolio = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panelTool = new System.Windows.Forms.Panel();
            this.buttonDeleteAll = new System.Windows.Forms.Button();
            this.buttonAddAll = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelMemo = new System.Windows.Forms.Label();
            this.backgroundWorkerBatchAdd = new System.ComponentModel.BackgroundWorker();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.groupBoxType.SuspendLayout();
            this.groupBoxList.SuspendLayout();
            this.groupBoxPortfolio.SuspendLayout();
            this.panelTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxType
            // 
            this.groupBoxType.Controls.Add(this.treeViewKind);
            this.groupBoxType.Location = new System.Drawing.Point(12, 11);
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.Size = new System.Drawing.Size(167, 451);
            this.groupBoxType.TabIndex = 0;
            this.groupBoxType.TabStop = false;
            this.groupBoxType.Text = "分類";
            // 
            // treeViewKind
            // 
            this.treeViewKind.ItemHeight = 16;
            this.treeViewKind.Location = new System.Drawing.Point(6, 17);
            this.treeViewKind.Name = "treeViewKind";
            this.treeViewKind.Size = new System.Drawing.Size(155, 428);
            this.treeViewKind.TabIndex = 0;
            this.treeViewKind.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewKind_BeforeExpand);
            this.treeViewKind.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewKind_AfterSelect);
            // 
            // groupBoxList
            // 
            this.groupBoxList.Controls.Add(this.listViewDetail);
            this.groupBoxList.Location = new System.Drawing.Point(185, 11);
            this.groupBoxList.Name = "groupBoxList";
            this.groupBoxList.Size = new System.Drawing.Size(193, 452);
            this.groupBoxList.TabIndex = 2;
            this.groupBoxList.TabStop = false;
            this.groupBoxList.Text = "商品";
            // 
            // listViewDetail
            // 
            this.listViewDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSymbol,
            this.columnHeaderName});
            this.listViewDetail.FullRowSelect = true;
            this.listViewDetail.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewDetail.Location = new System.Drawing.Point(7, 18);
            this.listViewDetail.Name = "listViewDetail";
            this.listViewDetail.Size = new System.Drawing.Size(180, 428);
            this.listViewDetail.TabIndex = 0;
            this.listViewDetail.UseCompatibleStateImageBehavior = false;
            this.listViewDetail.View = System.Windows.Forms.View.Details;
            this.listViewDetail.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeaderSymbol
            // 
            this.columnHeaderSymbol.Text = "代號";
            this.columnHeaderSymbol.Width = 55;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "名稱";
            this.columnHeaderName.Width = 115;
            // 
            // groupBoxPortfolio
            // 
            this.groupBoxPortfolio.Controls.Add(this.textBoxAmount);
            this.groupBoxPortfolio.Controls.Add(this.label1);
            this.groupBoxPortfolio.Controls.Add(this.listViewPortfolio);
            this.groupBoxPortfolio.Location = new System.Drawing.Point(446, 11);
            this.groupBoxPortfolio.Name = "groupBoxPortfolio";
            this.groupBoxPortfolio.Size = new System.Drawing.Size(192, 452);
            this.groupBoxPortfolio.TabIndex = 3;
            this.groupBoxPortfolio.TabStop = false;
            this.groupBoxPortfolio.Text = "組合清單";
            // 
            // textBoxAmount
            // 
            this.textBoxAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAmount.Location = new System.Drawing.Point(70, 12);
            this.textBoxAmount.MaxLength = 3;
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new System.Drawing.Size(44, 22);
            this.textBoxAmount.TabIndex = 4;
            this.textBoxAmount.Text = "1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "預設張數:";
            // 
            // listViewPortfolio
            // 
            this.listViewPortfolio.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewPortfolio.FullRowSelect = true;
            this.listViewPortfolio.GridLines = true;
            this.listViewPortfolio.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewPortfolio.Location = new System.Drawing.Point(6, 40);
            this.listViewPortfolio.Name = "listViewPortfolio";
            this.listViewPortfolio.Size = new System.Drawing.Size(180, 405);
            this.listViewPortfolio.TabIndex = 1;
            this.listViewPortfolio.UseCompatibleStateImageBehavior = false;
            this.listViewPortfolio.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "代號";
            this.columnHeader1.Width = 55;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "名稱";
            this.columnHeader2.Width = 115;
            // 
            // panelTool
            // 
            this.panelTool.Controls.Add(this.buttonDeleteAll);
            this.panelTool.Controls.Add(this.buttonAddAll);
            this.panelTool.Controls.Add(this.buttonDelete);
            this.panelTool.Controls.Add(this.buttonAdd);
            this.panelTool.Location = new System.Drawing.Point(382, 21);
            this.panelTool.Name = "panelTool";
            this.panelTool.Size = new System.Drawing.Size(58, 441);
            this.panelTool.TabIndex = 4;
            // 
            // buttonDeleteAll
            // 
            this.buttonDeleteAll.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonDeleteAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeleteAll.Location = new System.Drawing.Point(5, 194);
            this.buttonDeleteAll.Name = "buttonDeleteAll";
            this.buttonDeleteAll.Size = new System.Drawing.Size(50, 28);
            this.buttonDeleteAll.TabIndex = 3;
            this.buttonDeleteAll.Text = "全刪";
            this.buttonDeleteAll.UseVisualStyleBackColor = true;
            this.buttonDeleteAll.Click += new System.EventHandler(this.buttonDeleteAll_Click);
            // 
            // buttonAddAll
            // 
            this.buttonAddAll.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonAddAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonAddAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddAll.Location = new System.Drawing.Point(5, 160);
            this.buttonAddAll.Name = "buttonAddAll";
            this.buttonAddAll.Size = new System.Drawing.Size(50, 28);
            this.buttonAddAll.TabIndex = 2;
            this.buttonAddAll.Text = "全加";
            this.buttonAddAll.UseVisualStyleBackColor = true;
            this.buttonAddAll.Click += new System.EventHandler(this.buttonAddAll_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.Location = new System.Drawing.Point(5, 107);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(50, 28);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Text = "刪除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAdd.Location = new System.Drawing.Point(5, 73);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(50, 28);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Text = "加入";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.Location = new System.Drawing.Point(524, 469);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(50, 28);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "確定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(582, 469);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(50, 28);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelMemo
            // 
            this.labelMemo.AutoSize = true;
            this.labelMemo.Location = new System.Drawing.Point(16, 477);
            this.labelMemo.Name = "labelMemo";
            this.labelMemo.Size = new System.Drawing.Size(167, 12);
            this.labelMemo.TabIndex = 7;
            this.labelMemo.Text = "＊組合清單最多可放130支商品";
            // 
            // backgroundWorkerBatchAdd
            // 
            this.backgroundWorkerBatchAdd.WorkerReportsProgress = true;
            this.backgroundWorkerBatchAdd.WorkerSupportsCancellation = true;
            this.backgroundWorkerBatchAdd.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerBatchAdd_DoWork);
            this.backgroundWorkerBatchAdd.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerBatchAdd_ProgressChanged);
            this.backgroundWorkerBatchAdd.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerBatchAdd_RunWorkerCompleted);
            // 
            // progressBar
            // 
            this.progressBar.ForeColor = System.Drawing.Color.Lime;
            this.progressBar.Location = new System.Drawing.Point(189, 477);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(322, 17);
            this.progressBar.TabIndex = 8;
            this.progressBar.Visible = false;
            // 
            // FormCustomPortfolio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(650, 510);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelMemo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelTool);
            this.Controls.Add(this.groupBoxPortfolio);
            this.Controls.Add(this.groupBoxList);
            this.Controls.Add(this.groupBoxType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCustomPortfolio";
            this.Text = "避險自選組合設定";
            this.Load += new System.EventHandler(this.FormCustomPortfolio_Load);
            this.groupBoxType.ResumeLayout(false);
            this.groupBoxList.ResumeLayout(false);
            this.groupBoxPortfolio.ResumeLayout(false);
            this.groupBoxPortfolio.PerformLayout();
            this.panelTool.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

    }
}
