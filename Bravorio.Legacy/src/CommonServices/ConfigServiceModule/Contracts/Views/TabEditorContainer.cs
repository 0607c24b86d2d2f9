/*
 * Shows configuration editors as pages of a multi-line tab control, one page per editor.
 * InsertElement titles the page with the editor's caption and adds its icon, shrunk to 16 pixels
 * when wider. It then docks the editor to fill the page and records it. The recorded list drives
 * HasChanged for all pages together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;

namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views
{
    public class TabEditorContainer : DevExpress.XtraTab.XtraTabControl, IConfigEditorContainer
    {
        public event EventHandler ValuesChanged;

        #region Constructor

        public TabEditorContainer()
        {
            InitializeComponent();
            mEditorList = new List<IConfigBaseEditor>();
        }

        public TabEditorContainer(string caption, Icon icon)
            : this()
        {
            this.Caption = caption;
            this.Icon = icon;
        }

        #endregion
        #region Properties

        public IConfigBaseEditor[] EditorList
        {
            // Returns a new array on each call, so callers cannot alter the internal list through
            // it.
            get { return mEditorList.ToArray(); }
        }

        #endregion
        #region Public Methods

        public void InsertElement(IConfigBaseEditor configBaseEditor)
        {
            DevExpress.XtraTab.XtraTabPage page = new DevExpress.XtraTab.XtraTabPage();
            page.Text = configBaseEditor.Caption;

            if (configBaseEditor.Icon != null)
            {
                Image pageImage = configBaseEditor.Icon.ToBitmap();
                // Only the width is tested. Example: a 32 by 32 icon bitmap is replaced by a 16 by
                // 16 thumbnail, while a 16 by 16 one is used unchanged.
                if (pageImage.Size.Width > 16)
                {
                    // The requested size is fixed at 16 by 16, so the thumbnail is square whatever
                    // the source's aspect ratio.
                    Image thumbnail = pageImage.GetThumbnailImage(16, 16, null, new IntPtr());
                    // The thumbnail is a separate image, so the larger bitmap is disposed once it
                    // has been replaced.
                    pageImage.Dispose();
                    pageImage = thumbnail;
                }
                page.Image = pageImage;
            }
            page.Controls.Add(configBaseEditor.Editor);
            // Docking to fill makes the editor take the page's size instead of its own.
            configBaseEditor.Editor.Dock = DockStyle.Fill;

            this.TabPages.Add(page);

            // List order matches tab order, since both are appended in the same call.
            mEditorList.Add(configBaseEditor);
        }

        #endregion

        #region IConfigEditorContainer Member

        /// <summary>
        /// Zeigt an, ob Einstellungen in der Konfiguration geändert wurden
        /// </summary>
        public bool HasChanged
        {
            get
            {
                foreach (IConfigBaseEditor editor in mEditorList)
                {
                    // True once any editor reports a change; an empty container reports false.
                    if (editor.HasChanged)
                        return true;
                }

                return false;
            }
            set
            {
                // Any assignment clears the flag on every editor added so far, so the getter then
                // reads false.
                mEditorList.ForEach(editor => { editor.HasChanged = false; });
            }
        }


        public Control Editor
        {
            get { return this; }
        }

        public ConfigEditorContext EditorContext
        {
            // Reading this throws, as the container has no context of its own.
            get { throw new System.NotSupportedException(); }
        }

        #endregion
        #region IConfigBaseEditor Member

        /// <summary>
        /// Set only by the two-argument constructor; otherwise Caption and Icon stay null.
        /// </summary>
        public string Caption { get; private set; }

        public Icon Icon { get; private set; }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BeginInit();
            this.SuspendLayout();
            // 
            // TabEditorContainer
            // 
            this.MultiLine = DevExpress.Utils.DefaultBoolean.True;
            this.Name = "ConfigControl";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(319, 314);
            this.EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        #region private members
        private List<IConfigBaseEditor> mEditorList;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
