/*
 * Builds the hedging form with an order bar on top, a beta analysis panel on the left, and a beta
 * hedge panel above a report page on the right. The hedge panel receives this form when it is
 * constructed. The getters expose the analysis panel and the order bar to other code.
 */
using System;

using YES.Modules.FASTWIN.Controls;
using System.ComponentModel;
using YES.Data;

using YES.Modules.YESWIN.YF;
using YES.Modules.FASTWIN.UserControls;

namespace YES.Modules.FASTWIN
{
    public class FormHedge : BaseForm
    {
        public FormHedge()
        {
            this.InitializeComponent();
            // Usage is counted once for each form created, after its controls are built.
            Quartet.Cores.Helper.RemoteService.CountUsage();

        }

        private void betaAnalysis_Load(object sender, EventArgs e)
        {

        }

        public BetaAnalysis GetBetaAnalysisControl()
        {
            return betaAnalysisControl;
        }

       
        public Bar GetOrderBar()
        {
            return orderBar;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.orderBar = new Bar();
            this.reportPage = new ReportPage();
            this.betaAnalysisControl = new BetaAnalysis();
            this.betaHedgeControl = new BetaHedge(this);
            SuspendLayout();
            // 
            // orderBar
            // 
            this.orderBar.BackColor = System.Drawing.SystemColors.ControlDark;
            this.orderBar.Current = null;
            this.orderBar.Font = new System.Drawing.Font("新細明體", 9F);
            this.orderBar.Location = new System.Drawing.Point(0, 1);
            this.orderBar.Margin = new System.Windows.Forms.Padding(0);
            this.orderBar.Name = "orderBar";
            this.orderBar.Size = new System.Drawing.Size(989, 72);
            this.orderBar.TabIndex = 5;
            // 
            // reportPage
            // 
            this.reportPage.BackColor = System.Drawing.SystemColors.ControlDark;
            this.reportPage.Current = null;
            this.reportPage.Font = new System.Drawing.Font("新細明體", 9F);
            this.reportPage.Location = new System.Drawing.Point(511, 342);
            this.reportPage.Margin = new System.Windows.Forms.Padding(0);
            this.reportPage.Name = "reportPage";
            this.reportPage.Size = new System.Drawing.Size(478, 242);
            this.reportPage.TabIndex = 6;
            // 
            // betaAnalysisControl
            // 
            this.betaAnalysisControl.BackColor = System.Drawing.Color.White;
            this.betaAnalysisControl.Current = null;
            this.betaAnalysisControl.Font = new System.Drawing.Font("新細明體", 9F);
            this.betaAnalysisControl.Location = new System.Drawing.Point(0, 73);
            this.betaAnalysisControl.Margin = new System.Windows.Forms.Padding(0);
            this.betaAnalysisControl.Name = "betaAnalysisControl";
            this.betaAnalysisControl.Size = new System.Drawing.Size(511, 511);
            this.betaAnalysisControl.TabIndex = 3;
            // 
            // betaHedgeControl
            // 
            this.betaHedgeControl.BackColor = System.Drawing.Color.White;
            this.betaHedgeControl.Current = null;
            this.betaHedgeControl.Font = new System.Drawing.Font("新細明體", 9F);
            this.betaHedgeControl.Location = new System.Drawing.Point(511, 73);
            this.betaHedgeControl.Margin = new System.Windows.Forms.Padding(0);
            this.betaHedgeControl.Name = "betaHedgeControl";
            this.betaHedgeControl.Size = new System.Drawing.Size(478, 268);
            this.betaHedgeControl.TabIndex = 4;
            // 
            // FormHedge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(990, 582);
            this.Controls.Add(betaAnalysisControl);
            this.Controls.Add(betaHedgeControl);
            this.Controls.Add(orderBar);
            this.Controls.Add(reportPage);
            this.Name = "FormHedge";
            this.Text = "避險策略";
            ResumeLayout(false);

        }

        #endregion

        private IContainer components;
        private BetaAnalysis betaAnalysisControl;
        private BetaHedge betaHedgeControl;
        private Bar orderBar;
        private ReportPage reportPage;
    }
    public static class StrategiesFunc
    {
        /// <summary>
        /// True only for items in the futures or foreign market.
        /// </summary>
        public static bool IsLegalMarket(SECItem item)
        {
            return item.Market == MarketType.Futures ||
                   item.Market == MarketType.Foreign;
        }
      
    }
}
