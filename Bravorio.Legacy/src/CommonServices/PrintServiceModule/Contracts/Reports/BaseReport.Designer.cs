namespace Bravorio.Legacy.CommonServices.PrintServiceModule.Contracts.Reports
{
    partial class BaseReport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseReport)); 
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.mXrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.mXrLineHeader = new DevExpress.XtraReports.UI.XRLine();
            this.mXrLabelTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.mXrLabelDateTime = new DevExpress.XtraReports.UI.XRLabel();
            this.mXrPictureBoxFooterLeft = new DevExpress.XtraReports.UI.XRPictureBox();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.mXrPictureBoxBravorioLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 0F;
            this.Detail.LockedInUserDesigner = true;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.HeightF = 0F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // mXrPageInfo
            // 
            this.mXrPageInfo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.mXrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(250.96F, 31.87F);
            this.mXrPageInfo.Name = "mXrPageInfo";
            this.mXrPageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.mXrPageInfo.SizeF = new System.Drawing.SizeF(124F, 23F);
            this.mXrPageInfo.StylePriority.UseFont = false;
            this.mXrPageInfo.StylePriority.UseTextAlignment = false;
            this.mXrPageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // ReportHeader
            // 
            this.ReportHeader.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.ReportHeader.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.mXrLineHeader,
            this.mXrLabelTitle,
            this.mXrLabelDateTime});
            this.ReportHeader.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ReportHeader.HeightF = 90F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ReportHeader.StylePriority.UseBorders = false;
            this.ReportHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.ReportHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ReportHeader_BeforePrint);
            // 
            // mXrLineHeader
            // 
            this.mXrLineHeader.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.mXrLineHeader.BorderWidth = 0F;
            this.mXrLineHeader.LineWidth = 2;
            this.mXrLineHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 56.25F);
            this.mXrLineHeader.Name = "mXrLineHeader";
            this.mXrLineHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.mXrLineHeader.SizeF = new System.Drawing.SizeF(625F, 17F);
            this.mXrLineHeader.StylePriority.UseBorders = false;
            this.mXrLineHeader.StylePriority.UseBorderWidth = false;
            // 
            // mXrLabelTitle
            // 
            this.mXrLabelTitle.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mXrLabelTitle.LocationFloat = new DevExpress.Utils.PointFloat(102F, 0F);
            this.mXrLabelTitle.Multiline = true;
            this.mXrLabelTitle.Name = "mXrLabelTitle";
            this.mXrLabelTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.mXrLabelTitle.SizeF = new System.Drawing.SizeF(414.92F, 31.25F);
            this.mXrLabelTitle.StylePriority.UseFont = false;
            this.mXrLabelTitle.StylePriority.UseTextAlignment = false;
            this.mXrLabelTitle.Text = "Title";
            this.mXrLabelTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // mXrLabelDateTime
            // 
            this.mXrLabelDateTime.Font = new System.Drawing.Font("Arial", 9.75F);
            this.mXrLabelDateTime.LocationFloat = new DevExpress.Utils.PointFloat(373.96F, 31.25F);
            this.mXrLabelDateTime.Name = "mXrLabelDateTime";
            this.mXrLabelDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.mXrLabelDateTime.SizeF = new System.Drawing.SizeF(251.04F, 25F);
            this.mXrLabelDateTime.StylePriority.UseFont = false;
            this.mXrLabelDateTime.Text = "mXrLabelDateTime";
            this.mXrLabelDateTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // mXrPictureBoxFooterLeft
            // 
            this.mXrPictureBoxFooterLeft.Image = ((System.Drawing.Image)(resources.GetObject("mXrPictureBoxFooterLeft.Image")));
            this.mXrPictureBoxFooterLeft.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.mXrPictureBoxFooterLeft.Name = "mXrPictureBoxFooterLeft";
            this.mXrPictureBoxFooterLeft.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.mXrPictureBoxFooterLeft.SizeF = new System.Drawing.SizeF(74.00001F, 54.87001F);
            this.mXrPictureBoxFooterLeft.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // ReportFooter
            // 
            this.ReportFooter.HeightF = 21F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 79F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // mXrPictureBoxBravorioLogo
            // 
            this.mXrPictureBoxBravorioLogo.Image = ((System.Drawing.Image)(resources.GetObject("mXrPictureBoxBravorioLogo.Image")));
            this.mXrPictureBoxBravorioLogo.LocationFloat = new DevExpress.Utils.PointFloat(508.1683F, 0F);
            this.mXrPictureBoxBravorioLogo.LockedInUserDesigner = true;
            this.mXrPictureBoxBravorioLogo.Name = "mXrPictureBoxBravorioLogo";
            this.mXrPictureBoxBravorioLogo.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.mXrPictureBoxBravorioLogo.SizeF = new System.Drawing.SizeF(118.8317F, 54.99999F);
            this.mXrPictureBoxBravorioLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.mXrPageInfo,
            this.mXrPictureBoxBravorioLogo,
            this.mXrPictureBoxFooterLeft});
            this.PageFooter.HeightF = 56.25F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.PageFooter.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.PageFooter_BeforePrint);
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 98F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BaseReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.ReportHeader,
            this.BottomMargin,
            this.PageFooter,
            this.TopMargin});
            this.ExportOptions.PrintPreview.ShowOptionsBeforeExport = false;
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margins = new System.Drawing.Printing.Margins(100, 100, 98, 79);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.Version = "13.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRPageInfo mXrPageInfo;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.XRLabel mXrLabelDateTime;
        private DevExpress.XtraReports.UI.XRPictureBox mXrPictureBoxBravorioLogo;
        protected DevExpress.XtraReports.UI.XRPictureBox mXrPictureBoxFooterLeft;
        protected DevExpress.XtraReports.UI.XRLabel mXrLabelTitle;
        private DevExpress.XtraReports.UI.XRLine mXrLineHeader;
        public DevExpress.XtraReports.UI.PageFooterBand PageFooter;
    }
}
