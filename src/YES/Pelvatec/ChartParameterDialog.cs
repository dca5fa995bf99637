/*
 * Lets the user edit an Actor's numeric parameters and the line styles of its chart series, then
 * reruns the actor with the new values. The constructor fills the two combo columns from the keys
 * of Chart.ChartBorderWidthStyle and Chart.ChartBorderDashStyle and sizes both grids. On Load, the
 * parameter grid is filled by reflection over OwnerActor's fields, and the style grid from the
 * series in OwnerActor.Owner.WorkChart whose ChartArea equals OwnerActor.Key. Edits are checked
 * against ranges kept in valueDic. Submit writes Int32 fields back, calls SeriesRemove and then
 * Perform, and applies one style row per series through SetSeriesProperties.
 */
namespace YES.Pelvatec
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Reflection;
    using Obbera.Pelvatec;

    /// <summary>
    /// ChartParameterDialog
    /// </summary>
    public class ChartParameterDialog : Form
    {
        /// <summary>
        /// Owner Actor
        /// </summary>
        public Actor OwnerActor;

        /// <summary>
        /// Maps a bare field name to the inclusive bounds of its RangeAttribute. Only fields that
        /// carry a range get an entry, and the first entry for a name is kept. loadParameter fills
        /// it and CellValidating reads it.
        /// </summary>
        private Dictionary<string, ValueClass> valueDic = new Dictionary<string, ValueClass>();

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage tabPageParameter;
        private Button buttonParameterDefaultValue;
        private DataGridView dataGridViewParameter;
        private Button buttonCancel;
        private Button buttonSubmit;
        private Label labelParameterName;
        private TextBox textBoxParameterDescription;
        private Label labelDescription;
        private TabPage tabPageStyle;
        private Button buttonStyleDefaultValue;
        private DataGridView dataGridViewStyle;
        private Label labelStyle;
        private DataGridViewTextBoxColumn ColumnParameterName;
        private DataGridViewTextBoxColumn ColumnParameterValue;
        private DataGridViewTextBoxColumn ColumnParameterDescription;
        private DataGridViewTextBoxColumn ColumnStyleName;
        private DataGridViewTextBoxColumn ColumnStyleColor;
        private DataGridViewComboBoxColumn ColumnStyle;
        private DataGridViewComboBoxColumn ColumnStyleWidth;
        private ImageList imageList;

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of ChartParameterDialog
        /// </summary>
        public ChartParameterDialog()
        {
            //
            // The InitializeComponent() call is required for Windows Form Designer support.
            //
            this.InitializeComponent();
            // The combo items are the dictionary keys, and submit looks the chosen label up in the
            // same dictionaries to get the value back. A label missing from a dictionary therefore
            // cannot be selected or applied.
            foreach(string label in Chart.ChartBorderWidthStyle.Keys){
                this.ColumnStyleWidth.Items.Add(label);    
            }
            foreach(string label in Chart.ChartBorderDashStyle.Keys){
                this.ColumnStyle.Items.Add(label);    
            }
            // This runs after InitializeComponent, so grid.Width already holds the designer size
            // that the percentage widths are computed from.
            this.initdataGridViewParameter(this.dataGridViewParameter);
            this.initdataGridViewStyle(this.dataGridViewStyle);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Both loaders read OwnerActor, so it must be assigned before the form is shown. loadStyle
        /// dereferences it without a null check.
        /// </summary>
        private void ChartParameterDialog_Load(object sender, EventArgs e)
        {
            this.loadParameter();
            this.loadStyle();
        }

        /// <summary>
        /// Adds one row per series in the actor's chart area. Column 0 takes the series'
        /// "DisplayName" custom property. Column 1 shows the series color as the cell background,
        /// which is where submit reads it back. Columns 2 and 3 get the label found for the dash
        /// style and the width.
        /// </summary>
        private void loadStyle(){
            foreach(Series se in this.OwnerActor.Owner.WorkChart.Series){
                if (se.ChartArea == this.OwnerActor.Key){
                    int row = this.dataGridViewStyle.Rows.Add(new object[] { se["DisplayName"] });
                    this.dataGridViewStyle[1, row].Style.BackColor = se.Color;
                    // This is a reverse lookup: the first key whose value equals the series
                    // setting is shown. If no key matches, the cell stays empty and submit falls
                    // back to Solid and width 1.
                    if (Chart.ChartBorderDashStyle.ContainsValue(se.BorderDashStyle)){
                        foreach(string label in Chart.ChartBorderDashStyle.Keys){
                            if (Chart.ChartBorderDashStyle[label] == se.BorderDashStyle){
                                this.dataGridViewStyle[2, row].Value = label;
                                break;
                            }                    
                        }
                    }
                    if (Chart.ChartBorderWidthStyle.ContainsValue(se.BorderWidth)){
                        foreach(string label in Chart.ChartBorderWidthStyle.Keys){
                            if (Chart.ChartBorderWidthStyle[label] == se.BorderWidth){
                                this.dataGridViewStyle[3, row].Value = label;
                                break;
                            }                    
                        }
                    }
                    // Only FastLine series get editable dash and width cells. For other types
                    // these cells are read-only, but submit still reads them and passes their
                    // values to SetSeriesProperties.
                    if (se.ChartType == SeriesChartType.FastLine){
                        this.dataGridViewStyle[2, row].ReadOnly = false;
                        this.dataGridViewStyle[3, row].ReadOnly = false;
                    }
                    else{
                        this.dataGridViewStyle[2, row].ReadOnly = true;
                        this.dataGridViewStyle[3, row].ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// The header label uses the type's DisplayNameAttribute, falling back to the type name.
        /// The text box shows its DescriptionAttribute, or is empty. Each field returned for
        /// Chart.ParameterFlags whose type full name passes Chart.AllowType becomes one row: name,
        /// current value, and the field's own description.
        /// </summary>
        private void loadParameter()
        {
            if (this.OwnerActor != null)
            {
                // 取策略說明
                DisplayNameAttribute displayNameAttribute = Attribute.GetCustomAttribute(this.OwnerActor.GetType(), typeof(DisplayNameAttribute), false) as DisplayNameAttribute;
                string name = displayNameAttribute == null ? this.OwnerActor.GetType().ToString() : displayNameAttribute.DisplayName;
                this.labelDescription.Text = name + " 說明:";
                DescriptionAttribute descAttribute = Attribute.GetCustomAttribute(this.OwnerActor.GetType(), typeof(DescriptionAttribute), false) as DescriptionAttribute;
                string desc = descAttribute == null ? string.Empty : descAttribute.Description;
                this.textBoxParameterDescription.Text = desc;

                // 加入所有參數
                foreach (FieldInfo fieldInfo in this.OwnerActor.GetType().GetFields(Chart.ParameterFlags))
                {
                    if (Chart.AllowType(fieldInfo.FieldType.FullName)){
                        descAttribute = Attribute.GetCustomAttribute(fieldInfo, typeof(DescriptionAttribute), false) as DescriptionAttribute;
                        desc = descAttribute == null ? string.Empty : descAttribute.Description;
                        RangeAttribute rangeAttribute = Attribute.GetCustomAttribute(fieldInfo, typeof(RangeAttribute), false) as RangeAttribute;
                        // For example, a range of 5 to 60 gives "(5-60)", so the name cell reads
                        // "fieldname (5-60)" and valueDic records 5 and 60 for that field.
                        string range = rangeAttribute == null ? string.Empty : string.Format("({0}-{1})", rangeAttribute.MinValue, rangeAttribute.MaxValue);
                        if (string.IsNullOrEmpty(range))
                        {
                            this.dataGridViewParameter.Rows.Add(new object[] { fieldInfo.Name, fieldInfo.GetValue(this.OwnerActor), desc });
                        }
                        else
                        {
                            this.dataGridViewParameter.Rows.Add(new object[] { string.Format("{0} {1}", fieldInfo.Name, range), fieldInfo.GetValue(this.OwnerActor), desc });
                            
                            if (!this.valueDic.ContainsKey(fieldInfo.Name))
                            {
                                this.valueDic.Add(fieldInfo.Name, new ValueClass(rangeAttribute.MinValue, rangeAttribute.MaxValue));
                            }
                        }
                        // The Tag keeps the bare field name because the visible text may carry the
                        // range suffix. Submit and validation match rows by this Tag. Rows.Count -
                        // 1 is the row just added, since AllowUserToAddRows is false and there is
                        // no placeholder row.
                        this.dataGridViewParameter[0, this.dataGridViewParameter.Rows.Count - 1].Tag = fieldInfo.Name;
                    }
                }
            }
        }

        /// <summary>
        /// Splits the width 30/20/50 percent. For a 450-pixel grid this gives 135, 90 and 225.
        /// </summary>
        private void initdataGridViewParameter(DataGridView grid)
        {
            grid.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            grid.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            grid.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            grid.Columns[0].Width = Convert.ToInt32(grid.Width * 0.3);
            grid.Columns[1].Width = Convert.ToInt32(grid.Width * 0.2);
            grid.Columns[2].Width = Convert.ToInt32(grid.Width * 0.5);
            grid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Gives each of the four columns 24.8 percent. For a 448-pixel grid each becomes 111,
        /// which totals 444 and stays inside the grid.
        /// </summary>
        private void initdataGridViewStyle(DataGridView grid)
        {
            for (int i = 0; i < grid.Columns.Count; i++){
                grid.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                grid.Columns[i].Width = Convert.ToInt32(grid.Width * 0.248);
            }
        }

        /// <summary>
        /// Cancel_Click
        /// </summary>

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Leaves without touching the actor's fields or the chart series.
            this.Dispose();
        }

        /// <summary>
        /// Submit_Click
        /// </summary>
        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            // Without an actor the dialog simply stays open.
            if (this.OwnerActor == null){
                return;            
            }
            DataGridView gridView = this.dataGridViewParameter;
            FieldInfo[] fieldInfos = this.OwnerActor.GetType().GetFields(Chart.ParameterFlags);
            // Each row is matched to its field through the Tag. Only System.Int32 fields are
            // written. Fields of any other allowed type keep their old value even if their cell
            // was edited. Convert.ToInt32 accepts either the original boxed int or the edited
            // text, which CellValidating has already limited to a valid integer.
            for (int i = 0; i < gridView.Rows.Count; i++)
            {
                foreach (FieldInfo fieldInfo in fieldInfos){
                    if (gridView[0, i].Tag.ToString() == fieldInfo.Name){
                        switch (fieldInfo.FieldType.FullName){
                            case "System.Int32":
                                fieldInfo.SetValue(this.OwnerActor, Convert.ToInt32(gridView[1, i].Value));
                                break;
                        }	
                        break;
                    }
                }
            }

            // The actor's series are removed and Perform is called before any style row is
            // applied. The styles therefore go to whatever series exist under the Key after the
            // rerun.
            this.OwnerActor.Owner.SeriesRemove(this.OwnerActor.Key);
            this.OwnerActor.Perform();
            
            // Width defaults to 1 and dash style to Solid whenever a combo cell is missing or its
            // text is not a known label. EditedFormattedValue is read so that a selection still in
            // edit mode is included. Each row is identified to SetSeriesProperties by the display
            // name in column 0.
            for (int i=0; i < this.dataGridViewStyle.Rows.Count; i++){
                int width = 1;
                DataGridViewComboBoxCell comboBoxCell;
                comboBoxCell = this.dataGridViewStyle[3, i] as DataGridViewComboBoxCell;
                if (comboBoxCell!=null){
                    string label = comboBoxCell.EditedFormattedValue.ToString();
                    if (Chart.ChartBorderWidthStyle.ContainsKey(label)){
                        width = Chart.ChartBorderWidthStyle[label];
                    }
                }
                ChartDashStyle style = ChartDashStyle.Solid;
                comboBoxCell =  this.dataGridViewStyle[2, i] as DataGridViewComboBoxCell;
                if (comboBoxCell!=null){
                    string label = comboBoxCell.EditedFormattedValue.ToString();
                    if (Chart.ChartBorderDashStyle.ContainsKey(label)){
                        style = Chart.ChartBorderDashStyle[label];
                    }
                }
                this.OwnerActor.Owner.SetSeriesProperties(this.OwnerActor.Key, this.dataGridViewStyle[0, i].Value.ToString(), this.dataGridViewStyle[1, i].Style.BackColor, style, width);
            }
            this.Close();
        }

        /// <summary>
        /// ParameterDefaultValue_Click
        /// </summary>
        private void buttonParameterDefaultValue_Click(object sender, EventArgs e)
        { 
            if (this.OwnerActor == null)
            {
                return;
            }        
        }

        private void dataGridViewParameter_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Only the value column is checked. When the row's Tag is null or the field has no
        /// valueDic entry, the sole rule is a non-negative int.
        /// </summary>
        private void dataGridViewParameter_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView gridView = this.dataGridViewParameter;
            bool isMessageShow = false;
            string message = string.Empty;
            if (e != null && gridView.Columns[e.ColumnIndex].Name == "ColumnParameterValue")
            {
                int value;
                string key = gridView[0, e.RowIndex].Tag == null ? string.Empty : gridView[0, e.RowIndex].Tag.ToString();
                ValueClass valueClass = null;
                if (!string.IsNullOrEmpty(key))
                {
                    if (this.valueDic.ContainsKey(key))
                    {
                        valueClass = this.valueDic[key];
                    }
                }
                // The value must be a non-negative int, within the inclusive range (for example
                // 1-100) where valueDic has one for the field; otherwise the edit is cancelled.
                if (!int.TryParse(e.FormattedValue.ToString(), out value) || value < 0 || (valueClass != null && (value < valueClass.MinValue || value > valueClass.MaxValue)))
                {
                    message = "請輸入正確的數值";
                    isMessageShow = true;
                    if (valueClass != null)
                    {
                        // For bounds 1 and 100 the message ends with ":1-100". Setting Cancel
                        // keeps the cell in edit mode until a valid value is entered.
                        message += string.Format(":{0}-{1}", this.valueDic[key].MinValue, this.valueDic[key].MaxValue);
                    }
                }

                if (isMessageShow)
                {
                    e.Cancel = true;
                    MessageBox.Show(message, "提示", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// The color column is read-only, so a click opens a ColorDialog instead of an editor. The
        /// chosen color is stored as the cell's BackColor. Moving the selection to column 0 stops
        /// the selection highlight from hiding the new color.
        /// </summary>
        private void dataGridViewStyle_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridViewStyle.Columns[e.ColumnIndex].Name == "ColumnStyleColor"){
                ColorDialog colorDialog = new ColorDialog();
                colorDialog.ShowHelp = false;
                if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK){
					this.dataGridViewStyle[e.ColumnIndex, e.RowIndex].Style.BackColor = colorDialog.Color;
					this.dataGridViewStyle[0, e.RowIndex].Selected = true;
				}
                colorDialog.Dispose();
            }
        }

        /// <summary>
        /// Sending F4 drops down the combo list as soon as a dash or width cell is entered. This
        /// works with EditOnEnter, which has already opened the editing control.
        /// </summary>
        private void dataGridViewStyle_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridViewStyle.Columns[e.ColumnIndex].Name == "ColumnStyle" || this.dataGridViewStyle.Columns[e.ColumnIndex].Name == "ColumnStyleWidth"){
                SendKeys.Send("{F4}");
            }
        }

        #endregion

        /// <summary>
        /// Holds the inclusive bounds taken from a field's RangeAttribute, used by CellValidating.
        /// </summary>
        private class ValueClass
        {
            public int MinValue;

            public int MaxValue;

            public ValueClass(int min, int max)
            {
                this.MinValue = min;
                this.MaxValue = max;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Release all resources.
        /// 
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also releases imageList, which was created inside that
            // container.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Call necessary methods for Windows Form Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartParameterDialog));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageParameter = new System.Windows.Forms.TabPage();
            this.textBoxParameterDescription = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelParameterName = new System.Windows.Forms.Label();
            this.buttonParameterDefaultValue = new System.Windows.Forms.Button();
            this.dataGridViewParameter = new System.Windows.Forms.DataGridView();
            this.ColumnParameterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnParameterValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnParameterDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageStyle = new System.Windows.Forms.TabPage();
            this.labelStyle = new System.Windows.Forms.Label();
            this.buttonStyleDefaultValue = new System.Windows.Forms.Button();
            this.dataGridViewStyle = new System.Windows.Forms.DataGridView();
            this.ColumnStyleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStyleColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStyle = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnStyleWidth = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSubmit = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tabControl.SuspendLayout();
            this.tabPageParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParameter)).BeginInit();
            this.tabPageStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStyle)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageParameter);
            this.tabControl.Controls.Add(this.tabPageStyle);
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(467, 628);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageParameter
            // 
            this.tabPageParameter.Controls.Add(this.textBoxParameterDescription);
            this.tabPageParameter.Controls.Add(this.labelDescription);
            this.tabPageParameter.Controls.Add(this.labelParameterName);
            this.tabPageParameter.Controls.Add(this.buttonParameterDefaultValue);
            this.tabPageParameter.Controls.Add(this.dataGridViewParameter);
            this.tabPageParameter.Location = new System.Drawing.Point(4, 21);
            this.tabPageParameter.Name = "tabPageParameter";
            this.tabPageParameter.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageParameter.Size = new System.Drawing.Size(459, 603);
            this.tabPageParameter.TabIndex = 0;
            this.tabPageParameter.Text = "參數";
            this.tabPageParameter.UseVisualStyleBackColor = true;
            // 
            // textBoxParameterDescription
            // 
            this.textBoxParameterDescription.BackColor = System.Drawing.Color.White;
            this.textBoxParameterDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxParameterDescription.Location = new System.Drawing.Point(5, 31);
            this.textBoxParameterDescription.Multiline = true;
            this.textBoxParameterDescription.Name = "textBoxParameterDescription";
            this.textBoxParameterDescription.ReadOnly = true;
            this.textBoxParameterDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxParameterDescription.Size = new System.Drawing.Size(449, 220);
            this.textBoxParameterDescription.TabIndex = 15;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(6, 16);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(32, 12);
            this.labelDescription.TabIndex = 14;
            this.labelDescription.Text = "說明:";
            // 
            // labelParameterName
            // 
            this.labelParameterName.AutoSize = true;
            this.labelParameterName.Location = new System.Drawing.Point(6, 267);
            this.labelParameterName.Name = "labelParameterName";
            this.labelParameterName.Size = new System.Drawing.Size(32, 12);
            this.labelParameterName.TabIndex = 10;
            this.labelParameterName.Text = "參數:";
            // 
            // buttonParameterDefaultValue
            // 
            this.buttonParameterDefaultValue.Location = new System.Drawing.Point(5, 574);
            this.buttonParameterDefaultValue.Name = "buttonParameterDefaultValue";
            this.buttonParameterDefaultValue.Size = new System.Drawing.Size(76, 23);
            this.buttonParameterDefaultValue.TabIndex = 9;
            this.buttonParameterDefaultValue.Text = "套用預設值";
            this.buttonParameterDefaultValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonParameterDefaultValue.UseVisualStyleBackColor = true;
            this.buttonParameterDefaultValue.Click += new System.EventHandler(this.buttonParameterDefaultValue_Click);
            // 
            // dataGridViewParameter
            // 
            this.dataGridViewParameter.AllowUserToAddRows = false;
            this.dataGridViewParameter.AllowUserToDeleteRows = false;
            this.dataGridViewParameter.AllowUserToResizeColumns = false;
            this.dataGridViewParameter.AllowUserToResizeRows = false;
            this.dataGridViewParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewParameter.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewParameter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewParameter.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewParameter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParameter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnParameterName,
            this.ColumnParameterValue,
            this.ColumnParameterDescription});
            this.dataGridViewParameter.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewParameter.Location = new System.Drawing.Point(5, 292);
            this.dataGridViewParameter.MultiSelect = false;
            this.dataGridViewParameter.Name = "dataGridViewParameter";
            this.dataGridViewParameter.RowHeadersVisible = false;
            this.dataGridViewParameter.RowTemplate.Height = 24;
            this.dataGridViewParameter.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridViewParameter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewParameter.Size = new System.Drawing.Size(450, 276);
            this.dataGridViewParameter.TabIndex = 8;
            this.dataGridViewParameter.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParameter_CellEndEdit);
            this.dataGridViewParameter.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewParameter_CellValidating);
            // 
            // ColumnParameterName
            // 
            this.ColumnParameterName.HeaderText = "名稱";
            this.ColumnParameterName.Name = "ColumnParameterName";
            this.ColumnParameterName.ReadOnly = true;
            this.ColumnParameterName.Width = 145;
            // 
            // ColumnParameterValue
            // 
            this.ColumnParameterValue.HeaderText = "數值";
            this.ColumnParameterValue.Name = "ColumnParameterValue";
            this.ColumnParameterValue.Width = 140;
            // 
            // ColumnParameterDescription
            // 
            this.ColumnParameterDescription.HeaderText = "說明";
            this.ColumnParameterDescription.Name = "ColumnParameterDescription";
            this.ColumnParameterDescription.ReadOnly = true;
            // 
            // tabPageStyle
            // 
            this.tabPageStyle.Controls.Add(this.labelStyle);
            this.tabPageStyle.Controls.Add(this.buttonStyleDefaultValue);
            this.tabPageStyle.Controls.Add(this.dataGridViewStyle);
            this.tabPageStyle.Location = new System.Drawing.Point(4, 21);
            this.tabPageStyle.Name = "tabPageStyle";
            this.tabPageStyle.Size = new System.Drawing.Size(459, 603);
            this.tabPageStyle.TabIndex = 1;
            this.tabPageStyle.Text = "樣式";
            this.tabPageStyle.UseVisualStyleBackColor = true;
            // 
            // labelStyle
            // 
            this.labelStyle.AutoSize = true;
            this.labelStyle.Location = new System.Drawing.Point(6, 13);
            this.labelStyle.Name = "labelStyle";
            this.labelStyle.Size = new System.Drawing.Size(32, 12);
            this.labelStyle.TabIndex = 15;
            this.labelStyle.Text = "樣式:";
            // 
            // buttonStyleDefaultValue
            // 
            this.buttonStyleDefaultValue.Location = new System.Drawing.Point(5, 574);
            this.buttonStyleDefaultValue.Name = "buttonStyleDefaultValue";
            this.buttonStyleDefaultValue.Size = new System.Drawing.Size(76, 23);
            this.buttonStyleDefaultValue.TabIndex = 10;
            this.buttonStyleDefaultValue.Text = "套用預設值";
            this.buttonStyleDefaultValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonStyleDefaultValue.UseVisualStyleBackColor = true;
            // 
            // dataGridViewStyle
            // 
            this.dataGridViewStyle.AllowUserToAddRows = false;
            this.dataGridViewStyle.AllowUserToDeleteRows = false;
            this.dataGridViewStyle.AllowUserToResizeColumns = false;
            this.dataGridViewStyle.AllowUserToResizeRows = false;
            this.dataGridViewStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewStyle.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewStyle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewStyle.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStyle.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewStyle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStyle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnStyleName,
            this.ColumnStyleColor,
            this.ColumnStyle,
            this.ColumnStyleWidth});
            this.dataGridViewStyle.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewStyle.Location = new System.Drawing.Point(5, 33);
            this.dataGridViewStyle.MultiSelect = false;
            this.dataGridViewStyle.Name = "dataGridViewStyle";
            this.dataGridViewStyle.RowHeadersVisible = false;
            this.dataGridViewStyle.RowTemplate.Height = 24;
            this.dataGridViewStyle.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridViewStyle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewStyle.Size = new System.Drawing.Size(448, 535);
            this.dataGridViewStyle.TabIndex = 9;
            this.dataGridViewStyle.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStyle_CellClick);
            this.dataGridViewStyle.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStyle_CellEnter);
            // 
            // ColumnStyleName
            // 
            this.ColumnStyleName.HeaderText = "繪圖";
            this.ColumnStyleName.Name = "ColumnStyleName";
            this.ColumnStyleName.ReadOnly = true;
            this.ColumnStyleName.Width = 110;
            // 
            // ColumnStyleColor
            // 
            this.ColumnStyleColor.HeaderText = "色彩";
            this.ColumnStyleColor.Name = "ColumnStyleColor";
            this.ColumnStyleColor.ReadOnly = true;
            this.ColumnStyleColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnStyleColor.Width = 110;
            // 
            // ColumnStyle
            // 
            this.ColumnStyle.HeaderText = "樣式";
            this.ColumnStyle.Name = "ColumnStyle";
            this.ColumnStyle.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnStyle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnStyle.Width = 110;
            // 
            // ColumnStyleWidth
            // 
            this.ColumnStyleWidth.HeaderText = "寬度";
            this.ColumnStyleWidth.Name = "ColumnStyleWidth";
            this.ColumnStyleWidth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnStyleWidth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnStyleWidth.Width = 110;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(387, 637);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(76, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.Location = new System.Drawing.Point(305, 637);
            this.buttonSubmit.Name = "buttonSubmit";
            this.buttonSubmit.Size = new System.Drawing.Size(76, 23);
            this.buttonSubmit.TabIndex = 7;
            this.buttonSubmit.Text = "確定";
            this.buttonSubmit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonSubmit.UseVisualStyleBackColor = true;
            this.buttonSubmit.Click += new System.EventHandler(this.buttonSubmit_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "ttt");
            // 
            // ChartParameterDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(475, 668);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSubmit);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChartParameterDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.Load += new System.EventHandler(this.ChartParameterDialog_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageParameter.ResumeLayout(false);
            this.tabPageParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParameter)).EndInit();
            this.tabPageStyle.ResumeLayout(false);
            this.tabPageStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStyle)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
