/*
 * Resolves per-application folders for resources, settings and configuration. The properties
 * ending in CommonApplicationData build a path from BravorioCommonApplicationDir, the current
 * process name and the folder kind. Three of them fall back to the matching folder under the
 * application base directory when that path does not exist. Paths are recomputed and checked on
 * each access, so a folder created later takes effect on the next read.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Bravorio.Legacy.Common.Helper
{
    public class DirectoryHelper
    {
        public static string BaseDirectory => AppDomain.CurrentDomain.BaseDirectory;

        public static string ResourcesDataDeprecated => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");

        public static string ResourcesDataForApplicationIncommonApplicationData
        {
            get
            {
                // The per-application folder is keyed by the running process name rather than by
                // any assembly name.
                var processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;

                string folder = Path.Combine(BravorioCommonApplicationDir, processName, "Resources");

                // Existence is only checked, never created; when the path is missing, the
                // base-directory folder is returned whether or not it exists either.
                if (!Directory.Exists(folder))
                {
                    folder = ResourcesDataDeprecated;
                }
                return folder;
            }
        }


        public static string SettingDataDeprecated
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings");
            }
        }


        public static string SettingsDirForApplicationInCommonApplicationData
        {
            get
            {
                var processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;

                string folder = Path.Combine(BravorioCommonApplicationDir, processName, "Settings");

                if (!Directory.Exists(folder))
                {
                    folder = SettingDataDeprecated;
                }
                return folder;
            }
        }


        public static string BravorioCommonApplicationDir
        {
            get
            {
                // Lies under the machine-wide CommonApplicationData folder shared by all users.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BRAVORIO AG");
            }
        }

        public static string LogDataDeprecated => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static string ConfigDirForApplicationInCommonApplicationData
        {
            get
            {
                var processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;

                string folder = Path.Combine(BravorioCommonApplicationDir, processName, "Config");

                if (!Directory.Exists(folder))
                {
                    folder = ConfigDataDeprecated;
                }
                return folder;
            }
        }
        public static string ConfigDataDeprecated => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");

        public static string ConfigDirForInstallerInCommonApplicationData
        {
            get
            {
                var processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;

                // The order differs from the other properties, with Config before the process
                // name, and no existence check or fallback applies.
                return Path.Combine(BravorioCommonApplicationDir, "Config", processName);
            }
        }
    }
}
