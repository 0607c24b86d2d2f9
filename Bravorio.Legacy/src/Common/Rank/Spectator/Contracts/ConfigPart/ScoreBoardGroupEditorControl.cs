/*
 * Provides the panel that edits a SimpleScoreBoardConfigGroup held in the inherited mEditValue,
 * with four color pickers and three read-only font fields. OnLoad copies the object's values into
 * the controls while mIsInitializing is set, so the change handlers fired by that filling do not
 * write anything back. After that, each color handler writes its picker's color into the shared
 * object and calls OnValuesChanged. A font can be changed only through its field's button, which
 * opens the shared FontDialog and stores the chosen Font in the field's Tag and its description in
 * Text. The field's change handler then copies the Tag font into the object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq.Expressions;
using Bravorio.Legacy.Common.Rank.Spectator.Contracts.Properties;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
	public class ScoreBoardGroupEditorControl : BaseEditorControl
	{
		#region data

        /// <summary>
        /// True while UpdateView fills the controls; every EditValueChanged handler checks it so
        /// that programmatic updates are not taken as user edits.
        /// </summary>
        private bool mIsInitializing;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl mLabelControlBorderColor;
        private DevExpress.XtraEditors.ColorEdit mColorEditBorder;
        private DevExpress.XtraEditors.LabelControl mLabelControlBgColor;
        private DevExpress.XtraEditors.LabelControl mLabelControlDataTextColor;
        private DevExpress.XtraEditors.ColorEdit mColorEditDataText;
        private DevExpress.XtraEditors.LabelControl mLabelControlStaticTextColor;
        private DevExpress.XtraEditors.ColorEdit mColorEditStaticText;
        /// <summary>
        /// One dialog serves all three font fields; ButtonEditFont_ButtonClick seeds it with the
        /// clicked field's current font.
        /// </summary>
        private System.Windows.Forms.FontDialog mFontDialog;
        private DevExpress.XtraEditors.ButtonEdit mButtonEditGeneralFont;
        private DevExpress.XtraEditors.ButtonEdit mButtonEditHeaderFont;
        private DevExpress.XtraEditors.ColorEdit mColorEditBackground;
        private DevExpress.XtraEditors.LabelControl mLabelControlGeneralFont;
        private DevExpress.XtraEditors.LabelControl mLabelControlHeaderFont;
        private DevExpress.XtraEditors.LabelControl mLabelControlShooterPresentation;
        private DevExpress.XtraEditors.ButtonEdit mButtonEditShooterPresentationFont;

		#endregion // data

		#region constructor

		public ScoreBoardGroupEditorControl()
		{
			InitializeComponent();
			mCaption = "ScoreBoard";
            mIsInitializing = false;
		}

        /// <summary>
        /// Chaining to the parameterless constructor runs InitializeComponent and sets the default
        /// caption, which is then replaced by the given caption and icon.
        /// </summary>
        public ScoreBoardGroupEditorControl(string caption, Icon icon)
            : this()
		{
            mCaption = caption;
            mIcon = icon;
            mIsInitializing = false;
        }

		#endregion // constructor

		#region private methods

        private void UpdateView()
        {
            // mEditValue must already hold a SimpleScoreBoardConfigGroup before the view is
            // filled; a null value fails on the first property read.
            var tmpSimpleScoreBoard = (SimpleScoreBoardConfigGroup)mEditValue;

            this.mColorEditBackground.Color = tmpSimpleScoreBoard.BackgroundColor;
            this.mColorEditBorder.Color = tmpSimpleScoreBoard.BorderColor;
            this.mColorEditStaticText.Color = tmpSimpleScoreBoard.StaticTextColor;
            this.mColorEditDataText.Color = tmpSimpleScoreBoard.DataTextColor;
            
            // Setting Text before Tag is harmless here because mIsInitializing keeps the
            // EditValueChanged handlers, which read Tag, from acting.
            this.mButtonEditHeaderFont.Text = GetFontText(tmpSimpleScoreBoard.HeaderFont);
            this.mButtonEditHeaderFont.Tag = tmpSimpleScoreBoard.HeaderFont;
            this.mButtonEditGeneralFont.Text = GetFontText(tmpSimpleScoreBoard.GeneralFont);
            this.mButtonEditGeneralFont.Tag = tmpSimpleScoreBoard.GeneralFont;
            this.mButtonEditShooterPresentationFont.Text = GetFontText(tmpSimpleScoreBoard.ShooterPresentationFont);
            this.mButtonEditShooterPresentationFont.Tag = tmpSimpleScoreBoard.ShooterPresentationFont;
        }

        #endregion //  private methods

        #region protected methods

        protected override void OnLoad(EventArgs e)
        {
            // The flag brackets UpdateView so that the EditValueChanged events raised by setting
            // each control do not copy values back or call OnValuesChanged.
            this.mIsInitializing = true;
            UpdateView();
            this.mIsInitializing = false;
        }

        #endregion // protected methods

        #region  event methods

        void mColorEditBackground_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                var tmpSimpleScoreBoard = (SimpleScoreBoardConfigGroup)mEditValue;
                tmpSimpleScoreBoard.BackgroundColor = this.mColorEditBackground.Color;
                OnValuesChanged();
            }
        }

        void mColorEditBorder_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                var tmpSimpleScoreBoard = (SimpleScoreBoardConfigGroup)mEditValue;
                tmpSimpleScoreBoard.BorderColor = this.mColorEditBorder.Color;
                OnValuesChanged();
            }
        }

        void mColorEditStaticText_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                var tmpSimpleScoreBoard = (SimpleScoreBoardConfigGroup)mEditValue;
                tmpSimpleScoreBoard.StaticTextColor = this.mColorEditStaticText.Color;
                OnValuesChanged();
            }
        }

        void mColorEditDataText_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                var tmpSimpleScoreBoard = (SimpleScoreBoardConfigGroup)mEditValue;
                tmpSimpleScoreBoard.DataTextColor = this.mColorEditDataText.Color;
                OnValuesChanged();
            }
        }

        private void ButtonEditFont_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // All three font fields share this handler, so the field is taken from sender; the
            // dialog opens on the field's Tag font, and Cancel leaves both Tag and Text unchanged.
            var tmpButtonEdit = sender as ButtonEdit;
            if (tmpButtonEdit != null)
            {
                this.mFontDialog.Font = (Font)tmpButtonEdit.Tag;
                if (this.mFontDialog.ShowDialog() == DialogResult.OK)
                {
                    // Tag is updated before Text because the text change raises the field's
                    // EditValueChanged, and that handler reads the new font from Tag.
                    tmpButtonEdit.Tag = this.mFontDialog.Font;
                    tmpButtonEdit.Text = GetFontText(this.mFontDialog.Font);
                }
            }
        }

        private void mButtonEditHeaderFont_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                var tmpSimpleScoreBoard = (SimpleScoreBoardConfigGroup)mEditValue;
                // The font comes from Tag, not from the displayed text, which is only a
                // description built by GetFontText.
                tmpSimpleScoreBoard.HeaderFont = (Font)this.mButtonEditHeaderFont.Tag;
                OnValuesChanged();
            }
        }
            
        private void mButtonEditGeneralFont_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                var tmpSimpleScoreBoard = (SimpleScoreBoardConfigGroup)mEditValue;
                tmpSimpleScoreBoard.GeneralFont = (Font)this.mButtonEditGeneralFont.Tag;
                OnValuesChanged();
            }
        }
        private void mButtonEditShooterPresentationFont_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                var tmpSimpleScoreBoard = (SimpleScoreBoardConfigGroup)mEditValue;
                tmpSimpleScoreBoard.ShooterPresentationFont = (Font)this.mButtonEditShooterPresentationFont.Tag;
                OnValuesChanged();
            }
        }

        #endregion // event methods

        #region  private methods

        /// <summary>
        /// Builds the display text from the name, the size in points and the style, for example
        /// "Arial, 26.25pt, Regular" for the default header font. The number uses the current
        /// culture's decimal separator, and a null font gives an empty string.
        /// </summary>
        private static string GetFontText(Font font)
        {
            string tmpText = String.Empty;
            if (font != null)
            {
                tmpText = string.Format("{0}, {1}pt, {2}", font.Name, font.SizeInPoints.ToString(), font.Style.ToString());
            }
            return tmpText;
        }

        #endregion // private methods

        #region  windows.form standard

        protected override void Dispose(bool disposing)
        {
            if( disposing && components != null)
            {
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region  Designer Funktionizität

        /// <summary>
        /// Creates the controls, applies layout and label text from the resource file and wires the
        /// handlers; the font fields are read-only, so their value changes only through the shared
        /// button handler.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScoreBoardGroupEditorControl));
            this.mLabelControlBorderColor = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditBorder = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlBgColor = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlDataTextColor = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditDataText = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlStaticTextColor = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditStaticText = new DevExpress.XtraEditors.ColorEdit();
            this.mFontDialog = new System.Windows.Forms.FontDialog();
            this.mButtonEditGeneralFont = new DevExpress.XtraEditors.ButtonEdit();
            this.mButtonEditHeaderFont = new DevExpress.XtraEditors.ButtonEdit();
            this.mColorEditBackground = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlGeneralFont = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlHeaderFont = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlShooterPresentation = new DevExpress.XtraEditors.LabelControl();
            this.mButtonEditShooterPresentationFont = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditDataText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditStaticText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonEditGeneralFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonEditHeaderFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonEditShooterPresentationFont.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mLabelControlBorderColor
            // 
            resources.ApplyResources(this.mLabelControlBorderColor, "mLabelControlBorderColor");
            this.mLabelControlBorderColor.Name = "mLabelControlBorderColor";
            // 
            // mColorEditBorder
            // 
            resources.ApplyResources(this.mColorEditBorder, "mColorEditBorder");
            this.mColorEditBorder.Name = "mColorEditBorder";
            this.mColorEditBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditBorder.Properties.Buttons"))))});
            this.mColorEditBorder.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditBorder.EditValueChanged += new System.EventHandler(this.mColorEditBorder_EditValueChanged);
            // 
            // mLabelControlBgColor
            // 
            resources.ApplyResources(this.mLabelControlBgColor, "mLabelControlBgColor");
            this.mLabelControlBgColor.Name = "mLabelControlBgColor";
            // 
            // mLabelControlDataTextColor
            // 
            resources.ApplyResources(this.mLabelControlDataTextColor, "mLabelControlDataTextColor");
            this.mLabelControlDataTextColor.Name = "mLabelControlDataTextColor";
            // 
            // mColorEditDataText
            // 
            resources.ApplyResources(this.mColorEditDataText, "mColorEditDataText");
            this.mColorEditDataText.Name = "mColorEditDataText";
            this.mColorEditDataText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditDataText.Properties.Buttons"))))});
            this.mColorEditDataText.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditDataText.EditValueChanged += new System.EventHandler(this.mColorEditDataText_EditValueChanged);
            // 
            // mLabelControlStaticTextColor
            // 
            resources.ApplyResources(this.mLabelControlStaticTextColor, "mLabelControlStaticTextColor");
            this.mLabelControlStaticTextColor.Name = "mLabelControlStaticTextColor";
            // 
            // mColorEditStaticText
            // 
            resources.ApplyResources(this.mColorEditStaticText, "mColorEditStaticText");
            this.mColorEditStaticText.Name = "mColorEditStaticText";
            this.mColorEditStaticText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditStaticText.Properties.Buttons"))))});
            this.mColorEditStaticText.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditStaticText.EditValueChanged += new System.EventHandler(this.mColorEditStaticText_EditValueChanged);
            // 
            // mButtonEditGeneralFont
            // 
            resources.ApplyResources(this.mButtonEditGeneralFont, "mButtonEditGeneralFont");
            this.mButtonEditGeneralFont.Name = "mButtonEditGeneralFont";
            this.mButtonEditGeneralFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mButtonEditGeneralFont.Properties.ReadOnly = true;
            this.mButtonEditGeneralFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditFont_ButtonClick);
            this.mButtonEditGeneralFont.EditValueChanged += new System.EventHandler(this.mButtonEditGeneralFont_EditValueChanged);
            // 
            // mButtonEditHeaderFont
            // 
            resources.ApplyResources(this.mButtonEditHeaderFont, "mButtonEditHeaderFont");
            this.mButtonEditHeaderFont.Name = "mButtonEditHeaderFont";
            this.mButtonEditHeaderFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mButtonEditHeaderFont.Properties.ReadOnly = true;
            this.mButtonEditHeaderFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditFont_ButtonClick);
            this.mButtonEditHeaderFont.EditValueChanged += new System.EventHandler(this.mButtonEditHeaderFont_EditValueChanged);
            // 
            // mColorEditBackground
            // 
            resources.ApplyResources(this.mColorEditBackground, "mColorEditBackground");
            this.mColorEditBackground.Name = "mColorEditBackground";
            this.mColorEditBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditBackground.Properties.Buttons"))))});
            this.mColorEditBackground.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditBackground.EditValueChanged += new System.EventHandler(this.mColorEditBackground_EditValueChanged);
            // 
            // mLabelControlGeneralFont
            // 
            resources.ApplyResources(this.mLabelControlGeneralFont, "mLabelControlGeneralFont");
            this.mLabelControlGeneralFont.Name = "mLabelControlGeneralFont";
            // 
            // mLabelControlHeaderFont
            // 
            resources.ApplyResources(this.mLabelControlHeaderFont, "mLabelControlHeaderFont");
            this.mLabelControlHeaderFont.Name = "mLabelControlHeaderFont";
            // 
            // mLabelControlShooterPresentation
            // 
            resources.ApplyResources(this.mLabelControlShooterPresentation, "mLabelControlShooterPresentation");
            this.mLabelControlShooterPresentation.Name = "mLabelControlShooterPresentation";
            // 
            // mButtonEditShooterPresentationFont
            // 
            resources.ApplyResources(this.mButtonEditShooterPresentationFont, "mButtonEditShooterPresentationFont");
            this.mButtonEditShooterPresentationFont.Name = "mButtonEditShooterPresentationFont";
            this.mButtonEditShooterPresentationFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mButtonEditShooterPresentationFont.Properties.ReadOnly = true;
            this.mButtonEditShooterPresentationFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditFont_ButtonClick);
            this.mButtonEditShooterPresentationFont.EditValueChanged += new System.EventHandler(this.mButtonEditShooterPresentationFont_EditValueChanged);
            // 
            // ScoreBoardGroupEditorControl
            // 
            this.Controls.Add(this.mLabelControlShooterPresentation);
            this.Controls.Add(this.mButtonEditShooterPresentationFont);
            this.Controls.Add(this.mLabelControlHeaderFont);
            this.Controls.Add(this.mLabelControlGeneralFont);
            this.Controls.Add(this.mButtonEditHeaderFont);
            this.Controls.Add(this.mButtonEditGeneralFont);
            this.Controls.Add(this.mLabelControlDataTextColor);
            this.Controls.Add(this.mColorEditDataText);
            this.Controls.Add(this.mLabelControlStaticTextColor);
            this.Controls.Add(this.mColorEditStaticText);
            this.Controls.Add(this.mLabelControlBorderColor);
            this.Controls.Add(this.mColorEditBorder);
            this.Controls.Add(this.mLabelControlBgColor);
            this.Controls.Add(this.mColorEditBackground);
            this.Name = "ScoreBoardGroupEditorControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditDataText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditStaticText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonEditGeneralFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonEditHeaderFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonEditShooterPresentationFont.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion // Designer funktionalität

        #endregion     // windows.form standard
    }
}
