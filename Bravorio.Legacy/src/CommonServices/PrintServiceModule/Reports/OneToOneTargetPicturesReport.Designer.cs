using DevExpress.XtraReports.UI;

namespace Bravorio.Legacy.CommonServices.PrintServiceModule.Reports
{
    partial class OneToOneTargetPicturesReport
    {
        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private PageFooterBand PageFooter;
        private XRPictureBox xrPictureBoxSponsors;
        private XRPictureBox xrPictureBoxBravorio;
        private XRPageInfo xrPageInfo1;
        private XRLabel mXrLabelName;
        private XRPictureBox xrPictureBoxIssf;
        private XRLabel mXrLabelShootEvent;
        private XRLabel mXrLabelChampionships;
        private XRPictureBox xrPictureBoxOrganisator;
        private XRLine xrLine1;
        private XRLabel xrLabelVersionDate;
        private XRPictureBox mXrPictureBoxTarget;
        private XRLabel mXrLabelScore;
        private FormattingRule formattingRule1;
        private XRLine mXrLineHorizontalScale;
        private XRLine mXrLineVerticalScale;
        private XRLabel mXrLabelScale;
        private PageHeaderBand PageHeader;
        private XRLabel mXrLabelPaperFeed;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneToOneTargetPicturesReport));
            this.Detail = new DetailBand();
            this.mXrLabelPaperFeed = new XRLabel();
            this.mXrLabelScale = new XRLabel();
            this.mXrLineVerticalScale = new XRLine();
            this.mXrLineHorizontalScale = new XRLine();
            this.mXrPictureBoxTarget = new XRPictureBox();
            this.mXrLabelScore = new XRLabel();
            this.mXrLabelName = new XRLabel();
            this.xrPictureBoxIssf = new XRPictureBox();
            this.mXrLabelShootEvent = new XRLabel();
            this.mXrLabelChampionships = new XRLabel();
            this.xrPictureBoxOrganisator = new XRPictureBox();
            this.xrPictureBoxBravorio = new XRPictureBox();
            this.PageFooter = new PageFooterBand();
            this.xrLabelVersionDate = new XRLabel();
            this.xrLine1 = new XRLine();
            this.xrPageInfo1 = new XRPageInfo();
            this.xrPictureBoxSponsors = new XRPictureBox();
            this.formattingRule1 = new FormattingRule();
            this.PageHeader = new PageHeaderBand();
            this.topMarginBand1 = new TopMarginBand();
            this.bottomMarginBand1 = new BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.mXrLabelPaperFeed,
            this.mXrLabelScale,
            this.mXrLineVerticalScale,
            this.mXrLineHorizontalScale,
            this.mXrPictureBoxTarget});
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 1074F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.PageBreak = PageBreak.BeforeBandExceptFirstEntry;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
            // 
            // mXrLabelPaperFeed
            // 
            this.mXrLabelPaperFeed.Dpi = 254F;
            this.mXrLabelPaperFeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mXrLabelPaperFeed.LocationFloat = new DevExpress.Utils.PointFloat(21F, 85F);
            this.mXrLabelPaperFeed.Name = "mXrLabelPaperFeed";
            this.mXrLabelPaperFeed.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.mXrLabelPaperFeed.SizeF = new System.Drawing.SizeF(381F, 64F);
            this.mXrLabelPaperFeed.StylePriority.UseFont = false;
            this.mXrLabelPaperFeed.Text = "Paperfeed = 10mm";
            // 
            // mXrLabelScale
            // 
            this.mXrLabelScale.Dpi = 254F;
            this.mXrLabelScale.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mXrLabelScale.LocationFloat = new DevExpress.Utils.PointFloat(21F, 21F);
            this.mXrLabelScale.Name = "mXrLabelScale";
            this.mXrLabelScale.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.mXrLabelScale.SizeF = new System.Drawing.SizeF(106F, 64F);
            this.mXrLabelScale.StylePriority.UseFont = false;
            this.mXrLabelScale.Text = "10cm";
            // 
            // mXrLineVerticalScale
            // 
            this.mXrLineVerticalScale.Dpi = 254F;
            this.mXrLineVerticalScale.LineDirection = LineDirection.Vertical;
            this.mXrLineVerticalScale.LineWidth = 4;
            this.mXrLineVerticalScale.LocationFloat = new DevExpress.Utils.PointFloat(0F, 21F);
            this.mXrLineVerticalScale.Name = "mXrLineVerticalScale";
            this.mXrLineVerticalScale.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.mXrLineVerticalScale.SizeF = new System.Drawing.SizeF(20F, 1000F);
            // 
            // mXrLineHorizontalScale
            // 
            this.mXrLineHorizontalScale.Dpi = 254F;
            this.mXrLineHorizontalScale.LineWidth = 4;
            this.mXrLineHorizontalScale.LocationFloat = new DevExpress.Utils.PointFloat(21F, 0F);
            this.mXrLineHorizontalScale.Name = "mXrLineHorizontalScale";
            this.mXrLineHorizontalScale.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.mXrLineHorizontalScale.SizeF = new System.Drawing.SizeF(1000F, 20F);
            // 
            // mXrPictureBoxTarget
            // 
            this.mXrPictureBoxTarget.Dpi = 254F;
            this.mXrPictureBoxTarget.LocationFloat = new DevExpress.Utils.PointFloat(169F, 42F);
            this.mXrPictureBoxTarget.Name = "mXrPictureBoxTarget";
            this.mXrPictureBoxTarget.SizeF = new System.Drawing.SizeF(846F, 208F);
            this.mXrPictureBoxTarget.Sizing = DevExpress.XtraPrinting.ImageSizeMode.CenterImage;
            // 
            // mXrLabelScore
            // 
            this.mXrLabelScore.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.mXrLabelScore.CanGrow = false;
            this.mXrLabelScore.Dpi = 254F;
            this.mXrLabelScore.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mXrLabelScore.LocationFloat = new DevExpress.Utils.PointFloat(318F, 254F);
            this.mXrLabelScore.Name = "mXrLabelScore";
            this.mXrLabelScore.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.mXrLabelScore.SizeF = new System.Drawing.SizeF(1121F, 42.99997F);
            this.mXrLabelScore.Text = "Score";
            this.mXrLabelScore.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // mXrLabelName
            // 
            this.mXrLabelName.CanGrow = false;
            this.mXrLabelName.Dpi = 254F;
            this.mXrLabelName.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mXrLabelName.LocationFloat = new DevExpress.Utils.PointFloat(318F, 169F);
            this.mXrLabelName.Multiline = true;
            this.mXrLabelName.Name = "mXrLabelName";
            this.mXrLabelName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.mXrLabelName.SizeF = new System.Drawing.SizeF(1121F, 84.00005F);
            this.mXrLabelName.Text = "DOE, John";
            this.mXrLabelName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrPictureBoxIssf
            // 
            this.xrPictureBoxIssf.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPictureBoxIssf.Dpi = 254F;
            this.xrPictureBoxIssf.LocationFloat = new DevExpress.Utils.PointFloat(1439F, 0F);
            this.xrPictureBoxIssf.Name = "xrPictureBoxIssf";
            this.xrPictureBoxIssf.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrPictureBoxIssf.SizeF = new System.Drawing.SizeF(297F, 338F);
            this.xrPictureBoxIssf.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // mXrLabelShootEvent
            // 
            this.mXrLabelShootEvent.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.mXrLabelShootEvent.CanGrow = false;
            this.mXrLabelShootEvent.Dpi = 254F;
            this.mXrLabelShootEvent.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mXrLabelShootEvent.LocationFloat = new DevExpress.Utils.PointFloat(318F, 84.99998F);
            this.mXrLabelShootEvent.Name = "mXrLabelShootEvent";
            this.mXrLabelShootEvent.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.mXrLabelShootEvent.SizeF = new System.Drawing.SizeF(1121F, 84.00004F);
            this.mXrLabelShootEvent.Text = "ShootEvent";
            this.mXrLabelShootEvent.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // mXrLabelChampionships
            // 
            this.mXrLabelChampionships.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.mXrLabelChampionships.CanGrow = false;
            this.mXrLabelChampionships.Dpi = 254F;
            this.mXrLabelChampionships.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mXrLabelChampionships.LocationFloat = new DevExpress.Utils.PointFloat(318F, 0F);
            this.mXrLabelChampionships.Name = "mXrLabelChampionships";
            this.mXrLabelChampionships.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.mXrLabelChampionships.SizeF = new System.Drawing.SizeF(1121F, 84F);
            this.mXrLabelChampionships.Text = "Championships";
            this.mXrLabelChampionships.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPictureBoxOrganisator
            // 
            this.xrPictureBoxOrganisator.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPictureBoxOrganisator.Dpi = 254F;
            this.xrPictureBoxOrganisator.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPictureBoxOrganisator.Name = "xrPictureBoxOrganisator";
            this.xrPictureBoxOrganisator.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrPictureBoxOrganisator.SizeF = new System.Drawing.SizeF(318F, 338F);
            this.xrPictureBoxOrganisator.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrPictureBoxBravorio
            // 
            this.xrPictureBoxBravorio.BorderColor = System.Drawing.Color.Transparent;
            this.xrPictureBoxBravorio.Dpi = 254F;
            this.xrPictureBoxBravorio.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBoxBravorio.Image")));
            this.xrPictureBoxBravorio.LocationFloat = new DevExpress.Utils.PointFloat(1288.96F, 82F);
            this.xrPictureBoxBravorio.Name = "xrPictureBoxBravorio";
            this.xrPictureBoxBravorio.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrPictureBoxBravorio.SizeF = new System.Drawing.SizeF(447.04F, 210.82F);
            this.xrPictureBoxBravorio.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] {
            this.xrLabelVersionDate,
            this.xrLine1,
            this.xrPageInfo1,
            this.xrPictureBoxBravorio,
            this.xrPictureBoxSponsors});
            this.PageFooter.Dpi = 254F;
            this.PageFooter.HeightF = 292.82F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelVersionDate
            // 
            this.xrLabelVersionDate.Dpi = 254F;
            this.xrLabelVersionDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelVersionDate.LocationFloat = new DevExpress.Utils.PointFloat(1186F, 0F);
            this.xrLabelVersionDate.Name = "xrLabelVersionDate";
            this.xrLabelVersionDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelVersionDate.SizeF = new System.Drawing.SizeF(549F, 41F);
            this.xrLabelVersionDate.Text = "xrLabelVersion";
            this.xrLabelVersionDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLine1
            // 
            this.xrLine1.Dpi = 254F;
            this.xrLine1.LineWidth = 3;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 43F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrLine1.SizeF = new System.Drawing.SizeF(1735F, 23F);
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Dpi = 254F;
            this.xrPageInfo1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(254F, 41F);
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrPictureBoxSponsors
            // 
            this.xrPictureBoxSponsors.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPictureBoxSponsors.Dpi = 254F;
            this.xrPictureBoxSponsors.LocationFloat = new DevExpress.Utils.PointFloat(21F, 82F);
            this.xrPictureBoxSponsors.Name = "xrPictureBoxSponsors";
            this.xrPictureBoxSponsors.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrPictureBoxSponsors.SizeF = new System.Drawing.SizeF(1249.68F, 210.82F);
            this.xrPictureBoxSponsors.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // formattingRule1
            // 
            this.formattingRule1.Name = "formattingRule1";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] {
            this.mXrLabelScore,
            this.mXrLabelName,
            this.xrPictureBoxIssf,
            this.mXrLabelShootEvent,
            this.mXrLabelChampionships,
            this.xrPictureBoxOrganisator});
            this.PageHeader.Dpi = 254F;
            this.PageHeader.HeightF = 338F;
            this.PageHeader.Name = "PageHeader";
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.Dpi = 254F;
            this.topMarginBand1.HeightF = 195.3542F;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.Dpi = 254F;
            this.bottomMarginBand1.HeightF = 163F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // OneToOneTargetPicturesReport
            // 
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.PageFooter,
            this.PageHeader,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.Dpi = 254F;
            this.FormattingRuleSheet.AddRange(new FormattingRule[] {
            this.formattingRule1});
            this.Margins = new System.Drawing.Printing.Margins(178, 178, 195, 163);
            this.PageHeight = 2969;
            this.PageWidth = 2101;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            this.Version = "10.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
