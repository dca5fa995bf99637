/*
 * Hosts five trading panels in one window and lays them out in InitializeComponent. BetaArbitrage
 * and ArbitrageIndexDisplay receive the form itself. The three getters let other forms, such as
 * FormArbitragePreOrder, reach the beta analysis, beta arbitrage and arbitrage display controls.
 */
using System;
using YES.Modules.YESWIN.YF;
using YES.Modules.FASTWIN.Controls;

namespace YES.Modules.FASTWIN
{
    public class FormArbitrage : YES.Modules.YESWIN.YF.BaseForm
    {
        private System.ComponentModel.IContainer components;
        private BetaAnalysis betaAnalysisControl;
        private ArbitrageDisplay arbitrageDisplayControl;
        private BetaArbitrage betaArbitrageControl;
        private ArbitrageIndexDisplay arbitrageIndexDisplayControl;
        private ReportPage reportPage;

        public FormArbitrage()
        {
            InitializeComponent();
            // reportPage is created inside InitializeComponent, so this call must come after it or
            // it dereferences null.
            reportPage.UpdateAccount(false);
        }

        private void betaAnalysis_Load(object sender, EventArgs e)
        {
        }

        public BetaAnalysis GetBetaAnalysisControl()
        {
            return this.betaAnalysisControl;
        }

        public BetaArbitrage GetBetaArbitrageControl()
        {
            return this.betaArbitrageControl;
        }

        public ArbitrageDisplay GetArbitrageDisplay()
        {
            return this.arbitrageDisplayControl;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.betaAnalysisControl = new BetaAnalysis();
            this.arbitrageDisplayControl = new ArbitrageDisplay();
            this.betaArbitrageControl = new BetaArbitrage(this);
            this.arbitrageIndexDisplayControl = new ArbitrageIndexDisplay(this);
            this.reportPage = new YESWIN.YF.ReportPage();
            this.SuspendLayout();
            // 
            // betaAnalysisControl
            // 
            this.betaAnalysisControl.BackColor = System.Drawing.Color.White;
            this.betaAnalysisControl.Current = null;
            this.betaAnalysisControl.Font = new System.Drawing.Font("新細明體", 9F);
            this.betaAnalysisControl.Location = new System.Drawing.Point(0, 147);
            this.betaAnalysisControl.Margin = new System.Windows.Forms.Padding(0);
            this.betaAnalysisControl.ModuleType = BetaAnalysis.UsingModuleType.Arbitage;
            this.betaAnalysisControl.Name = "betaAnalysisControl";
            this.betaAnalysisControl.Size = new System.Drawing.Size(511, 432);
            this.betaAnalysisControl.TabIndex = 3;
            // 
            // arbitrageDisplayControl
            // 
            this.arbitrageDisplayControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.arbitrageDisplayControl.Current = null;
            this.arbitrageDisplayControl.Font = new System.Drawing.Font("新細明體", 9F);
            this.arbitrageDisplayControl.Location = new System.Drawing.Point(0, 25);
            this.arbitrageDisplayControl.Name = "arbitrageDisplayControl";
            this.arbitrageDisplayControl.Size = new System.Drawing.Size(511, 121);
            this.arbitrageDisplayControl.TabIndex = 4;
            // 
            // betaArbitrageControl
            // 
            this.betaArbitrageControl.ArbitrageType = BetaArbitrage.ArbitrageTypes.LongFuturesShortSecurities;
            this.betaArbitrageControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.betaArbitrageControl.Current = null;
            this.betaArbitrageControl.Font = new System.Drawing.Font("新細明體", 9F);
            this.betaArbitrageControl.Location = new System.Drawing.Point(512, 26);
            this.betaArbitrageControl.Name = "betaArbitrageControl";
            this.betaArbitrageControl.Size = new System.Drawing.Size(433, 274);
            this.betaArbitrageControl.TabIndex = 5;
            // 
            // arbitrageIndexDisplayControl
            // 
            this.arbitrageIndexDisplayControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.arbitrageIndexDisplayControl.Current = null;
            this.arbitrageIndexDisplayControl.Font = new System.Drawing.Font("新細明體", 9F);
            this.arbitrageIndexDisplayControl.Location = new System.Drawing.Point(0, 0);
            this.arbitrageIndexDisplayControl.Name = "arbitrageIndexDisplayControl";
            this.arbitrageIndexDisplayControl.Size = new System.Drawing.Size(945, 25);
            this.arbitrageIndexDisplayControl.TabIndex = 6;
            // 
            // reportPage
            // 
            this.reportPage.BackColor = System.Drawing.SystemColors.ControlDark;
            this.reportPage.Current = null;
            this.reportPage.Font = new System.Drawing.Font("新細明體", 9F);
            this.reportPage.Location = new System.Drawing.Point(512, 301);
            this.reportPage.Margin = new System.Windows.Forms.Padding(0);
            this.reportPage.Name = "reportPage";
            this.reportPage.Size = new System.Drawing.Size(431, 277);
            this.reportPage.TabIndex = 7;
            // 
            // FormArbitrage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(945, 582);
            this.Controls.Add(this.betaAnalysisControl);
            this.Controls.Add(this.arbitrageDisplayControl);
            this.Controls.Add(this.betaArbitrageControl);
            this.Controls.Add(this.arbitrageIndexDisplayControl);
            this.Controls.Add(this.reportPage);
            this.Name = "FormArbitrage";
            this.Text = "套利策略";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
