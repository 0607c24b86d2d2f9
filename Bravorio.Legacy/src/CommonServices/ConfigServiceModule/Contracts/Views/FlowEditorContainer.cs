/*
 * Stacks configuration editors top to bottom in one borderless panel. InsertElement wraps each
 * editor in a ConfigGroupControl, which shows the editor's caption and icon above it. It then
 * places the wrapper at a running Y offset and records the editor. The recorded list drives
 * HasChanged for the whole stack.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;

namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views
{
    public class FlowEditorContainer : DevExpress.XtraEditors.PanelControl, IConfigEditorContainer
    {
        public event EventHandler ValuesChanged;

        #region Constructor

        public FlowEditorContainer()
        {
            InitializeComponent();
            // Running offset where the next group goes. It only grows, since this class has no way
            // to remove a group.
            mNextControlYPosition = 0;
            mEditorList = new List<IConfigBaseEditor>();
        }

        public FlowEditorContainer(string caption, Icon icon)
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

        /// <summary>
        /// Groups keep their insertion order. Example: a first group 80 pixels tall lands at Y 0
        /// and moves the offset to 80, so a second group lands at Y 80. Positions are set once here
        /// and are not moved if a group's height changes later.
        /// </summary>
        public void InsertElement(IConfigBaseEditor configBaseEditor)
        {
            ConfigGroupControl groupControl = new ConfigGroupControl(configBaseEditor);
            this.Controls.Add(groupControl);
            groupControl.Location = new System.Drawing.Point(0, mNextControlYPosition);
            mNextControlYPosition += groupControl.Height;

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
                // True as soon as one editor reports a change; an empty container reports false.
                foreach (IConfigBaseEditor editor in mEditorList)
                {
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
            // Containers have no context of their own, so reading this throws.
            get { throw new System.NotSupportedException(); }
        }

        #endregion
        #region IConfigBaseEditor Member

        /// <summary>
        /// Set only by the two-argument constructor; the parameterless one leaves Caption and Icon
        /// null.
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
            // FlowEditorContainer
            // 
            this.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Name = "ConfigControl";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(319, 314);
            this.EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        #region private members
        private List<IConfigBaseEditor> mEditorList;
        private int mNextControlYPosition;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
