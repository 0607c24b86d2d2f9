using System;
using System.Drawing;
using System.Reflection;
using System.IO;

namespace Bravorio.Legacy.Common.Controls
{
    /// <summary>
    /// liefert die infos zum Product. setter für Autostart notwendig ...
    /// </summary>
    public class ProductInfo
    {
        private static ProductInfo sInstance;
        private string mApplicationName;
        private string mApplicationVersion;
        private string mCopyright;
        private string mCompanyName;
        private Icon mApplicationIcon;
        private DateTime mBuildDate;

        public static ProductInfo Default
        {
            get
            {
                return new ProductInfo("BravorioApplication",
                    "BRAVORIO",
                    "Copyright © BRAVORIO AG 2011");
            }
        }
        /// <summary>
        /// The first read stores a Default object, and later reads return that same object, so
        /// changes made through its setters are seen by every caller.
        /// </summary>
        public static ProductInfo Instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = Default;
                }
                return sInstance;
            }
        }
        public ProductInfo()
        {
            ProductInfo defaultInfo = Default;
            mApplicationName = defaultInfo.ApplicationName;
            mApplicationVersion = defaultInfo.ApplicationVersion;
            mCopyright = defaultInfo.Copyright;
            mCompanyName = defaultInfo.CompanyName;
            mApplicationIcon = defaultInfo.mApplicationIcon;

            // The build date is the last write time of the entry assembly's file on disk, not data
            // stored inside the assembly.
            FileInfo fi = new FileInfo(Assembly.GetEntryAssembly().Location);
            mBuildDate = fi.LastWriteTime;
        }

        /// <summary>
        /// Leaves ApplicationVersion empty, uses the standard system application icon, and leaves
        /// mBuildDate at its default value.
        /// </summary>
        public ProductInfo(string applicationName, string companyName, string copyright)
        {
            mApplicationName = applicationName;
            mCompanyName = companyName;
            mCopyright = copyright;
            mApplicationVersion = string.Empty;
            mApplicationIcon = SystemIcons.Application;
        }
        public string ApplicationName { get { return mApplicationName; } set { mApplicationName = value; } }

        public string GetProductName()
        {
                // Any name starting with 'BravorioEDP_' collapses to 'BravorioEDP', e.g.
                // 'BravorioEDP_Client' gives 'BravorioEDP'; other names are returned unchanged.
                string result = mApplicationName; 
                //Replace EDP with BravorioEDP

                if (result.StartsWith("BravorioEDP_"))
                {
                    result = "BravorioEDP";
                }
                return result; 
        }
        public string ApplicationVersion { get { return mApplicationVersion; } set { mApplicationVersion = value; } }
        public string Copyright { get { return mCopyright; } set { mCopyright = value; } }
        public string CompanyName { get { return mCompanyName; } set { mCompanyName = value; } }
        public Icon ApplicationIcon { get { return mApplicationIcon; } set { mApplicationIcon = value; } }
    }

}
