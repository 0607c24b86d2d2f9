using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;

namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views
{
    /// <summary>
    /// Basis-Version eines Editors, der als Dokument-Editor in das Config-Edit Dokumentfenster verwendet werden kann
    /// </summary>
	public class BaseEditorControl : DevExpress.XtraEditors.XtraUserControl, IConfigEditor
    {
        /// <summary>
        /// Event: Mitteilung, dass sich im Editor Werte in der Konfiguration geändert haben.
        /// </summary>
        public event EventHandler ValuesChanged;

        #region Member

        /// <summary>
        /// Caption des Editors
        /// </summary>
        protected string mCaption = string.Empty;

        /// <summary>
        /// Icon des Editors
        /// </summary>
        protected Icon mIcon = null;

        /// <summary>
        /// Zeigt an, ob Einstellungen in der Konfiguration geändert wurden
        /// </summary>
        protected bool mHasChanged = false;

        /// <summary>
        /// Konfigurationseinstellungen, die der Editor als Satz zu bearbeiten hat
        /// </summary>
        protected object mEditValue;

        /// <summary>
        /// embedded context
        /// </summary>
        protected ConfigEditorContext mEditorContext;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Editor Klasse
        /// </summary>
        public BaseEditorControl()
        {
            InitializeComponent();
            mEditorContext = new ConfigEditorContext();
        }

        #endregion

        #region Private Methods

        protected virtual void OnValuesChanged()
        {
            if (ValuesChanged != null)
                this.ValuesChanged(this, EventArgs.Empty);

            mHasChanged = true;
        }

        #endregion

        #region IConfigEditor Members

        /// <summary>
        /// Zu bearbeitende Werte in der Konfiguration
        /// </summary>
        public object EditValue
        {
            get { return mEditValue; }
            set
            {
                mEditValue = value;
                mHasChanged = false;
            }
        }

        /// <summary>
        /// Editor Caption.
        /// </summary>
        public string Caption
        {
            get { return mCaption; }
        }

        /// <summary>
        /// Editor Icon.
        /// </summary>
        public Icon Icon
        {
            get { return mIcon; }
        }

        /// <summary>
        /// Zeigt an, ob Einstellungen in der Konfiguration geändert wurden
        /// </summary>
        public bool HasChanged
        {
            get { return mHasChanged; }
            set { mHasChanged = value; }
        }

        /// <summary>
        /// Panel Object für Dokument-Editor
        /// </summary>
        public Control Editor
        {
            get { return this; }
        }

        /// <summary>
        /// embedded context
        /// </summary>
        public ConfigEditorContext EditorContext
        {
            get { return mEditorContext; }
        }

        /// <summary>
        /// Sichtbarkeit des Editors
        /// </summary>
        bool IConfigEditor.Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }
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
            this.SuspendLayout();
            // 
            // BaseEditorControl
            // 
            this.Name = "BaseEditorControl";
            this.ResumeLayout(false);
        }

        #endregion
    } // class BaseEditorControl
}// namespace
