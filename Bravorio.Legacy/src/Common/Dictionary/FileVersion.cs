/*
 * Finds versioned copies of the project files in a config folder and selects one version set to
 * use. The ProjectFileContainer constructor scans the folder once and splits each matching file
 * name into a base name and a version suffix. Through GetVersion it collects the paths under one
 * FileVersion per suffix. It then takes the preferred version if that exists, otherwise the
 * highest complete one. The lookup methods resolve file names and version text against that
 * CurrentVersion. FileVersion objects are ordered by their version string.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Bravorio.Legacy.Common.Dictionary
{
    public class FileVersion : IComparable
    {
        private string mVersion;
        public string TargetIni { get; set; }
        public string SystemBarcodes { get; set; }

        /// <summary>
        /// Distinct paths in the order they were added; the indexer and Count read from this list.
        /// </summary>
        List<string> fileList = new List<string>();

        public FileVersion(string version)
        {
            mVersion = version;
        }


        public string this[int i]
        {
            get
            {
                return fileList[i];
            }
        }
        public void PutFile(string file)
        {
            if (!fileList.Contains(file))
            {
                fileList.Add(file);
            }
        }

        #region IComparable Members
        public int Count { get { return fileList.Count; } }
        /// <summary>
        /// Compares version names as culture-sensitive text, not as numbers. Any non-null object is
        /// compared through its ToString, and null sorts below every version.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (null != obj)
            {
                return this.ToString().CompareTo(obj.ToString());
            }
            return 1;
        }

        #endregion

        public override string ToString()
        {
            return mVersion;
        }
    }

    public class ProjectFileContainer
    {
        public FileVersion CurrentVersion { get; private set; }

        /// <summary>
        /// Static, so the switch made in the constructor affects every later reader of CompanyName.
        /// </summary>
        static string sCompanyName = "Bravorio";

        string[] projectFiles = new string[] { "AllLanguages.tab", "Target.ini", "SystemBarcodes.txt" };

        List<FileVersion> mVersionList = new List<FileVersion>(); 

        public ProjectFileContainer(string preferedFileVersion, 
                                    ref string programDataPath)
        {
            // Any command line containing "poly", in any letter case, switches the company name,
            // and it is never switched back.
            if (Environment.CommandLine.ToLower().Contains("poly"))
            {
                sCompanyName = "Poly";
            }

            string configDirectoryName = System.IO.Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "Config");

            // A caller-supplied path replaces the default Config folder under the application
            // base. Otherwise the default is written back through the ref parameter, so the caller
            // always learns which folder was scanned.
            if (false == string.IsNullOrEmpty(programDataPath))
            {
                configDirectoryName = programDataPath;
            }
            else
            {
                programDataPath = configDirectoryName;
            }

            foreach (string fileCommon in Directory.GetFiles(configDirectoryName))
            {
                for (int i = 0; i < projectFiles.Length; ++i)
                {
                    string prefix = Path.GetFileNameWithoutExtension(projectFiles[i]);

                    // Example: "Target_33r.ini" matches "Target.ini" with version "_33r", while a
                    // plain "Target.ini" gives an empty version and is skipped. The base-name
                    // check is a prefix test, so "TargetOld.ini" yields version "Old".
                    if (Path.GetFileNameWithoutExtension(fileCommon).StartsWith(prefix) &&
                        fileCommon.EndsWith(Path.GetExtension(projectFiles[i])))
                    {
                        string version = Path.GetFileNameWithoutExtension(fileCommon).Substring(prefix.Length);

                        if (false == string.IsNullOrEmpty(version))
                        {
                            GetVersion(version).PutFile(fileCommon);
                        }
                    }
                }
            }

            // The preferred version is taken even when it lacks some of the project files.
            if (false == string.IsNullOrEmpty(preferedFileVersion))
            {
                foreach (FileVersion version in mVersionList)
                {
                    if (version.ToString() == preferedFileVersion)
                    {
                        CurrentVersion = version;
                        break;
                    }
                }
            }

            if (null == CurrentVersion)
            {
                foreach (FileVersion version in mVersionList)
                {
                    // Only versions that have all three project files qualify, and the largest by
                    // CompareTo wins. For example, "_9" beats "_10" because the comparison is
                    // textual. CurrentVersion stays null if no version qualifies.
                    if (version.Count == projectFiles.Length)
                    {
                        if (null == CurrentVersion || version.CompareTo(CurrentVersion) > 0)
                        {
                            CurrentVersion = version;
                        }
                    }
                }
            }
        }
        public static string CompanyName
        {
            get
            {
                return sCompanyName;
            }
        }
        /// <summary>
        /// Finds or creates a version by its exact name, so all files with the same suffix end up
        /// in one FileVersion.
        /// </summary>
        private FileVersion GetVersion(string version)
        {
            foreach (FileVersion fv in mVersionList)
            {
                if (fv.ToString() == version)
                {
                    return fv;
                }
            }

            FileVersion newVersion = new FileVersion(version);
            mVersionList.Add(newVersion);
            return newVersion;          
        }

        /// <summary>
        /// Example: with version "_33r", "Target.ini" resolves to the path of "Target_33r.ini".
        /// Returns null when no version is selected or no file matches.
        /// </summary>
        public string GetCurrentFileVersion(string fileName)
        {
            if (null != CurrentVersion)
            {
                string prefix = Path.GetFileNameWithoutExtension(fileName);
                string extension = Path.GetExtension(fileName);

                for (int i = 0; i < CurrentVersion.Count; ++i)
                {
                    if (Path.GetFileNameWithoutExtension(CurrentVersion[i]).StartsWith(prefix) &&
                        CurrentVersion[i].EndsWith(extension))
                    {
                        return CurrentVersion[i];
                    }
                }
            }
            return null;
        }

        public string CustomerBarcodesFile()
        {
            if (null != CurrentVersion)
            {
                // The customer file sits in the same folder as the current version's first file.
                string fileName = Path.GetDirectoryName(CurrentVersion[0]);
                string version = string.Empty;

                // Only version "_33r" adds its suffix; every other version uses plain
                // "CustomerBarcodes.txt".
                if (CurrentVersion.ToString() == "_33r")
                {
                    version = CurrentVersion.ToString();
                }
                return Path.Combine(fileName, string.Format("CustomerBarcodes{0}.txt", version));
            }
            else
            {
                return null;
            }
        }

        public string GetCurrentVersion()
        {
            string version = string.Empty;
            if (null != CurrentVersion)
            {
                version = CurrentVersion.ToString();
                // Strips all leading underscores, so "_33r" becomes "33r". The result is empty
                // when no version is selected.
                while (version.Length > 0 && version.StartsWith("_"))
                {
                    version = version.Substring(1);
                }
            }
            return version;
        }
        public FileVersion[] FileVersions
        {
            get
            {
                // A copy in discovery order, so callers cannot change the container's list.
                return mVersionList.ToArray();
            }
        }
    }
}
