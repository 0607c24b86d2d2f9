/*
 * Builds a base report on the designer layout, replaced by a template from the Templates folder
 * when one exists, then reads the title label's text as the default title. The constructor
 * subscribes to the printing system's margin and page-setting events. Both route to one handler
 * that moves header and footer controls by the change in printable width, calls the virtual hooks
 * derived reports override, copies the new settings into the report and regenerates the document.
 * At print time the header handler fills in the title and current date, and the footer handler
 * sets the customer logo.
 */
using System.IO;
using System.Drawing;
using System;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Bravorio.Legacy.CommonServices.PrintServiceModule.Contracts.Properties;

namespace Bravorio.Legacy.CommonServices.PrintServiceModule.Contracts.Reports
{
    public partial class BaseReport : XtraReport
    {
        /// <summary>
        /// Looked up in the Templates subfolder of the application base directory; when the file is
        /// absent, the designer layout is used unchanged.
        /// </summary>
        public const string cBaseReportTemplateName = "BaseReportTemplate.repx";

        protected string mTitle = String.Empty;
        /// <summary>
        /// Assigned to the left footer picture on every footer print, including when it is still
        /// null.
        /// </summary>
        protected Image mCustomerLogo = null;
        
        /// <summary> 
        /// Class constructor.
        /// </summary>
        public BaseReport()
        {
            InitializeComponent();
            // Controls are later looked up by name, so a template must keep names such as
            // mXrLabelTitle for the handlers to affect them.
            var templatePath = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates"), BaseReport.cBaseReportTemplateName);
            if (File.Exists(templatePath))
            {
                this.LoadLayout(templatePath);
            }
            // Seeds mTitle from the layout so the header prints the template's or designer's title
            // unless a constructor overrides it.
            var labelTitle = this.FindControl("mXrLabelTitle", true);
            if (labelTitle != null)
            {
                mTitle = labelTitle.Text;
            }
            PrintingSystem.AfterMarginsChange += PrintingSystem_AfterMarginsChanged;
            PrintingSystem.PageSettingsChanged += PrintingSystem_PageSettingsChanged;
        }

        #region Additional class constructors

        public BaseReport(String name)
            : this()
        {
            mTitle = name;
        }

        public BaseReport(bool isApplicationLicensed) 
            : this()
        {
            // When unlicensed, adds a large light-gray label at the origin of both the report
            // header and the page footer, sized from the header line's width and the header band's
            // height.
            if (!isApplicationLicensed)
            {
                var font = new Font("Arial", 50, FontStyle.Bold);

                var mXrLabelTrialWatermarkHeader = new XRLabel();
                mXrLabelTrialWatermarkHeader.LocationF = new PointF(0, 0);
                mXrLabelTrialWatermarkHeader.Text = Resources.Text_TrialVersion;
                mXrLabelTrialWatermarkHeader.TextAlignment = TextAlignment.MiddleCenter;
                mXrLabelTrialWatermarkHeader.SizeF = new SizeF(this.mXrLineHeader.WidthF, this.ReportHeader.HeightF);
                mXrLabelTrialWatermarkHeader.Font = font;
                mXrLabelTrialWatermarkHeader.ForeColor = Color.LightGray;
                this.ReportHeader.Controls.Add(mXrLabelTrialWatermarkHeader);

                var mXrLabelTrialWatermarkFooter = new XRLabel();
                mXrLabelTrialWatermarkFooter.LocationF = new PointF(0, 0);
                mXrLabelTrialWatermarkFooter.Text = Resources.Text_TrialVersion;
                mXrLabelTrialWatermarkFooter.TextAlignment = TextAlignment.MiddleCenter;
                mXrLabelTrialWatermarkFooter.SizeF = new SizeF(this.mXrLineHeader.WidthF, this.ReportHeader.HeightF);
                mXrLabelTrialWatermarkFooter.Font = font;
                mXrLabelTrialWatermarkFooter.ForeColor = Color.LightGray;
                this.PageFooter.Controls.Add(mXrLabelTrialWatermarkFooter);
            }
        }

        public BaseReport(Image image, String title)
            : this()
        {
            mTitle = title;
            mCustomerLogo = image;
        }
        #endregion

