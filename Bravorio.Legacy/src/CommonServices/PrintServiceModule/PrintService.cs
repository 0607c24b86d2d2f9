/*
 * Prints or previews a set of entry assignments through one of two DevExpress report types, chosen
 * by the TargetPrintMode of the current settings. One lazily created instance holds a settings
 * object that callers may replace through Settings. Each PrintEntryTargets call reads the mode at
 * that moment and hands the same settings reference to the new report, so the settings should be
 * in place before the call.
 */
using System;
using System.Linq;
using System.Reflection;

using log4net;

using Bravorio.Legacy.CommonServices.PrintServiceModule.Reports;
using Bravorio.Legacy.Common.Rank.Contracts.Entries;
using DevExpress.XtraReports.UI;

namespace Bravorio.Legacy.CommonServices.PrintServiceModule
{
    public class PrintService
    {
        static readonly ILog sLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static PrintService sInstance;

        /// <summary>
        /// Creates the instance on the first get and returns that same object on every later get.
        /// </summary>
        public static PrintService Instance
        {
            get
            {
                if (sInstance == null)
                    sInstance = new PrintService();

                return sInstance;
            }
        }

        /// <summary>
        /// Starts as a default settings object until a caller assigns another one through Settings.
        /// </summary>
        private PrintServiceSettings mPrintSettings = new PrintServiceSettings();

        private PrintService()
        {}

        public PrintServiceSettings Settings 
        { 
            get 
            {
                return this.mPrintSettings;
            } 
            set
            {
                // The value is stored as given with no check, so a null here would make the next
                // non-empty PrintEntryTargets call fail when it reads TargetPrintMode.
                this.mPrintSettings = value;
            }
        } 

        public void PrintEntryTargets(IEntryAssignment[] eas, bool showPreview)
        {
            // A null or empty array returns at once, before any report is created or the mode is
            // read.
            if (eas == null || eas.Length == 0)
                return;

            switch (this.mPrintSettings.TargetPrintMode)
            {
                // Both modes build the same TargetPicturesReport, and this method treats them
                // identically.
                case TargetPrintMode.Auto:
                case TargetPrintMode.UserDefined:
                {
                    TargetPicturesReport r = new TargetPicturesReport();
                    // ToArray hands the report its own new array, so later changes to the caller's
                    // array do not affect it, although the elements themselves are shared.
                    r.EntryAssignments = eas.ToArray();
                    r.PrintSettings = this.mPrintSettings;
    
                    // With showPreview true the report is previewed, otherwise it goes straight to
                    // printing.
                    if (showPreview)
                        r.ShowPreview();
                    else
                        r.Print();
                    break;
                }
                case TargetPrintMode.OneToOne:
                {
                    OneToOneTargetPicturesReport r = new OneToOneTargetPicturesReport();
                    r.EntryAssignments = eas.ToArray();
                    r.Settings = this.mPrintSettings;
    
                    if (showPreview)
                        r.ShowPreview();
                    else
                        r.Print();
                    break;
                }
                // Any mode other than Auto, UserDefined or OneToOne throws NotSupportedException.
                default:
                {
                    throw new NotSupportedException();
                }
            }            
        }
    }
}
