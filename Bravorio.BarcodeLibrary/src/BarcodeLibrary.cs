/*
 * Runs the main window of the barcode library. The constructor sets up logging, moves and copies
 * config files into the working directory, and picks the system version filter. The Load handler
 * then reads the dictionary, target definitions, system barcodes and customer barcodes into a
 * BarcodeModel, whose Root feeds barcodeTree. Selecting a node shows it in barcodeControl and
 * switches menu items on or off. Editor dialogs report their results through BarcodeChanged, which
 * puts the barcode under its parent and refreshes the tree. Printing, clipboard copies,
 * drag-and-drop moves, deletion and the customer-barcode and shortcut-file exports all act on the
 * selected node, and the model is saved on exit, on close and before export.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using log4net.Config;
using Bravorio.BarcodeLibrary;
using Bravorio.BarcodeLibrary.Forms;
using Bravorio.Legacy.Common;
using Bravorio.Legacy.Common.Barcode;
using Bravorio.Legacy.Common.Controls;
using Bravorio.Legacy.Common.Dictionary;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.Common.Target;

namespace Bravorio.BarcodeLibrary
{
    /// <summary>
    /// Summary description for BarcodeLibrary.
    /// </summary>
    public class BarcodeLibrary : Form
    {
        /// <summary>
        /// Class-wide log4net logger named after this type; its output goes wherever
        /// InitializeLogger configured the root repository.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #region Public

        /// <summary>
        /// Backing field for the FolderBrowserDialog property. Because it is static, one dialog is
        /// shared by every instance and keeps the last folder picked.
        /// </summary>
        public static FolderBrowserDialog sFolderBrowserDialog;

        /// <summary>
        /// Property 'FolderBrowserDialog'.
        /// </summary>
        public static FolderBrowserDialog FolderBrowserDialog
        {
            get
            {
                // The dialog is created only on first use. After that the same dialog is returned,
                // so a folder chosen earlier is still preselected next time.
                if (sFolderBrowserDialog == null)
                {
                    sFolderBrowserDialog = new FolderBrowserDialog();
                    // Creating new folders is hidden in the dialog. When an ExportPath was saved
                    // before, browsing starts there.
                    sFolderBrowserDialog.ShowNewFolderButton = false;
                    if (!string.IsNullOrEmpty(Properties.Settings.Default.ExportPath))
                    {
                        sFolderBrowserDialog.SelectedPath = Properties.Settings.Default.ExportPath;
                    }
                }
                return sFolderBrowserDialog;
            }
        }

        /// <summary>
        /// The order of steps matters here. The logger must be configured before the first Log
        /// call, the config files must be in place before ProjectFileContainer looks for them, and
        /// the version filter must be set before LoadData builds the tree in the Load handler.
        /// </summary>
        public BarcodeLibrary()
        {

            // Splashscreen
            // ------------
            splashScreen = new FormSplashScreen();
            // The splash screen is shown only outside debug runs, but BarcodeLibrary_Load hides
            // and closes it in every case, including when loading throws.
            if (!SystemHelper.IsDebug)
                {
                    splashScreen.Show();
                    splashScreen.Refresh();
                }

            // Init
            // ----
            InitializeLogger();
            Log.Info(string.Format("BarcodeLibrary started: {0}", Application.ProductVersion));
            InitializeComponent();
            // The designer sets HideSelection to true. Turning it off here keeps the selected node
            // highlighted while focus is in barcodeControl or a menu.
            barcodeTree.HideSelection = false;
            // The whole command line is lowercased, so the "poly" test below matches in any letter
            // case and anywhere in it, including inside the executable path.
            string useArguments3 = Environment.CommandLine.ToLowerInvariant();

            string destinationPath = DirectoryHelper.ConfigDirForApplicationInCommonApplicationData;
            // In this mode the working directory is an empty string, and no config files are moved
            // or copied.
            if (useArguments3.Contains("poly"))
            {
                destinationPath = string.Empty;
                Log.Info("Dravenex-Version");
            }
            else
            {
                // Local files are moved first and installer files are copied afterwards with
                // overwrite. A file that exists in both places therefore ends up as the
                // installer's copy.
                MoveLocalConfigFilesToCommonAppData(destinationPath);
                CopyConfigFiles(destinationPath);
            }
            // destinationPath is passed by ref, so the working directory logged below is whatever
            // value the container leaves in it.
            mProjectFileContainer = new ProjectFileContainer(Properties.Settings.Default.FileVersion, ref destinationPath);

            // Get default SC-Version
            // ----------------------
            mCurrentSaVersion = Properties.Settings.Default.SA_Version;
            // When no version has been stored yet, a fixed default is used and saved to settings,
            // so later starts read it back from there.
            if (string.IsNullOrEmpty(mCurrentSaVersion))
            {
                mCurrentSaVersion = "9003";
                Properties.Settings.Default.SA_Version = mCurrentSaVersion;
                Properties.Settings.Default.Save();
            }
            // Barcode.SetActiveFilter is given the chosen version before any barcode is loaded, so
            // the data loaded afterwards sees this filter.
            Barcode.SetActiveFilter(mCurrentSaVersion);

            //
            Log.Info(string.Format("Working directory: {0}", destinationPath));
            Log.Info(string.Format("Current System-Version: {0}", mCurrentSaVersion));
        }
        /// <summary>
        /// Copies every file from the installer config directory into destinationPath, overwriting
        /// files already there, and creates the destination first if needed. Nothing happens when
        /// the installer directory does not exist.
        /// </summary>
        void CopyConfigFiles(string destinationPath)
        {
            string installerPath =DirectoryHelper.ConfigDirForInstallerInCommonApplicationData;
            if (Directory.Exists(installerPath))
            {
                if (!Directory.Exists(destinationPath))
                {
                    Directory.CreateDirectory(destinationPath);
                }
                DirectoryInfo dirInfo = new DirectoryInfo(installerPath);
                foreach (FileInfo fileInfo in dirInfo.GetFiles())
                {
                    string fileOnDestination = Path.Combine(destinationPath, fileInfo.Name);
                    // An IOException on one file is swallowed. That file keeps its previous copy
                    // and the remaining files are still copied.
                    try
                    {
                        fileInfo.CopyTo(fileOnDestination, true);
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Empties the application's local Config folder into destinationPath, but only when that
        /// destination already exists. A local file with no counterpart at the destination is
        /// moved. When both exist, the local file is copied over only if it is newer, and it is
        /// then deleted either way. Example: a local copy changed on day 5 and a destination copy
        /// changed on day 3 means the local copy wins and is removed. When the destination is the
        /// local Config folder itself, nothing is moved or deleted.
        /// </summary>
        private void MoveLocalConfigFilesToCommonAppData(string destinationPath)
        {
            string localConfigPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "Config");
            if (Directory.Exists(destinationPath) &&
                !string.Equals(Path.GetFullPath(destinationPath), Path.GetFullPath(localConfigPath), StringComparison.OrdinalIgnoreCase))
            {
                DirectoryInfo localConfigBin = new DirectoryInfo(localConfigPath);
                foreach (FileInfo fileInfo in localConfigBin.GetFiles())
                {
                    string fileOnDestination = Path.Combine(destinationPath, fileInfo.Name);
                    if (File.Exists(fileOnDestination))
                    {
                        FileInfo desFileInfo = new FileInfo(fileOnDestination);
                        // A local file that is older than or as old as the destination copy is
                        // dropped without being copied, so newer data at the destination is never
                        // replaced.
                        if (fileInfo.LastWriteTime > desFileInfo.LastWriteTime)
                        {
                            fileInfo.CopyTo(fileOnDestination, true);
                        }
                        fileInfo.Delete();
                    }
                    else
                    {
                        fileInfo.MoveTo(fileOnDestination);
                    }
                }
            }
        }

        /// <summary>
        /// Internal Method to Initalize the Logger, loads the Configuration from the common application data directory
        /// </summary>
        static void InitializeLogger()
        {
            // Try to read common logging configuration and trace messages to trace file
            string commonAppDataDir = DirectoryHelper.BravorioCommonApplicationDir;
            // If the common Bravorio data directory is missing, log4net is configured from the
            // application's own config file and the file checks below are skipped.
            if (!Directory.Exists(commonAppDataDir))
            {
                XmlConfigurator.Configure();
                return;
            }
            string bravorioLoggingConfigFilePath = Path.Combine(commonAppDataDir, "BravorioLoggingConfiguration.xml");
            string applicationLoggingConfigFilePath = Path.Combine(commonAppDataDir, "BarcodeLibrary", "BravorioLoggingConfiguration.xml");
            // A logging configuration in the BarcodeLibrary subfolder takes precedence over the
            // shared one in the parent directory.
            if (File.Exists(applicationLoggingConfigFilePath))
                bravorioLoggingConfigFilePath = applicationLoggingConfigFilePath;

            // An XML configuration file, when one is found, replaces the built-in setup below
            // completely.
            if (File.Exists(bravorioLoggingConfigFilePath))
            {
                XmlConfigurator.Configure(new FileInfo(bravorioLoggingConfigFilePath));
                return;
            }
            // Built-in fallback used when no XML file exists. It sets up a size-rolling file named
            // BarcodeLibrary.log in the current directory, rolling at 5000 kB and keeping five old
            // files, plus an in-memory appender, and logs at Debug level and above.
            var hierarchy = (log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository();

            // Set Layout for Default Logger
            var defaultLayout = new log4net.Layout.PatternLayout
            {
                ConversionPattern = "%date [%thread] %-5level %logger - %message%newline"
            };
            // log4net layouts and appenders apply their properties only after ActivateOptions is
            // called, so each object is activated before it is attached.
            defaultLayout.ActivateOptions();

            // Attach File Appander
            var fileAppender = new log4net.Appender.RollingFileAppender
            {
                AppendToFile = true,
                File = "BarcodeLibrary.log",
                Layout = defaultLayout,
                MaxSizeRollBackups = 5,
                MaximumFileSize = "5000kb",
                RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Size,
                StaticLogFileName = true
            };
            fileAppender.ActivateOptions();
            // The appenders are attached to the root logger, so every logger in the process writes
            // to them, including Log above.
            hierarchy.Root.AddAppender(fileAppender);

            // Attach Memory Appander
            var memoryAppender = new log4net.Appender.MemoryAppender();
            memoryAppender.ActivateOptions();
            hierarchy.Root.AddAppender(memoryAppender);

            // Set Level (ALL, DEBUG, INFO, WARN, ERROR, FATAL)
            hierarchy.Root.Level = log4net.Core.Level.Debug;

            // The repository is marked as configured so that log4net uses the appenders added by
            // hand.
            hierarchy.Configured = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose. A finalizer call with
            // disposing false goes straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Public

        #region Private


        #region Field

        /// <summary>
        /// Width in page units of the clip rectangle used for each printed barcode. getPrintHeight
        /// measures on a bitmap of this width, so measuring and printing wrap text the same way.
        /// </summary>
        const float PRINT_WIDTH = 680;
        /// <summary>
        /// Bottom limit for content on a printed page. A child whose top position plus height
        /// reaches this value is moved to the next page.
        /// </summary>
        const float PRINT_HEIGHT = 980;
        /// <summary>
        /// Vertical gap added after each printed barcode before the next one starts.
        /// </summary>
        const float SEPARATOR_HEIGHT = 25;
        /// <summary>
        /// File name given to exported customer barcodes in the export folder.
        /// </summary>
        const string cCustomerBarcodesFile = "CustomerBarcodes.txt";
        /// <summary>
        /// File that BarcodeModel.SaveScPrograms writes. Its name without extension also forms the
        /// required prefix of shortcut files the user saves.
        /// </summary>
        const string cScProgramsFile = "SCPrograms.ini";

        /// <summary>
        /// Created by LoadData and still null if the system files are missing. Handlers that run
        /// before a successful load must check it.
        /// </summary>
        BarcodeModel barcodeModel;
        Target7Container targetContainer;
        /// <summary>
        /// Translation table used for every menu text and new object name. Its Language decides
        /// which texts are returned.
        /// </summary>
        Dictionary7 dictionary;
        FormSplashScreen splashScreen;
        AboutBox aboutBox;

        private Forms.SettingsDialog mSettingsDialog;
        // Printing parameters
        int currentPage = 0;
        /// <summary>
        /// Index of the next child to print. It is shared with PrintPage across pages and also
        /// reused as the loop counter in menuItemClipboardFolder_Click, so menuItemPrint_Click
        /// resets it before every print.
        /// </summary>
        int currentNode = 0;
        private ProjectFileContainer mProjectFileContainer;
        /// <summary>
        /// Version string read from settings at startup and used to set the barcode filter. The
        /// window title reads the setting again instead of this field.
        /// </summary>
        string mCurrentSaVersion;

        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem menuItemProgram;
        private System.Windows.Forms.ToolStripMenuItem menuItemSave;
        private System.Windows.Forms.ToolStripMenuItem menuItemExit;
        private System.Windows.Forms.ToolStripMenuItem menuItemEntry;
        private System.Windows.Forms.ToolStripMenuItem menuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem menuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem menuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem menuItemSearch;
        private System.Windows.Forms.ToolStripMenuItem menuItemInsert;
        private System.Windows.Forms.ToolStripMenuItem menuItemInsertBarcodeCustomer;
        private System.Windows.Forms.ToolStripMenuItem menuItemInsertFirerInfo;
        private System.Windows.Forms.ToolStripMenuItem menuItemInsertDirectory;
        private System.Windows.Forms.ToolStripMenuItem menuItemClipboard;
        private System.Windows.Forms.ToolStripMenuItem menuItemClipboardCode;
        private System.Windows.Forms.ToolStripMenuItem menuItemClipboardEntry;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem menuItemAbout;
        private System.Windows.Forms.ToolStripMenuItem menuItemClipboardFolder;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelpItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemSettings;
        private System.Windows.Forms.ToolStripMenuItem mMenuItemUpdateData;
        private System.Windows.Forms.ToolStripMenuItem mMenuItemCreateShortcutFile;
        private System.Windows.Forms.ContextMenuStrip mContextMenuStripTreeView;
        private System.Windows.Forms.ToolStripMenuItem mToolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem mToolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem mToolStripMenuItemCopyCode;
        private System.Windows.Forms.ToolStripMenuItem mToolStripMenuItemCopyEntry;
        private System.Windows.Forms.ToolStripMenuItem mToolStripMenuItemCopyAllEntries;
        private System.Windows.Forms.ToolStripMenuItem mToolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem mToolStripMenuItemInsert;
        private System.Windows.Forms.ToolStripMenuItem mToolStripMenuItemBarcode;
        private System.Windows.Forms.ToolStripMenuItem mToolStripMenuItemShooterInfo;
        private System.Windows.Forms.ToolStripMenuItem mToolStripMenuItemBarcodeSimple;
        private System.Windows.Forms.ToolStripMenuItem mToolStripMenuItemDirectory;
        private System.Windows.Forms.MenuStrip mMenuStrip;
        private System.Windows.Forms.ToolStripSeparator mToolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator mToolStripSeparator1;
        private System.Windows.Forms.SplitContainer mSplitContainer;
        private Bravorio.Legacy.Common.TreeView7.TreeView7 barcodeTree;
        private Bravorio.Legacy.Common.Barcode.BarcodeControl barcodeControl;
        private System.Windows.Forms.ToolStripMenuItem menuItemInsertBarcodeSimple;
        private System.Windows.Forms.ToolStripMenuItem mToolStripMenuItemPrint;

        #endregion

        #region Initialize

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeLibrary));
            this.menuItemProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mMenuItemCreateShortcutFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mMenuItemUpdateData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemClipboardCode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemClipboardEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemClipboardFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemInsertBarcodeCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemInsertFirerInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemInsertBarcodeSimple = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemInsertDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHelpItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.mContextMenuStripTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mToolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripMenuItemInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripMenuItemBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripMenuItemShooterInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripMenuItemBarcodeSimple = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripMenuItemDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripMenuItemCopyCode = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripMenuItemCopyEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripMenuItemCopyAllEntries = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mMenuStrip = new System.Windows.Forms.MenuStrip();
            this.mSplitContainer = new System.Windows.Forms.SplitContainer();
            this.barcodeTree = new Bravorio.Legacy.Common.TreeView7.TreeView7();
            this.barcodeControl = new Bravorio.Legacy.Common.Barcode.BarcodeControl();
            this.mContextMenuStripTreeView.SuspendLayout();
            this.mMenuStrip.SuspendLayout();
            this.mSplitContainer.Panel1.SuspendLayout();
            this.mSplitContainer.Panel2.SuspendLayout();
            this.mSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuItemProgram
            // 
            this.menuItemProgram.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {                                                              
                    this.menuItemSettings,
                    this.mToolStripSeparator1,
                    this.mMenuItemCreateShortcutFile,
                    this.mMenuItemUpdateData,
                    this.menuItemSave,
                    this.mToolStripSeparator2,
                    this.menuItemExit});
            this.menuItemProgram.Name = "menuItemProgram";
            this.menuItemProgram.Size = new System.Drawing.Size(76, 20);
            this.menuItemProgram.Text = "Programm";
            // 
            // menuItemSettings
            // 
            this.menuItemSettings.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Settings));
            this.menuItemSettings.Name = "menuItemSettings";
            this.menuItemSettings.Size = new System.Drawing.Size(202, 22);
            this.menuItemSettings.Text = "Einstellungen";
            this.menuItemSettings.Click += new System.EventHandler(this.menuItemSettings_Click);
            // 
            // mToolStripSeparator1
            // 
            this.mToolStripSeparator1.Name = "mToolStripSeparator1";
            this.mToolStripSeparator1.Size = new System.Drawing.Size(199, 6);
            // 
            // mMenuItemCreateShortcutFile
            // 
            this.mMenuItemCreateShortcutFile.Name = "mMenuItemCreateShortcutFile";
            this.mMenuItemCreateShortcutFile.Size = new System.Drawing.Size(202, 22);
            this.mMenuItemCreateShortcutFile.Text = "Shortcut-Datei erzeugen";
            this.mMenuItemCreateShortcutFile.Click += new System.EventHandler(this.mMenuItemCreateShortcutFile_Click);
            // 
            // mMenuItemUpdateData
            // 
            this.mMenuItemUpdateData.Name = "mMenuItemUpdateData";
            this.mMenuItemUpdateData.Size = new System.Drawing.Size(202, 22);
            this.mMenuItemUpdateData.Text = "Update Data";
            this.mMenuItemUpdateData.Click += new System.EventHandler(this.mMenuItemUpdateData_Click);
            // 
            // menuItemSave
            // 
            this.menuItemSave.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Save));
            this.menuItemSave.Name = "menuItemSave";
            this.menuItemSave.Size = new System.Drawing.Size(202, 22);
            this.menuItemSave.Text = "Speichern";
            this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // mToolStripSeparator2
            // 
            this.mToolStripSeparator2.Name = "mToolStripSeparator2";
            this.mToolStripSeparator2.Size = new System.Drawing.Size(199, 6);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Exit));
            this.menuItemExit.Name = "menuItemExit";
            this.menuItemExit.Size = new System.Drawing.Size(202, 22);
            this.menuItemExit.Text = "Beenden";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuItemEntry
            // 
            this.menuItemEntry.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {                                                             
                    this.menuItemEdit,
                    this.menuItemClipboard,
                    this.menuItemPrint,
                    this.menuItemDelete,
                    this.menuItemSearch});
            this.menuItemEntry.Name = "menuItemEntry";
            this.menuItemEntry.Size = new System.Drawing.Size(56, 20);
            this.menuItemEntry.Text = "Eintrag";
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Edit));
            this.menuItemEdit.Name = "menuItemEdit";
            this.menuItemEdit.Size = new System.Drawing.Size(221, 22);
            this.menuItemEdit.Text = "Bearbeiten";
            this.menuItemEdit.Click += new System.EventHandler(this.menuItemEdit_Click);
            // 
            // menuItemClipboard
            // 
            this.menuItemClipboard.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {                                                                 
                    this.menuItemClipboardCode,
                    this.menuItemClipboardEntry,
                    this.menuItemClipboardFolder});
            this.menuItemClipboard.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Copy));
            this.menuItemClipboard.Name = "menuItemClipboard";
            this.menuItemClipboard.Size = new System.Drawing.Size(221, 22);
            this.menuItemClipboard.Text = "In Zwischenablage kopieren";
            // 
            // menuItemClipboardCode
            // 
            this.menuItemClipboardCode.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Barcode));
            this.menuItemClipboardCode.Name = "menuItemClipboardCode";
            this.menuItemClipboardCode.Size = new System.Drawing.Size(130, 22);
            this.menuItemClipboardCode.Text = "Strichcode";
            this.menuItemClipboardCode.Click += new System.EventHandler(this.menuItemClipboardCode_Click);
            // 
            // menuItemClipboardEntry
            // 
            this.menuItemClipboardEntry.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Entry));
            this.menuItemClipboardEntry.Name = "menuItemClipboardEntry";
            this.menuItemClipboardEntry.Size = new System.Drawing.Size(130, 22);
            this.menuItemClipboardEntry.Text = "Eintrag";
            this.menuItemClipboardEntry.Click += new System.EventHandler(this.menuItemClipboardEntry_Click);
            // 
            // menuItemClipboardFolder
            // 
            this.menuItemClipboardFolder.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Folder));
            this.menuItemClipboardFolder.Name = "menuItemClipboardFolder";
            this.menuItemClipboardFolder.Size = new System.Drawing.Size(130, 22);
            this.menuItemClipboardFolder.Text = "Ordner";
            this.menuItemClipboardFolder.Click += new System.EventHandler(this.menuItemClipboardFolder_Click);
            // 
            // menuItemPrint
            // 
            this.menuItemPrint.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Print));
            this.menuItemPrint.Name = "menuItemPrint";
            this.menuItemPrint.Size = new System.Drawing.Size(221, 22);
            this.menuItemPrint.Text = "Drucken";
            this.menuItemPrint.Click += new System.EventHandler(this.menuItemPrint_Click);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Delete));
            this.menuItemDelete.Name = "menuItemDelete";
            this.menuItemDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.menuItemDelete.Size = new System.Drawing.Size(221, 22);
            this.menuItemDelete.Text = "Löschen";
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // menuItemSearch
            // 
            this.menuItemSearch.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Search));
            this.menuItemSearch.Name = "menuItemSearch";
            this.menuItemSearch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.menuItemSearch.Size = new System.Drawing.Size(221, 22);
            this.menuItemSearch.Text = "Suchen";
            this.menuItemSearch.Click += new System.EventHandler(this.menuItemSearch_Click);
            // 
            // menuItemInsert
            // 
            this.menuItemInsert.Checked = true;
            this.menuItemInsert.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItemInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {                                                              
                    this.menuItemInsertBarcodeCustomer,
                    this.menuItemInsertFirerInfo,
                    this.menuItemInsertBarcodeSimple,
                    this.menuItemInsertDirectory});
            this.menuItemInsert.Name = "menuItemInsert";
            this.menuItemInsert.Size = new System.Drawing.Size(66, 20);
            this.menuItemInsert.Text = "Einfügen";
            // 
            // menuItemInsertBarcodeCustomer
            // 
            this.menuItemInsertBarcodeCustomer.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Barcode));
            this.menuItemInsertBarcodeCustomer.Name = "menuItemInsertBarcodeCustomer";
            this.menuItemInsertBarcodeCustomer.Size = new System.Drawing.Size(182, 22);
            this.menuItemInsertBarcodeCustomer.Text = "Benutzer Strichcode";
            this.menuItemInsertBarcodeCustomer.Click += new System.EventHandler(this.menuItemInsertBarcodeCustomer_Click);
            // 
            // menuItemInsertFirerInfo
            // 
            this.menuItemInsertFirerInfo.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.ShooterInfo));
            this.menuItemInsertFirerInfo.Name = "menuItemInsertFirerInfo";
            this.menuItemInsertFirerInfo.Size = new System.Drawing.Size(182, 22);
            this.menuItemInsertFirerInfo.Text = "Schützen info";
            this.menuItemInsertFirerInfo.Click += new System.EventHandler(this.menuItemInsertFirerInfo_Click);
            // 
            // menuItemInsertBarcodeSimple
            // 
            this.menuItemInsertBarcodeSimple.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Barcode));
            this.menuItemInsertBarcodeSimple.Name = "menuItemInsertBarcodeSimple";
            this.menuItemInsertBarcodeSimple.Size = new System.Drawing.Size(182, 22);
            this.menuItemInsertBarcodeSimple.Text = "Einfacher Strichcode";
            this.menuItemInsertBarcodeSimple.Click += new System.EventHandler(this.menuItemInsertBarcodeSimple_Click);
            // 
            // menuItemInsertDirectory
            // 
            this.menuItemInsertDirectory.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Folder));
            this.menuItemInsertDirectory.Name = "menuItemInsertDirectory";
            this.menuItemInsertDirectory.Size = new System.Drawing.Size(182, 22);
            this.menuItemInsertDirectory.Text = "Verzeichnis";
            this.menuItemInsertDirectory.Click += new System.EventHandler(this.menuItemInsertDirectory_Click);
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuItemHelpItem, this.menuItemAbout });
            this.menuItemHelp.Name = "menuItemHelp";
            this.menuItemHelp.Size = new System.Drawing.Size(44, 20);
            this.menuItemHelp.Text = "Hilfe";
            // 
            // menuItemHelpItem
            // 
            this.menuItemHelpItem.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Help));
            this.menuItemHelpItem.Name = "menuItemHelpItem";
            this.menuItemHelpItem.Size = new System.Drawing.Size(107, 22);
            this.menuItemHelpItem.Text = "Hilfe";
            this.menuItemHelpItem.Click += new System.EventHandler(this.menuItemHelpItem_Click);
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Name = "menuItemAbout";
            this.menuItemAbout.Size = new System.Drawing.Size(107, 22);
            this.menuItemAbout.Text = "About";
            this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            // 
            // mContextMenuStripTreeView
            // 
            this.mContextMenuStripTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                                        this.mToolStripMenuItemEdit,
                                                                                                        this.mToolStripMenuItemInsert,
                                                                                                        this.mToolStripMenuItemCopy,
                                                                                                        this.mToolStripMenuItemPrint,
                                                                                                        this.mToolStripMenuItemDelete});
            this.mContextMenuStripTreeView.Name = "mContextMenuStripTreeView";
            this.mContextMenuStripTreeView.Size = new System.Drawing.Size(215, 114);
            // 
            // mToolStripMenuItemEdit
            // 
            this.mToolStripMenuItemEdit.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Edit));
            this.mToolStripMenuItemEdit.Name = "mToolStripMenuItemEdit";
            this.mToolStripMenuItemEdit.ShowShortcutKeys = false;
            this.mToolStripMenuItemEdit.Size = new System.Drawing.Size(214, 22);
            this.mToolStripMenuItemEdit.Text = "Bearbeiten";
            this.mToolStripMenuItemEdit.Click += new System.EventHandler(this.menuItemEdit_Click);
            // 
            // mToolStripMenuItemInsert
            // 
            this.mToolStripMenuItemInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {                                                                          
                    this.mToolStripMenuItemBarcode,
                    this.mToolStripMenuItemShooterInfo,
                    this.mToolStripMenuItemBarcodeSimple,
                    this.mToolStripMenuItemDirectory});
            this.mToolStripMenuItemInsert.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Paste));
            this.mToolStripMenuItemInsert.Name = "mToolStripMenuItemInsert";
            this.mToolStripMenuItemInsert.ShowShortcutKeys = false;
            this.mToolStripMenuItemInsert.Size = new System.Drawing.Size(214, 22);
            this.mToolStripMenuItemInsert.Text = "Einfügen";
            // 
            // mToolStripMenuItemBarcode
            // 
            this.mToolStripMenuItemBarcode.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Barcode));
            this.mToolStripMenuItemBarcode.Name = "mToolStripMenuItemBarcode";
            this.mToolStripMenuItemBarcode.ShowShortcutKeys = false;
            this.mToolStripMenuItemBarcode.Size = new System.Drawing.Size(182, 22);
            this.mToolStripMenuItemBarcode.Text = "Benutzer Strichcode";
            this.mToolStripMenuItemBarcode.Click += new System.EventHandler(this.menuItemInsertBarcodeCustomer_Click);
            // 
            // mToolStripMenuItemShooterInfo
            // 
            this.mToolStripMenuItemShooterInfo.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.ShooterInfo));
            this.mToolStripMenuItemShooterInfo.Name = "mToolStripMenuItemShooterInfo";
            this.mToolStripMenuItemShooterInfo.Size = new System.Drawing.Size(182, 22);
            this.mToolStripMenuItemShooterInfo.Text = "Schützen Info";
            this.mToolStripMenuItemShooterInfo.Click += new System.EventHandler(this.menuItemInsertFirerInfo_Click);
            // 
            // mToolStripMenuItemBarcodeSimple
            // 
            this.mToolStripMenuItemBarcodeSimple.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Barcode));
            this.mToolStripMenuItemBarcodeSimple.Name = "mToolStripMenuItemBarcodeSimple";
            this.mToolStripMenuItemBarcodeSimple.Size = new System.Drawing.Size(182, 22);
            this.mToolStripMenuItemBarcodeSimple.Text = "Einfacher Strichcode";
            this.mToolStripMenuItemBarcodeSimple.Click += new System.EventHandler(this.menuItemInsertBarcodeSimple_Click);
            // 
            // mToolStripMenuItemDirectory
            // 
            this.mToolStripMenuItemDirectory.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Folder));
            this.mToolStripMenuItemDirectory.Name = "mToolStripMenuItemDirectory";
            this.mToolStripMenuItemDirectory.Size = new System.Drawing.Size(182, 22);
            this.mToolStripMenuItemDirectory.Text = "Verzeichnis";
            this.mToolStripMenuItemDirectory.Click += new System.EventHandler(this.menuItemInsertDirectory_Click);
            // 
            // mToolStripMenuItemCopy
            // 
            this.mToolStripMenuItemCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {                                                                   
                    this.mToolStripMenuItemCopyCode,
                    this.mToolStripMenuItemCopyEntry,
                    this.mToolStripMenuItemCopyAllEntries});
            this.mToolStripMenuItemCopy.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Copy));
            this.mToolStripMenuItemCopy.Name = "mToolStripMenuItemCopy";
            this.mToolStripMenuItemCopy.ShowShortcutKeys = false;
            this.mToolStripMenuItemCopy.Size = new System.Drawing.Size(214, 22);
            this.mToolStripMenuItemCopy.Text = "In Zwischenablage kopieren";
            // 
            // mToolStripMenuItemCopyCode
            // 
            this.mToolStripMenuItemCopyCode.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Barcode));
            this.mToolStripMenuItemCopyCode.Name = "mToolStripMenuItemCopyCode";
            this.mToolStripMenuItemCopyCode.ShowShortcutKeys = false;
            this.mToolStripMenuItemCopyCode.Size = new System.Drawing.Size(133, 22);
            this.mToolStripMenuItemCopyCode.Text = "Strichcode";
            this.mToolStripMenuItemCopyCode.Click += new System.EventHandler(this.menuItemClipboardCode_Click);
            // 
            // mToolStripMenuItemCopyEntry
            // 
            this.mToolStripMenuItemCopyEntry.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Entry));
            this.mToolStripMenuItemCopyEntry.Name = "mToolStripMenuItemCopyEntry";
            this.mToolStripMenuItemCopyEntry.ShowShortcutKeys = false;
            this.mToolStripMenuItemCopyEntry.Size = new System.Drawing.Size(133, 22);
            this.mToolStripMenuItemCopyEntry.Text = "Eintrag";
            this.mToolStripMenuItemCopyEntry.Click += new System.EventHandler(this.menuItemClipboardEntry_Click);
            // 
            // mToolStripMenuItemCopyAllEntries
            // 
            this.mToolStripMenuItemCopyAllEntries.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Folder));
            this.mToolStripMenuItemCopyAllEntries.Name = "mToolStripMenuItemCopyAllEntries";
            this.mToolStripMenuItemCopyAllEntries.ShowShortcutKeys = false;
            this.mToolStripMenuItemCopyAllEntries.Size = new System.Drawing.Size(133, 22);
            this.mToolStripMenuItemCopyAllEntries.Text = "Alle Einträge";
            this.mToolStripMenuItemCopyAllEntries.Click += new System.EventHandler(this.menuItemClipboardFolder_Click);
            // 
            // mToolStripMenuItemPrint
            // 
            this.mToolStripMenuItemPrint.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Print));
            this.mToolStripMenuItemPrint.Name = "mToolStripMenuItemPrint";
            this.mToolStripMenuItemPrint.Size = new System.Drawing.Size(214, 22);
            this.mToolStripMenuItemPrint.Text = "Drucken";
            this.mToolStripMenuItemPrint.Click += new System.EventHandler(this.menuItemPrint_Click);
            // 
            // mToolStripMenuItemDelete
            // 
            this.mToolStripMenuItemDelete.Image = ((System.Drawing.Image)(global::Bravorio.BarcodeLibrary.Properties.Resources.Delete));
            this.mToolStripMenuItemDelete.Name = "mToolStripMenuItemDelete";
            this.mToolStripMenuItemDelete.ShowShortcutKeys = false;
            this.mToolStripMenuItemDelete.Size = new System.Drawing.Size(214, 22);
            this.mToolStripMenuItemDelete.Text = "Löschen ";
            this.mToolStripMenuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // mMenuStrip
            // 
            this.mMenuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.mMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                       this.menuItemProgram,
                                                                                       this.menuItemEntry,
                                                                                       this.menuItemInsert,
                                                                                       this.menuItemHelp});
            this.mMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mMenuStrip.Name = "mMenuStrip";
            this.mMenuStrip.Size = new System.Drawing.Size(698, 24);
            this.mMenuStrip.TabIndex = 0;
            this.mMenuStrip.Text = "menuStrip1";
            // 
            // mSplitContainer
            // 
            this.mSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSplitContainer.Location = new System.Drawing.Point(0, 24);
            this.mSplitContainer.Name = "mSplitContainer";
            // 
            // mSplitContainer.Panel1
            // 
            this.mSplitContainer.Panel1.Controls.Add(this.barcodeTree);
            this.mSplitContainer.Panel1MinSize = 150;
            // 
            // mSplitContainer.Panel2
            // 
            this.mSplitContainer.Panel2.Controls.Add(this.barcodeControl);
            this.mSplitContainer.Size = new System.Drawing.Size(698, 392);
            this.mSplitContainer.Panel2MinSize = 400;
            this.mSplitContainer.SplitterDistance = 160;
            this.mSplitContainer.TabIndex = 4;
            this.mSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // barcodeTree
            // 
            this.barcodeTree.AllowDrop = true;
            this.barcodeTree.ContextMenuStrip = this.mContextMenuStripTreeView;
            this.barcodeTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barcodeTree.HideRoot = true;
            this.barcodeTree.HideSelection = true;
            this.barcodeTree.ImageList = this.imageList1;
            this.barcodeTree.LableEdit = false;
            this.barcodeTree.Location = new System.Drawing.Point(0, 0);
            this.barcodeTree.Name = "barcodeTree";
            this.barcodeTree.Root = null;
            this.barcodeTree.SelectedNode = null;
            this.barcodeTree.Size = new System.Drawing.Size(160, 392);
            this.barcodeTree.TabIndex = 0;
            this.barcodeTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.barcodeTree_AfterSelect);
            this.barcodeTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.barcodeTree_ItemDrag);
            this.barcodeTree.AfterLableEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.barcodeTree_AfterLableEdit);
            this.barcodeTree.BeforeLableEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.barcodeTree_BeforeLableEdit);
            this.barcodeTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.barcodeTree_DragDrop);
            this.barcodeTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.barcodeTree_DragEnter);
            this.barcodeTree.DoubleClick += new System.EventHandler(this.barcodeTree_DoubleClick);
            // 
            // barcodeControl
            // 
            this.barcodeControl.Barcode = null;
            this.barcodeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barcodeControl.EnableDigitString = true;
            this.barcodeControl.Location = new System.Drawing.Point(0, 0);
            this.barcodeControl.LockComment = true;
            this.barcodeControl.Name = "barcodeControl";
            this.barcodeControl.Size = new System.Drawing.Size(534, 392);
            this.barcodeControl.TabIndex = 0;
            this.barcodeControl.TargetContainer = null;
            // 
            // BarcodeLibrary
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(698, 416);
            this.Controls.Add(this.mSplitContainer);
            this.Controls.Add(this.mMenuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 320);
            this.Name = "BarcodeLibrary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Barcode Library";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.BarcodeLibrary_Closing);
            this.Load += new System.EventHandler(this.BarcodeLibrary_Load);
            this.Resize += new System.EventHandler(this.BarcodeLibrary_Resize);
            this.mContextMenuStripTreeView.ResumeLayout(false);
            this.mMenuStrip.ResumeLayout(false);
            this.mMenuStrip.PerformLayout();
            this.mSplitContainer.Panel1.ResumeLayout(false);
            this.mSplitContainer.Panel2.ResumeLayout(false);
            this.mSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Loads the data in a fixed order. The dictionary comes first, then the target container
        /// that needs it, then the model that needs both, then the customer barcodes loaded into
        /// that model. If the current version folder is missing, an error is shown and the form is
        /// disposed, leaving barcodeModel null. If only one of the three system files is missing,
        /// the paths are listed and barcodeModel also stays null.
        /// </summary>
        private void LoadData()
        {

            string companyFolder = mProjectFileContainer.GetCurrentVersion();
            if (string.IsNullOrEmpty(companyFolder))
            {
                // Error; Missing system files!
                StringBuilder errorMessage = new StringBuilder();
                errorMessage.AppendLine("Installation unvollständig!");
                errorMessage.AppendLine();
                errorMessage.AppendLine("Kontrollieren Sie:");
                errorMessage.AppendLine("- SystemBarcodes*.txt");
                errorMessage.AppendLine("- Target*.ini");
                errorMessage.AppendLine("- AllLanguages*.tab");
                MessageBox.Show(errorMessage.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The form is disposed, but LoadData carries on to the help-file check below.
                // Callers must test barcodeModel before using any data.
                Dispose(true);
            }
            else
            {
                // Search for all files needed
                string dictonaryPath = mProjectFileContainer.GetCurrentFileVersion("AllLanguages.tab");
                string targetPath = mProjectFileContainer.GetCurrentFileVersion("Target.ini");
                string systemBarcodePath = mProjectFileContainer.GetCurrentFileVersion("SystemBarcodes.txt");
                // The message shows each expected file next to the path that was found for it, so
                // an empty value marks the missing one.
                if (string.IsNullOrEmpty(dictonaryPath) || string.IsNullOrEmpty(targetPath) || string.IsNullOrEmpty(systemBarcodePath))
                {
                    MessageBox.Show(string.Format("Missing file; Datei fehlt:\n\n{0} = {1}\n{2} = {3}\n{4} = {5}", "AllLanguages.tab", dictonaryPath,
                       "Target.ini", targetPath, "SystemBarcodes.txt", systemBarcodePath), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Passende Kundendatei für die Projekt-Version suchen
                    string workingProjectDir = mProjectFileContainer.CurrentVersion.ToString();
                    // The FileVersion setting stores the version as the container names it, the
                    // form it compares and the settings dialog stores. It is written only when it
                    // changes, which avoids saving settings on every start.
                    if (Properties.Settings.Default.FileVersion != workingProjectDir)
                    {
                        Properties.Settings.Default.FileVersion = workingProjectDir;
                        Properties.Settings.Default.Save();
                    }

                    // The dictionary starts in German. The language the user picked is applied
                    // later by BarcodeLibrary_Load through updateLanguage.
                    dictionary = new Dictionary7(dictonaryPath);
                    dictionary.Language = "GERMAN"; // Default on startup
                    targetContainer = new Target7Container(dictionary);
                    targetContainer.ReadTargetIniFile(targetPath);
                    // barcodeControl needs the target container before any barcode is shown in it.
                    barcodeControl.TargetContainer = targetContainer;
                    barcodeModel = new BarcodeModel(targetContainer, systemBarcodePath, dictionary);
                    string customerFilePath = mProjectFileContainer.CustomerBarcodesFile();
                    barcodeModel.loadCustomerBarcodes(customerFilePath);
                }
            }


            // Prüfen, ob .pdf-Hilfedatei zur gewünschten Sprache vorhanden ist
            // -----------------------------------------------------------------
            string startupPath = Path.Combine(Application.StartupPath, "Help");
            // The help menu is hidden when no PDF exists for the current language and no English
            // fallback exists either. When the dictionary failed to load, the file name stays
            // empty, the file check fails and the English file is tried.
            string pdfFileName = string.Empty;
            if (dictionary != null)
                pdfFileName = Path.Combine(startupPath, string.Format("BarcodeLibrary_{0}.pdf", dictionary.Language));
            if (!File.Exists(pdfFileName))
                pdfFileName = Path.Combine(startupPath, "BarcodeLibrary_English.pdf");
            bool hasPdfFile = File.Exists(pdfFileName);
            menuItemHelpItem.Enabled = hasPdfFile;
            menuItemHelpItem.Visible = hasPdfFile;
        }

        /// <summary>
        /// Builds the data and applies the language once the window handle exists. The finally
        /// block closes the splash screen even if loading throws, and clears the field so the
        /// splash is never reused.
        /// </summary>
        private void BarcodeLibrary_Load(object sender, EventArgs e)
        {
            try
            {
                LoadData();
                if (barcodeModel != null)
                {
                    string newLanguage = Properties.Settings.Default.ApplicationLanguage;
                    // With no saved language, the English name of the current culture is used in
                    // upper case, for example "GERMAN (GERMANY)".
                    if (newLanguage.Length == 0)
                    {
                        newLanguage = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToUpper();
                    }
                    // Everything from the first space on is cut, so "GERMAN (GERMANY)" becomes
                    // "GERMAN". A value that starts with a space is left as it is, because IndexOf
                    // must be greater than zero.
                    if (newLanguage.IndexOf(' ') > 0)
                    {
                        newLanguage = newLanguage.Substring(0, newLanguage.IndexOf(' '));
                    }
                    // A language the dictionary does not contain falls back to German.
                    if (!dictionary.ContainsLanguage(newLanguage))
                    {
                        // unknown language
                        newLanguage = "GERMAN";
                    }
                    // force is true so that the menu texts are set and the tree is filled even
                    // when the chosen language already equals the dictionary's current one.
                    updateLanguage(newLanguage, true);
                }
            }
            finally
            {
                splashScreen.Hide();
                splashScreen.Close();
                splashScreen = null;
            }

        }

        #endregion

        #region Event-Handler

        #region Toolbar Event-Handler

        /// <summary>
        /// Opens the editor that matches the selected node's type, checked in this order: customer,
        /// firer, practice, simple. Each editor reports its result to BarcodeChanged, and the
        /// barcode's own BarcodeChanged event is connected to the same handler. A node of none of
        /// these types that is not a system node has its label edited inline in the tree. System
        /// nodes of the plain type get no action.
        /// </summary>
        private void menuItemEdit_Click(object sender, EventArgs e)
        {
            Barcode selectedNode = (Barcode) barcodeTree.SelectedNode;
            if (selectedNode is BarcodeCustomer)
            {
                ((BarcodeCustomer)selectedNode).BarcodeChanged +=
                    new ObjectChangedHandler(BarcodeChanged);
                // The editor is modal and disposed when it closes. Any change it reports goes
                // through BarcodeChanged before ShowDialog returns.
                using (BarcodeEditor barcodeEditor = new BarcodeEditor(targetContainer, (BarcodeCustomer)selectedNode, dictionary))
                {
                    barcodeEditor.BarcodeChanged += new ObjectChangedHandler(BarcodeChanged);
                    barcodeEditor.ShowDialog(this);
                }
            }
            else if (selectedNode is BarcodeFirer)
            {
                ((BarcodeFirer) selectedNode).BarcodeChanged +=
                    new ObjectChangedHandler(BarcodeChanged);
                using (var firerEditor = new FirerEditor((BarcodeFirer) selectedNode, dictionary))
                {
                    firerEditor.FirerChanged += new ObjectChangedHandler(BarcodeChanged);
                    firerEditor.ShowDialog(this);
                }
            }
            else if (selectedNode is BarcodePractice)
            {
                ((BarcodePractice) selectedNode).BarcodeChanged +=
                    new ObjectChangedHandler(BarcodeChanged);
                using (var internalProgramEditor = new InternalProgramEditor((BarcodePractice) selectedNode, dictionary))
                {
                    internalProgramEditor.InternalProgramChanged += new ObjectChangedHandler(BarcodeChanged);
                    internalProgramEditor.ShowDialog(this);
                }
            }
            else if (selectedNode is BarcodeSimple)
            {
                ((BarcodeSimple) selectedNode).BarcodeChanged +=
                    new ObjectChangedHandler(BarcodeChanged);
                using (var simpleEditor = new SimpleEditor((BarcodeSimple) selectedNode, dictionary))
                {
                    simpleEditor.SimpleChanged += new ObjectChangedHandler(BarcodeChanged);
                    simpleEditor.ShowDialog(this);
                }
            }
            else if (selectedNode != null && !selectedNode.IsSystem)
            {
                // Plain folder nodes are renamed in place. barcodeTree_AfterLableEdit then checks
                // the new name.
                barcodeTree.BeginEdit(selectedNode);
            }
        }

        /// <summary>
        /// Saves the customer barcodes through the two-argument overload with false, the same call
        /// used before an export. Exit and close use the one-argument overload.
        /// </summary>
        private void menuItemSave_Click(object sender, EventArgs e)
        {
            if (barcodeModel != null)
                barcodeModel.saveCustomerBarcodes(mProjectFileContainer.CustomerBarcodesFile(), false);
        }

        /// <summary>
        /// Saves the customer barcodes first, then disposes the form, which ends the window without
        /// raising Closing. This is why the save happens here.
        /// </summary>
        private void menuItemExit_Click(object sender, EventArgs e)
        {
            if (barcodeModel != null)
                barcodeModel.saveCustomerBarcodes(mProjectFileContainer.CustomerBarcodesFile());
            Dispose(true);
        }

        /// <summary>
        /// Finds out how tall a barcode will print by drawing it onto an off-screen 680×1000 bitmap
        /// and reading the "HEIGHT" value that Print places in the parameters. PrintPage uses this
        /// to decide whether a child still fits on the page before drawing it for real.
        /// </summary>
        float getPrintHeight(Barcode barcode)
        {
            using (Bitmap img = new Bitmap((int) PRINT_WIDTH, 1000))
            using (Graphics graphics = Graphics.FromImage(img))
            {
                Hashtable parameters = new Hashtable(4);
                parameters.Add("CLIP", new RectangleF(0, 0, PRINT_WIDTH, 1000));
                parameters.Add("ENABLE_LABLES", true);
                parameters.Add("TARGET_CONTAINER", targetContainer);
                barcode.Print(this, graphics, parameters);
                return (float) parameters["HEIGHT"];
            }
        }

        /// <summary>
        /// PrintPage callback. Page one prints the selected node and then as many of its children
        /// as fit. Later pages go on from currentNode. Example: the parent is 100 high, so the next
        /// start is 80+100+25=205. A child 300 high fits (505&lt;980), and the start moves to 830.
        /// The next child 300 high would need 1130, so HasMorePages is set and that child opens the
        /// next page at 80.
        /// </summary>
        void PrintPage(Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            float startPosition = 80;
            float pageTop = startPosition;
            Barcode selectedNode = (Barcode) barcodeTree.SelectedNode;

            // Clear the page.
            e.Graphics.Clear(Color.White);

            Hashtable parameters = new Hashtable(4);
            parameters.Add("CLIP", new RectangleF(50, startPosition, PRINT_WIDTH, 1000));
            parameters.Add("ENABLE_LABLES", true);
            parameters.Add("TARGET_CONTAINER", targetContainer);

            // printing parentnode
            if (currentPage == 0)
            {
                // The parent is printed only while currentPage is 0, so pages after the first hold
                // children only.
                selectedNode.Print(sender, e.Graphics, parameters);
                // Print has placed the drawn height in "HEIGHT". It is removed afterwards so the
                // next Print call starts without a leftover value.
                startPosition += (float) parameters["HEIGHT"] + SEPARATOR_HEIGHT;
                parameters.Remove("HEIGHT");
            }

            // printing child nodes
            currentPage++;
            // The loop stops when a child does not fit, which sets HasMorePages, or when every
            // child has been printed.
            while (!e.HasMorePages && currentNode < selectedNode.ChildCount())
            {
                Barcode child = (Barcode) selectedNode.ChildAt(currentNode);
                float childHeight = getPrintHeight(child);

                // A single child taller than the space left on an empty page is printed anyway,
                // clipped at the page edge, so the loop never asks for more pages forever.
                if (childHeight + startPosition < PRINT_HEIGHT || startPosition == pageTop)
                {
                    parameters.Remove("HEIGHT");
                    // Hashtable.Add throws on a key that already exists, so "CLIP" is removed
                    // before being added again with the new top position.
                    parameters.Remove("CLIP");
                    parameters.Add("CLIP", new RectangleF(50, startPosition, PRINT_WIDTH, 1000));
                    child.Print(sender, e.Graphics, parameters);
                    startPosition += childHeight + SEPARATOR_HEIGHT;
                    currentNode++;
                }
                else
                {
                    // currentNode is not advanced, so the same child is measured again at the top
                    // of the next page.
                    e.HasMorePages = true;
                }
            }

            // reset page settings
            if (currentNode == selectedNode.ChildCount())
            {
                // Once all children are printed, the counters go back to zero. The preview and a
                // later print from the preview dialog therefore both start on page one.
                currentPage = 0;
                currentNode = 0;
            }
        }

        /// <summary>
        /// Resets the shared page and node counters, then opens a print preview whose PrintDocument
        /// calls PrintPage once per page. The document and dialog are disposed when the preview
        /// closes.
        /// </summary>
        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            currentPage = 0;
            currentNode = 0;

            // Print preview
            using (PrintDocument printDocument = new PrintDocument())
            {
                printDocument.PrintPage += new PrintPageEventHandler(PrintPage);
                using (var printPreviewDialog = new PrintPreviewDialog() {Document = printDocument})
                {
                    printPreviewDialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Deletes the selected node after asking. Whether deleting is allowed is decided earlier
        /// by barcodeTree_AfterSelect, which turns the menu items on or off.
        /// </summary>
        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            DeleteTreeNode(barcodeTree.SelectedNode);
        }

        /// <summary>
        /// Builds a customer barcode with a translated default name and comment, then shows it in
        /// the editor. It is added to the tree only when the editor raises BarcodeChanged, so
        /// cancelling leaves the tree unchanged.
        /// </summary>
        private void menuItemInsertBarcodeCustomer_Click(object sender, EventArgs e)
        {
            string name = String.Format("{0} {1}", dictionary["NEW_OBJECT"], dictionary["BARCODE"]);
            BarcodeCustomer newBarcode = new BarcodeCustomer(dictionary, targetContainer, name, false);
            newBarcode.Comment = dictionary["COMMENT"];
            Barcode selectedNode = (Barcode) barcodeTree.SelectedNode;
            // With nothing selected, the new barcode goes under the tree root.
            if (selectedNode == null)
            {
                selectedNode = (Barcode) barcodeTree.Root;
            }
            // The new barcode has no Parent yet. ParentIdentifier is what lets BarcodeChanged find
            // the node it belongs under.
            newBarcode.ParentIdentifier = selectedNode.PathIdentifiers;
            // Under a free series the new barcode takes over the series' Mode, and the series'
            // Vcode becomes its FirstVcode.
            if (selectedNode is BarcodeFreeSeries)
            {
                newBarcode.Mode = ((BarcodeFreeSeries) selectedNode).Mode;
                newBarcode.FirstVcode = ((BarcodeFreeSeries) selectedNode).Vcode;
            }
            using (BarcodeEditor barcodeEditor = new BarcodeEditor(targetContainer, newBarcode, dictionary))
            {
                barcodeEditor.BarcodeChanged += new ObjectChangedHandler(BarcodeChanged);
                barcodeEditor.ShowDialog(this);
            }
        }

        /// <summary>
        /// Creates a non-system simple barcode starting with the code string "0" and opens it in
        /// SimpleEditor. As with the other insert handlers, it joins the tree only through
        /// BarcodeChanged.
        /// </summary>
        private void menuItemInsertBarcodeSimple_Click(object sender, EventArgs e)
        {
            string name = String.Format("{0} {1}", dictionary["NEW_OBJECT"], dictionary["BARCODE"]);
            BarcodeSimple newBarcode = new BarcodeSimple(dictionary, name);
            newBarcode.Comment = dictionary["COMMENT"];
            newBarcode.BarcodeString = "0";
            newBarcode.IsSystem = false;

            Barcode selectedNode = (Barcode) barcodeTree.SelectedNode;
            if (selectedNode == null)
            {
                selectedNode = (Barcode) barcodeTree.Root;
            }
            newBarcode.ParentIdentifier = selectedNode.PathIdentifiers;
            using (SimpleEditor simpleEditor = new SimpleEditor(newBarcode, dictionary))
            {
                simpleEditor.SimpleChanged += new ObjectChangedHandler(BarcodeChanged);
                simpleEditor.ShowDialog(this);
            }
        }

        /// <summary>
        /// Creates a firer-info barcode and opens FirerEditor. It is placed under the selected
        /// node, or under the root, when the editor reports a change.
        /// </summary>
        private void menuItemInsertFirerInfo_Click(object sender, EventArgs e)
        {
            string name = String.Format("{0} {1}", dictionary["NEW_OBJECT"], dictionary["FIRER"]);
            BarcodeFirer newBarcode = new BarcodeFirer(dictionary, name, false);

            Barcode selectedNode = (Barcode) barcodeTree.SelectedNode;
            if (selectedNode == null)
            {
                selectedNode = (Barcode) barcodeTree.Root;
            }
            newBarcode.ParentIdentifier = selectedNode.PathIdentifiers;
            using (FirerEditor firerEditor = new FirerEditor(newBarcode, dictionary))
            {
                firerEditor.FirerChanged += new ObjectChangedHandler(BarcodeChanged);
                firerEditor.ShowDialog(this);
            }
        }

        /// <summary>
        /// Unlike the other insert handlers, a folder is added at once as the last child of the
        /// selected node or the root. It is then shown, selected and opened for renaming.
        /// </summary>
        private void menuItemInsertDirectory_Click(object sender, EventArgs e)
        {
            string name = String.Format("{0} {1}", dictionary["NEW_OBJECT"], dictionary["DIRECTORY"]);
            Barcode newDirectory = new Barcode(dictionary, name, false);
            Barcode selectedNode = (Barcode) barcodeTree.SelectedNode;
            if (selectedNode == null)
            {
                selectedNode = (Barcode) barcodeTree.Root;
            }
            // Using Children.Count as the index puts the folder after all existing children.
            selectedNode.AddChild(newDirectory, selectedNode.Children.Count);
            barcodeTree.Requery(selectedNode);
            barcodeTree.EnsureVisible(newDirectory);
            barcodeTree.SelectedNode = newDirectory;
            barcodeTree.Refresh();
            barcodeTree.BeginEdit(newDirectory);
        }


        /// <summary>
        /// Shows the selected barcode and updates menu states. Renaming, deleting and editing are
        /// allowed only for a node that is not a system node and is not a direct child of the model
        /// root. Top-level entries are therefore always locked.
        /// </summary>
        private void barcodeTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Barcode selectedNode = (Barcode) barcodeTree.SelectedNode;
            barcodeControl.Barcode = selectedNode;
            bool canEdit = !selectedNode.IsSystem && selectedNode.Parent != barcodeModel.Root;
            barcodeTree.LableEdit = canEdit;
            barcodeControl.LockComment = !canEdit;
            menuItemDelete.Enabled = canEdit;
            mToolStripMenuItemDelete.Enabled = canEdit;
            menuItemEdit.Enabled = canEdit;
            mToolStripMenuItemEdit.Enabled = canEdit;
            // Copying a barcode image needs the node to have at least one barcode of its own.
            menuItemClipboardCode.Enabled = selectedNode.NumberOfBarcodes != 0;
            mToolStripMenuItemCopyCode.Enabled = selectedNode.NumberOfBarcodes != 0;
            // Copying a whole folder needs at least one direct child with barcodes; see
            // getEnableCheck.
            menuItemClipboardFolder.Enabled = getEnableCheck(selectedNode);
            mToolStripMenuItemCopyAllEntries.Enabled = getEnableCheck(selectedNode);
            // A shortcut file can be made only for a folder that is not a system node, has no
            // barcode of its own and has at least one child.
            if (!selectedNode.IsSystem &&
                selectedNode.NumberOfBarcodes == 0 &&
                selectedNode.Children.Count > 0)
            {
                mMenuItemCreateShortcutFile.Enabled = true;
            }
            else
            {
                mMenuItemCreateShortcutFile.Enabled = false;
            }
        }

        private void BarcodeLibrary_Resize(object sender, EventArgs e)
        {
            // barcodeControl is redrawn so the barcode scales to the new size.
            barcodeControl.Refresh();
        }

        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            barcodeControl.Refresh();
        }

        /// <summary>
        /// Moves a dragged node under the node it is dropped on. The dragged node is found again
        /// from the path string set in barcodeTree_ItemDrag. The drop is refused when the target is
        /// the dragged node or one of its descendants, which would cut that part of the tree off.
        /// </summary>
        private void barcodeTree_DragDrop(object sender, DragEventArgs e)
        {
            // The mouse locations are relative to the screen, so they must be
            // converted to client coordinates.

            ITreeNode targetNode = barcodeTree.GetNodeAt(barcodeTree.PointToClient(new Point(e.X, e.Y)));
            // The path string is turned back into a node by the model. A path that no longer
            // resolves gives null, and the drop is ignored.
            ITreeNode movedNode = barcodeModel.GetBarcodeBecauseOfPathIndizes(e.Data.GetData(DataFormats.Text).ToString());

            if (targetNode != null && movedNode != null)
            {
                bool isOk = true;
                // Walks up from the target to the top. Meeting the dragged node on the way means
                // the target lies inside it.
                for (ITreeNode ancestorNode = targetNode;
                     ancestorNode != null && isOk;
                     ancestorNode = ancestorNode.GetParent())
                {
                    if (ancestorNode == movedNode)
                    {
                        isOk = false;
                    }
                }
                if (movedNode is Barcode)
                {
                    Barcode origNode = (Barcode) movedNode;
                    // A system barcode is replaced by its Clone() result, and that copy is the one
                    // moved, so the system node stays where it was.
                    if (origNode.IsSystem)
                    {
                        origNode = (Barcode) origNode.Clone();
                        movedNode = origNode;
                    }
                }

                if (isOk)
                {
                    // The old parent is read before SetParent changes it, so both the old and the
                    // new parent can be refreshed in the tree.
                    ITreeNode parentNode = movedNode.GetParent();
                    movedNode.SetParent(targetNode);
                    barcodeTree.Requery(parentNode);
                    barcodeTree.Requery(targetNode);
                    barcodeTree.EnsureVisible(movedNode);
                    barcodeTree.SelectedNode = movedNode;
                    barcodeTree.Refresh();
                }
            }
        }


        /// <summary>
        /// Only text data is accepted, which matches the path string that barcodeTree_ItemDrag
        /// passes. Anything else is refused.
        /// </summary>
        private void barcodeTree_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void barcodeTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Item is Barcode)
            {
                Barcode selectedItem = (Barcode) e.Item;
                // Direct children of the model root cannot be dragged. The data sent is the node's
                // PathIndizes string, not the node itself.
                if (selectedItem.Parent != barcodeModel.Root)
                {
                    // Set the drag cursor
                    barcodeTree.DoDragDrop(selectedItem.PathIndizes,
                                           DragDropEffects.Move | DragDropEffects.Copy);
                }
            }
        }

        /// <summary>
        /// Saves on close only if LoadData managed to build the model. After a failed load there is
        /// nothing to save.
        /// </summary>
        private void BarcodeLibrary_Closing(object sender, CancelEventArgs e)
        {
            if (barcodeModel != null)
            {
                barcodeModel.saveCustomerBarcodes(mProjectFileContainer.CustomerBarcodesFile());
            }
        }

        private void barcodeTree_DoubleClick(object sender, EventArgs e)
        {
            // Is save to call menuItemEdit, because it checks ebery single node and
            // invokes the right method if possible
            menuItemEdit_Click(sender, e);
        }

        /// <summary>
        /// Puts a barcode reported by an editor into the tree. The parent is found from Parent, or
        /// else from ParentIdentifier, or else the root is used. If the barcode's ChildIndex points
        /// to an existing child, that child is replaced at the same position; otherwise the barcode
        /// is appended. Example: ChildIndex 2 replaces the old child at index 2, while a new
        /// barcode with a negative index is added at the end.
        /// </summary>
        private void BarcodeChanged(object sender)
        {
            Barcode newBarcode = (Barcode) sender;
            Barcode parent = newBarcode.Parent;
            if (parent == null)
            {
                parent = barcodeModel.GetBarcodeBecauseOfPath(newBarcode.ParentIdentifier);
            }
            if (parent == null)
            {
                parent = barcodeModel.Root;
            }

            Barcode oldChild;
            int newIndex = newBarcode.ChildIndex;
            if (newIndex >= 0)
            {
                oldChild = (Barcode) parent.ChildAt(newIndex);
            }
            else
            {
                oldChild = null;
            }

            if (oldChild == null)
            {
                // New barcodes with no child slot yet are appended to the parent.
                parent.Add(newBarcode);
            }
            else
            {
                // The old child's index is read before it is removed, so the edited barcode goes
                // back into exactly the same position.
                int index = parent.IndexOf(oldChild);
                parent.RemoveChild(oldChild);
                parent.AddChild(newBarcode, index);
            }
            // The parent is requeried first so the tree has a node for the barcode before it is
            // shown, selected and relabelled.
            barcodeTree.Requery(parent);
            barcodeTree.EnsureVisible(newBarcode);
            barcodeTree.SelectedNode = newBarcode;
            barcodeTree.SetTreeNodeText(newBarcode, newBarcode.ToString());
            barcodeControl.Refresh();
        }

        /// <summary>
        /// The search dialog is created on first use and then reused, so it keeps its state between
        /// searches. It is shown modally.
        /// </summary>
        private void menuItemSearch_Click(object sender, EventArgs e)
        {
            if (SearchDialoge == null)
                SearchDialoge = new SearchDialoge(this, null, dictionary);
            SearchDialoge.ShowDialog(this);
            SearchDialoge.Select();
        }

        /// <summary>
        /// Puts the selected node's barcode on the clipboard as RTF. Draw renders it with labels at
        /// size 60 in 9-point Arial into a RichTextBox that is never shown, and that box's Rtf is
        /// then copied.
        /// </summary>
        private void menuItemClipboardCode_Click(object sender, EventArgs e)
        {
            if (barcodeTree.SelectedNode is Barcode)
            {
                Barcode selectedBarcode = (Barcode) barcodeTree.SelectedNode;
                using (RichTextBox barcodeRichTextBox = new RichTextBox())
                using (Font font = new Font("Arial", 9))
                {
                    Hashtable parameters = new Hashtable(4);
                    parameters.Add("ENABLE_LABLES", true);
                    parameters.Add("BARCODE_SIZE", 60F);
                    parameters.Add("FONT", font);
                    selectedBarcode.Draw(barcodeRichTextBox, parameters);
                    Clipboard.Clear();
                    Clipboard.SetData(DataFormats.Rtf, barcodeRichTextBox.Rtf);
                }
            }
        }

        /// <summary>
        /// Same as copying the barcode, but with the target container and comment added to the
        /// parameters, so the whole entry is drawn.
        /// </summary>
        private void menuItemClipboardEntry_Click(object sender, EventArgs e)
        {
            if (barcodeTree.SelectedNode is Barcode)
            {
                Barcode selectedBarcode = (Barcode) barcodeTree.SelectedNode;
                using (RichTextBox barcodeRichTextBox = new RichTextBox())
                using (Font font = new Font("Arial", 9))
                {
                    Hashtable parameters = new Hashtable(4);
                    parameters.Add("ENABLE_LABLES", true);
                    parameters.Add("BARCODE_SIZE", 60F);
                    parameters.Add("FONT", font);
                    parameters.Add("TARGET_CONTAINER", targetContainer);
                    parameters.Add("COMMENT", true);
                    selectedBarcode.Draw(barcodeRichTextBox, parameters);
                    Clipboard.Clear();
                    Clipboard.SetData(DataFormats.Rtf, barcodeRichTextBox.Rtf);
                }
            }
        }

        /// <summary>
        /// Switches the dictionary language and retranslates every menu item, context menu item and
        /// the window title. It runs only when the dictionary is loaded and the language changes,
        /// or when force is set. A new language is saved to settings only if it differs from the
        /// stored value.
        /// </summary>
        private void updateLanguage(string newLanguage, bool force)
        {
            if ((dictionary != null) && ((dictionary.Language != newLanguage) || force))
            {
                if (newLanguage != Properties.Settings.Default.ApplicationLanguage)
                {
                    Properties.Settings.Default.ApplicationLanguage = newLanguage;
                    Properties.Settings.Default.Save();
                }
                dictionary.Language = newLanguage;
                menuItemProgram.Text = dictionary["PROGRAM"];
                // The update menu text is made from the translated "UPDATE" word, the container's
                // CompanyName and "Data". mMenuItemCreateShortcutFile_Click builds its dialog
                // title the same way.
                mMenuItemUpdateData.Text = string.Format("{0} {1}Data", dictionary["UPDATE"], ProjectFileContainer.CompanyName);
                mMenuItemCreateShortcutFile.Text = dictionary["CREATE_SHORTCUT_FILE"];
                menuItemSave.Text = dictionary["SAVE"];
                menuItemExit.Text = dictionary["EXIT"];

                menuItemEntry.Text = dictionary["ENTRY"];
                menuItemEdit.Text = dictionary["EDIT"];
                menuItemClipboard.Text = dictionary["COPY_INTO_CLIPBOARD"];
                menuItemClipboardCode.Text = dictionary["BARCODE"];
                menuItemClipboardEntry.Text = dictionary["ENTRY"];
                menuItemClipboardFolder.Text = dictionary["DIRECTORY"];
                menuItemPrint.Text = dictionary["PRINT"];
                menuItemDelete.Text = dictionary["DELETE"];
                menuItemSearch.Text = dictionary["SEARCH"];

                menuItemInsert.Text = dictionary["INSERT"];
                menuItemInsertBarcodeCustomer.Text = dictionary["CUSTOMER_BARCODE"];
                menuItemInsertBarcodeSimple.Text = dictionary["BARCODE"];
                menuItemInsertFirerInfo.Text = dictionary["FIRER_INFO"];
                menuItemInsertDirectory.Text = dictionary["DIRECTORY"];

                menuItemSettings.Text = dictionary["SETTINGS"]+ "...";
                menuItemHelp.Text = dictionary["HELP"];
                menuItemAbout.Text = dictionary["ABOUT"];
                menuItemHelpItem.Text = dictionary["HELP"];

                // The title shows the stored version setting, the translated library name and the
                // container's current version.
                Text = string.Format("{0} {1}: {2}", Properties.Settings.Default.SA_Version, dictionary["BARCODE_LIBRARY"], mProjectFileContainer.GetCurrentVersion());

                mToolStripMenuItemCopyAllEntries.Text = dictionary["DIRECTORY"];
                mToolStripMenuItemCopy.Text = dictionary["COPY_INTO_CLIPBOARD"];
                mToolStripMenuItemCopyCode.Text = dictionary["BARCODE"];
                mToolStripMenuItemCopyEntry.Text = dictionary["ENTRY"];
                mToolStripMenuItemDelete.Text = dictionary["DELETE"];
                mToolStripMenuItemEdit.Text = dictionary["EDIT"];
                mToolStripMenuItemInsert.Text = dictionary["INSERT"];
                mToolStripMenuItemBarcode.Text = dictionary["CUSTOMER_BARCODE"];
                mToolStripMenuItemShooterInfo.Text = dictionary["FIRER_INFO"];
                mToolStripMenuItemBarcodeSimple.Text = dictionary["BARCODE"];
                mToolStripMenuItemDirectory.Text = dictionary["DIRECTORY"];
                mToolStripMenuItemPrint.Text = dictionary["PRINT"];
                // Setting Root to null and then back makes the tree rebuild all nodes, so their
                // labels are read again in the new language.
                barcodeTree.Root = null;
                barcodeTree.Root = barcodeModel.Root;
                barcodeTree.Refresh();
                barcodeTree.Focus();
                Refresh();
            }
        }

        /// <summary>
        /// The about box is reused unless the user closed and disposed it, in which case a new one
        /// is created.
        /// </summary>
        private void menuItemAbout_Click(object sender, EventArgs e)
        {
            if ((aboutBox == null) || aboutBox.IsDisposed)
            {
                aboutBox = new AboutBox(new ProductInfo(dictionary["BARCODE_LIBRARY"], Application.CompanyName,
                    ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute))).Copyright)
                    { ApplicationVersion = Application.ProductVersion });
            }
            aboutBox.ShowDialog(this);
        }

        /// <summary>
        /// Opens the help PDF for the current language, falling back to the English file, with the
        /// file-type handler the system has registered. If neither file exists, a message names the
        /// English path.
        /// </summary>
        private void menuItemHelpItem_Click(object sender, EventArgs e)
        {
            string startupPath = Path.Combine(Application.StartupPath, "Help");
            string pdfFileName = Path.Combine(startupPath, string.Format("BarcodeLibrary_{0}.pdf", dictionary.Language));
            if (!File.Exists(pdfFileName))
                pdfFileName = Path.Combine(startupPath, "BarcodeLibrary_English.pdf");
            if (File.Exists(pdfFileName))
                Process.Start(pdfFileName);
            else
                MessageBox.Show(string.Format("Help file '{0}' not available!", pdfFileName), "File not found", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Copies the selected folder and each direct child that has barcodes to the clipboard as
        /// one RTF text, with three blank lines between entries. Children without barcodes are
        /// skipped. Deeper levels are not included.
        /// </summary>
        private void menuItemClipboardFolder_Click(object sender, EventArgs e)
        {
            Barcode selectedBarcode = (Barcode) barcodeTree.SelectedNode;
            Barcode childNode = null;
            using (RichTextBox barcodeRichTextBox = new RichTextBox())
            using (Font font = new Font("Arial", 9))
            {
                Hashtable parameters = new Hashtable(4);
                Clipboard.Clear();
                barcodeRichTextBox.SelectionFont = font;
                parameters.Add("ENABLE_LABLES", true);
                parameters.Add("BARCODE_SIZE", 60F);
                parameters.Add("FONT", font);
                parameters.Add("TARGET_CONTAINER", targetContainer);
                parameters.Add("COMMENT", true);
                selectedBarcode.Draw(barcodeRichTextBox, parameters);

                barcodeRichTextBox.AppendText(Environment.NewLine + Environment.NewLine + Environment.NewLine);

                // This uses the shared currentNode field as its counter and leaves it at the child
                // count. Printing resets it before it starts.
                currentNode = 0;
                while (currentNode < selectedBarcode.ChildCount())
                {
                    childNode = (Barcode) selectedBarcode.ChildAt(currentNode);
                    if (childNode.NumberOfBarcodes != 0)
                    {
                        childNode.Draw(barcodeRichTextBox, parameters);
                        barcodeRichTextBox.AppendText(Environment.NewLine + Environment.NewLine + Environment.NewLine);
                    }
                    currentNode++;
                }
                Clipboard.SetData(DataFormats.Rtf, barcodeRichTextBox.Rtf);
            }
        }

        /// <summary>
        /// Read-only access to the loaded model. It is null until LoadData succeeds.
        /// </summary>
        public BarcodeModel BarcodeModel
        {
            get { return barcodeModel; }
        }

        public Bravorio.Legacy.Common.TreeView7.TreeView7 BarcodeTree
        {
            get { return barcodeTree; }
        }

        /// <summary>
        /// The search dialog is created by menuItemSearch_Click and kept here for reuse.
        /// </summary>
        public SearchDialoge SearchDialoge { get; set; }

        /// <summary>
        /// Ueberprueft, ob ein Kind der angegebenen Node Strichcodes enthaelt.
        /// </summary>
        /// <param name="selectedNode"></param>
        /// <returns></returns>
        private static bool getEnableCheck(Barcode selectedNode)
        {
            // Returns true as soon as any direct child has a barcode of its own. Grandchildren are
            // not checked, and a node with no children gives false.
            bool active = false;

                    for (int i = 0; i < selectedNode.ChildCount(); i++)
                    {
                        if (((Barcode)selectedNode.ChildAt(i)).NumberOfBarcodes != 0)
                        {
                        active = true;
                    }
                }

            return active;
        }

        /// <summary>
        /// Asks for confirmation, naming the node, then removes it from its parent together with
        /// everything below it and refreshes the parent in the tree. A null node does nothing. No
        /// check for system nodes is made here; the menu enabling takes care of that.
        /// </summary>
        private void DeleteTreeNode(ITreeNode node)
        {
            if (node != null)
            {
                if (MessageBox.Show(
                    String.Format(dictionary["DELETE_SUBOBJECTS"], node.ToString()),
                    dictionary["DELETE"], MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes)
                {
                    // The parent is read first because the node is detached by RemoveChild, and
                    // the parent is needed for the tree refresh.
                    ITreeNode parent = node.GetParent();
                    parent.RemoveChild(node);
                    barcodeTree.Requery(parent);
                    barcodeTree.Refresh();
                }
            }
        }

        /// <summary>
        /// The settings dialog is created once and reused. Unless it was cancelled, the language
        /// saved in settings is applied without force, so nothing is redrawn when the language did
        /// not change.
        /// </summary>
        private void menuItemSettings_Click(object sender, EventArgs e)
        {
            if (mSettingsDialog == null)
                mSettingsDialog = new Forms.SettingsDialog(dictionary, mProjectFileContainer);
            if (mSettingsDialog.ShowDialog(this) != DialogResult.Cancel)
            {
                updateLanguage(Properties.Settings.Default.ApplicationLanguage, false);
            }
        }

        /// <summary>
        /// Saves the customer barcodes, then copies the saved file into the export folder as
        /// CustomerBarcodes.txt. If no export folder is set, the user picks one and it is stored
        /// for next time. Nothing is exported if the saved file cannot be found.
        /// </summary>
        private void mMenuItemUpdateData_Click(object sender, EventArgs e)
        {
            barcodeModel.saveCustomerBarcodes(mProjectFileContainer.CustomerBarcodesFile(), false);
            // Path.Combine returns the second part unchanged when it is an absolute path, so this
            // also works when CustomerBarcodesFile() returns a full path.
            string sourceFilePath = Path.Combine(Application.StartupPath, mProjectFileContainer.CustomerBarcodesFile());
            if (File.Exists(sourceFilePath))
            {
                string exportPath = Properties.Settings.Default.ExportPath;
                // A configured export folder that no longer exists is created again rather than
                // asking the user for a new one.
                if (!Directory.Exists(exportPath) && !string.IsNullOrEmpty(exportPath))
                {
                    Directory.CreateDirectory(exportPath);
                }
                if (!string.IsNullOrEmpty(exportPath))
                {
                    CopyFile(sourceFilePath, Path.Combine(exportPath, cCustomerBarcodesFile));
                }
                else
                {
                    // Only reached when no export path is set. The folder chosen is saved before
                    // copying, so later exports go there without asking.
                    if (FolderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        Properties.Settings.Default.ExportPath = FolderBrowserDialog.SelectedPath;
                        Properties.Settings.Default.Save();
                        CopyFile(sourceFilePath, Path.Combine(FolderBrowserDialog.SelectedPath, cCustomerBarcodesFile));
                    }
                }
            }
        }

        /// <summary>
        /// Copies a file. If the target already exists, the user is asked whether to overwrite it;
        /// answering No leaves the existing file untouched and copies nothing.
        /// </summary>
        private void CopyFile(string sourceFileName, string destinationFileName)
        {
            if (File.Exists(destinationFileName))
            {
                if (MessageBox.Show(string.Format(dictionary["FILE_EXIST"], destinationFileName),
                                    dictionary["INFO"], MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) ==
                    DialogResult.Yes)
                {
                    File.Delete(destinationFileName);
                    File.Copy(sourceFileName, destinationFileName);
                }
            }
            else
            {
                File.Copy(sourceFileName, destinationFileName);
            }
        }

        /// <summary>
        /// Writes the program entries of the selected folder to SCPrograms.ini in the program
        /// folder. If any were written, the user saves a copy under a name that always starts with
        /// "SCPrograms_" and ends in ".ini". If the count is zero, a message says there are no
        /// barcodes.
        /// </summary>
        private void mMenuItemCreateShortcutFile_Click(object sender, EventArgs e)
        {
            Barcode selectedBarcode = barcodeTree.SelectedNode as Barcode;
            if (selectedBarcode != null)
            {
                // The count returned tells whether the selection held anything to write. Zero
                // means no file is offered for saving.
                int count = barcodeModel.SaveScPrograms(cScProgramsFile, selectedBarcode);
                if (count != 0)
                {
                    using (SaveFileDialog saveFileDialog = new SaveFileDialog()
                        {
                            Filter = string.Format("ScProgramFiles ({0}_*{1})|{0}_*{1}", Path.GetFileNameWithoutExtension(cScProgramsFile), Path.GetExtension(cScProgramsFile)),
                            Title = string.Format("{0} {1}Data", dictionary["UPDATE"], ProjectFileContainer.CompanyName),
                            InitialDirectory = Properties.Settings.Default.ExportPath,
                            DefaultExt = Path.GetExtension(cScProgramsFile)
                        })
                    {
                        if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            // The extension the user typed is replaced and the prefix is added if
                            // missing. For example, "club.txt" becomes "club.ini" and then
                            // "SCPrograms_club.ini", in the folder the user chose.
                            string fileName = Path.GetFileNameWithoutExtension(saveFileDialog.FileName) +
                                              Path.GetExtension(cScProgramsFile);
                            string prefix = Path.GetFileNameWithoutExtension(cScProgramsFile) + "_";
                            if (!fileName.StartsWith(prefix))
                            {
                                fileName = fileName.Insert(0, prefix);
                            }
                            fileName = Path.Combine(Path.GetDirectoryName(saveFileDialog.FileName), fileName);
                            // An existing file is deleted without asking. The save dialog's own
                            // overwrite prompt is the only warning.
                            if (File.Exists(fileName))
                                File.Delete(fileName);
                            File.Copy(Path.Combine(Application.StartupPath, cScProgramsFile), fileName);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("The selection contains no barcodes.", dictionary["INFO"], MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Checks a finished inline rename. A null label means the edit was cancelled and nothing
        /// happens. A name containing dots is refused: the node is renamed without the dots ("a.b"
        /// becomes "ab") and editing starts again. Either way the delete items turned off by
        /// barcodeTree_BeforeLableEdit are enabled again only once a valid name is accepted.
        /// </summary>
        private void barcodeTree_AfterLableEdit(object sender, NodeLabelEditEventArgs e)
        {
            // reject illegale label
            if (e.Label != null)
            {
                if (e.Label.Contains("."))
                {
                    MessageBox.Show(Properties.Resources.Message_DotsNotAllowed, dictionary["INFO"], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.CancelEdit = true;
                    // The tree's own edit is cancelled, but the node is given the name with the
                    // dots removed, so the new edit starts from the corrected text.
                    barcodeTree.SelectedNode.SetName(e.Label.Replace(".", ""));
                    e.Node.Text = barcodeTree.SelectedNode.ToString();
                    e.Node.BeginEdit();
                }
                else
                {
                    // The barcode panel is refreshed so it shows the new name.
                    barcodeControl.RefreshInterleave2of5Control();
                    menuItemDelete.Enabled = true;
                    mToolStripMenuItemDelete.Enabled = true;
                    e.Node.EndEdit(false);
                }
            }
        }

        /// <summary>
        /// Delete is turned off while a label is being edited, so the Delete shortcut bound to
        /// menuItemDelete cannot remove the node while the user deletes text.
        /// </summary>
        private void barcodeTree_BeforeLableEdit(object sender, NodeLabelEditEventArgs e)
        {
            menuItemDelete.Enabled = false;
            mToolStripMenuItemDelete.Enabled = false;
        }

        #endregion

        #endregion

        #endregion
    }
}