        /// <summary>
        /// shift is the report's current printable width minus the new one. With PageWidth 827 and
        /// margins 100/100 (627) and new margins 50/50 on an 827-wide page (727), shift is -100.
        /// The centred title and page info move by +50, and the date and logo, which sit on the
        /// right, move by +100.
        /// </summary>
        void ChangeReportSettings(Object sender)
        {
            var printingSystemBase = (PrintingSystemBase)sender;
            float pageBoundWidth = printingSystemBase.PageBounds.Width - printingSystemBase.PageMargins.Left - printingSystemBase.PageMargins.Right;
            float shift = PageWidth - Margins.Left - Margins.Right - pageBoundWidth;
            var labelTitle = FindControl("mXrLabelTitle", true);
            if (labelTitle != null)
            {
                labelTitle.LocationF = new PointF(labelTitle.LocationF.X - shift / 2, labelTitle.LocationF.Y);
            }
            labelTitle = FindControl("mXrLabelDateTime", true);
            if (labelTitle != null)
            {
                labelTitle.LocationF = new PointF(labelTitle.LocationF.X - shift, labelTitle.LocationF.Y);
            }
            var mXrLineHeader = FindControl("mXrLineHeader", true) as XRLine;
            if (mXrLineHeader != null)
            {
                mXrLineHeader.WidthF = pageBoundWidth;
            }
            // Derived reports get the shift here, before the new margins and paper are copied in;
            // MoveObjectPositions runs after they are applied.
            ChangeReportSettings(shift);
            var mXrPageInfo = FindControl("mXrPageInfo", true) as XRPageInfo;
            if (mXrPageInfo != null)
            {
                mXrPageInfo.LocationF = new PointF(mXrPageInfo.LocationF.X - shift / 2, mXrPageInfo.LocationF.Y);
            }
            var mXrPictureBoxBravorioLogo = FindControl("mXrPictureBoxBravorioLogo", true) as XRPictureBox;
            if (mXrPictureBoxBravorioLogo != null)
            {
                mXrPictureBoxBravorioLogo.LocationF = new PointF(mXrPictureBoxBravorioLogo.LocationF.X - shift, mXrPictureBoxBravorioLogo.LocationF.Y);
            }
            TopMargin.HeightF = printingSystemBase.PageMargins.Top;
            BottomMargin.HeightF = printingSystemBase.PageMargins.Bottom;
            // Storing the new margins makes the next event measure its shift from the current
            // layout, so an earlier change is not applied again.
            this.Margins.Left = printingSystemBase.PageMargins.Left;
            this.Margins.Right = printingSystemBase.PageMargins.Right;
            PaperKind = printingSystemBase.PageSettings.PaperKind;
            PaperName = printingSystemBase.PageSettings.PaperName;
            Landscape = printingSystemBase.PageSettings.Landscape;
            MoveObjectPositions(shift);
            // Regenerates the pages so the moved controls and new settings show in the preview.
            CreateDocument();
        }

        /// <summary>
        /// Move all control positions to left to fix the right margin problem
        /// </summary>
        protected virtual void MoveObjectPositions(float offset)
        {
            
        }

        /// <summary>
        /// Change report settings to another printer
        /// </summary> 
        protected virtual void ChangeReportSettings(float shift)
        {
        
        }

        /// <summary>
        /// Runs on each header print, so the date shows when the document was generated, in the "G"
        /// general format of the current culture.
        /// </summary>
        private void ReportHeader_BeforePrint(Object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            var control = this.FindControl("mXrLabelTitle", true);
            if(control != null)
            {
                control.Text = mTitle;
            }
            control = this.FindControl("mXrLabelDateTime", true);
            if(control != null)
            {
                control.Text = string.Format("{0:G}", DateTime.Now);
            }
        }

        private void PageFooter_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            var mXrPictureBoxFooterLeft = this.FindControl("mXrPictureBoxFooterLeft", true) as XRPictureBox;
            if(mXrPictureBoxFooterLeft != null)
            {
                mXrPictureBoxFooterLeft.Image = mCustomerLogo;
            }
        }

        private void PrintingSystem_PageSettingsChanged(object sender, EventArgs e)
        {
            ChangeReportSettings(sender);
        }

        private void PrintingSystem_AfterMarginsChanged(object sender, MarginsChangeEventArgs e)
        {
            ChangeReportSettings(sender);
        }

        /// <summary>
        /// Detaches the handlers the constructor attached to the printing system.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (PrintingSystem != null)
                {
                    PrintingSystem.AfterMarginsChange -= this.PrintingSystem_AfterMarginsChanged;
                    PrintingSystem.PageSettingsChanged -= this.PrintingSystem_PageSettingsChanged;
                }
                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Removes borderSpace from each side, then scales by imageResolution/100. A 200x100
        /// control with borderSpace 5 and resolution 300 gives 190x90, then 570x270.
        /// </summary>
        public static SizeF GetPictureSize(XRControl control, int borderSpace, int imageResolution)
        {
            SizeF bordersSize = new SizeF(control.Width - (borderSpace * 2), control.Height - (borderSpace * 2));
            return new SizeF((bordersSize.Width / 100) * imageResolution, (bordersSize.Height / 100) * imageResolution);
        }
    }
}
