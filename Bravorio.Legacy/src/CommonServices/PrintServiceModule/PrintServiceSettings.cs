/*
 * Holds the print options that PrintService reads and passes on to its reports, such as the target
 * print mode, the layout, display flags, the shot result type, trim factors and paper feed. The
 * parameterless constructor keeps the field defaults, while the second constructor sets all ten
 * values at once. Every property reads or writes its backing field directly, with no validation or
 * change notification, so callers must supply sensible values themselves.
 */
using System.Drawing;

namespace Bravorio.Legacy.CommonServices.PrintServiceModule
{
    public class PrintServiceSettings
    {
        /// <summary>
        /// These defaults apply whenever the parameterless constructor is used: both flags false,
        /// Auto mode, a 1 by 1 layout and the Score result type.
        /// </summary>
        private bool mTonerSavingPrintout = false;
        private TargetPrintMode mTargetPrintMode = TargetPrintMode.Auto;
        private Size mLayout = new Size(1, 1);
        private bool mShowSighters = false;
        private bool mShowRuler = false;
        private bool mOnePicturePerSerie = false;
        private ReportShotResultType mReportShotResultType = ReportShotResultType.Score;
        /// <summary>
        /// Both trim factors default to 1.0 and the paper feed defaults to 0.
        /// </summary>
        private double mTrimFactorX = 1.0;
        private double mTrimFactorY = 1.0;
        private double mPaperFeed = 0;

        public PrintServiceSettings()
        {}

        /// <summary>
        /// Assigns each argument to its field in parameter order, with no range or consistency
        /// checks. For example, passing a layout of 2 by 3 stores that Size unchanged.
        /// </summary>
        public PrintServiceSettings(bool tonerSavingPrintout, TargetPrintMode targetPrintMode, Size layout,
                                            bool showSighters, bool showRuler, bool onePicturePerSerie, 
                                            ReportShotResultType reportShotResultType,
                                            double trimFactorX, double trimFactorY, double paperFeed)
        {
            this.mTonerSavingPrintout = tonerSavingPrintout;
            this.mTargetPrintMode = targetPrintMode;
            this.mLayout = layout;
            this.mShowSighters = showSighters;
            this.mShowRuler = showRuler;
            this.mOnePicturePerSerie = onePicturePerSerie;
            this.mReportShotResultType = reportShotResultType;
            this.mTrimFactorX = trimFactorX;
            this.mTrimFactorY = trimFactorY;
            this.mPaperFeed = paperFeed;
        }

        public bool TonerSavingPrintout
        {
            // Each accessor only returns or assigns its field. The try blocks contain no catch and
            // the finally blocks are empty.
            get { try { return mTonerSavingPrintout; } finally {} }
            set { try { mTonerSavingPrintout = value; } finally {} }
        }
        
        public TargetPrintMode TargetPrintMode
        {
            get { try { return mTargetPrintMode; } finally {} }
            set { try { mTargetPrintMode = value; } finally {} }
        }

        /// <summary>
        /// Size is a value type, so this getter returns a copy. To change the layout, assign a
        /// whole new Size rather than altering the returned one.
        /// </summary>
        public Size Layout
        {
            get { try { return mLayout; } finally {} }
            set { try { mLayout = value; } finally {} }
        }

        public bool ShowSighters
        {
            get { try { return mShowSighters; } finally {} }
            set { try { mShowSighters = value; } finally {} }
        }

        public bool ShowRuler
        {
            get { try { return mShowRuler; } finally {} }
            set { try { mShowRuler = value; } finally {} }
        }

        public bool OnePicturePerSerie
        {
            get { try { return mOnePicturePerSerie; } finally {} }
            set { try { mOnePicturePerSerie = value; } finally {} }
        }

        public ReportShotResultType ReportShotResultType
        {
            get { try { return mReportShotResultType; } finally {} }
            set { try { mReportShotResultType = value; } finally {} }
        }

        public double TrimFactorX
        {
            get { try { return mTrimFactorX; } finally {} }
            set { try { mTrimFactorX = value; } finally {} }
        }

        public double TrimFactorY
        {
            get { try { return mTrimFactorY; } finally {} }
            set { try { mTrimFactorY = value; } finally {} }
        }

        /// <summary>
        /// Like the other values, the paper feed is accepted as given, including negative numbers.
        /// </summary>
        public double PaperFeed
        {
            get {try { return mPaperFeed; } finally {} }
            set { try { mPaperFeed = value;} finally  {} }
        }
    }
}
