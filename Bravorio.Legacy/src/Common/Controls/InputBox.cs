/*
 * Prompts for one line of text. The caller passes the title, prompt and default text, checks the
 * DialogResult set by OK or Cancel, and then reads TextBoxText. Enter in the text field moves
 * focus to the OK button, so a second Enter confirms.
 */
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

using DevExpress.XtraEditors;

namespace Bravorio.Legacy.Common.Controls
{
  public class InputBox : XtraForm
  {
    private SimpleButton mSimpleButtonOk;
    private TextEdit mTextEdit;
    private SimpleButton mSimpleButtonCancel;
    private LabelControl mLabelText;

    private IContainer components = null;

    public InputBox(string title, string text, string defaultText)
    {
      InitializeComponent();

      this.Text = title;
      mLabelText.Text = text;
      mTextEdit.Text = defaultText;
    }
    /// <summary>
    /// Starts with an empty text field.
    /// </summary>
    public InputBox(string title, string text) : this(title, text, string.Empty)
    {}

    void TextEdit_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
        mSimpleButtonOk.Focus();
    }

    public string TextBoxText
    {
      get
      {
        return mTextEdit.Text;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputBox));
      this.mSimpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
      this.mSimpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.mLabelText = new DevExpress.XtraEditors.LabelControl();
      this.mTextEdit = new DevExpress.XtraEditors.TextEdit();
      ((System.ComponentModel.ISupportInitialize)(this.mTextEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // mSimpleButtonOk
      // 
      resources.ApplyResources(this.mSimpleButtonOk, "mSimpleButtonOk");
      this.mSimpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.mSimpleButtonOk.Name = "mSimpleButtonOk";
      // 
      // mSimpleButtonCancel
      // 
      resources.ApplyResources(this.mSimpleButtonCancel, "mSimpleButtonCancel");
      this.mSimpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.mSimpleButtonCancel.Name = "mSimpleButtonCancel";
      // 
      // mLabelText
      // 
      resources.ApplyResources(this.mLabelText, "mLabelText");
      this.mLabelText.Name = "mLabelText";
      // 
      // mTextEdit
      // 
      resources.ApplyResources(this.mTextEdit, "mTextEdit");
      this.mTextEdit.Name = "mTextEdit";
      this.mTextEdit.Properties.AccessibleDescription = resources.GetString("mTextEdit.Properties.AccessibleDescription");
      this.mTextEdit.Properties.AccessibleName = resources.GetString("mTextEdit.Properties.AccessibleName");
      this.mTextEdit.Properties.AutoHeight = ((bool)(resources.GetObject("mTextEdit.Properties.AutoHeight")));
      this.mTextEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mTextEdit.Properties.Mask.AutoComplete")));
      this.mTextEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mTextEdit.Properties.Mask.BeepOnError")));
      this.mTextEdit.Properties.Mask.EditMask = resources.GetString("mTextEdit.Properties.Mask.EditMask");
      this.mTextEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mTextEdit.Properties.Mask.IgnoreMaskBlank")));
      this.mTextEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mTextEdit.Properties.Mask.MaskType")));
      this.mTextEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mTextEdit.Properties.Mask.PlaceHolder")));
      this.mTextEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mTextEdit.Properties.Mask.SaveLiteral")));
      this.mTextEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mTextEdit.Properties.Mask.ShowPlaceHolders")));
      this.mTextEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mTextEdit.Properties.Mask.UseMaskAsDisplayFormat")));
      this.mTextEdit.Properties.NullValuePrompt = resources.GetString("mTextEdit.Properties.NullValuePrompt");
      this.mTextEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mTextEdit.Properties.NullValuePromptShowForEmptyValue")));
      this.mTextEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextEdit_KeyPress);
      // 
      // InputBox
      // 
      resources.ApplyResources(this, "$this");
      this.ControlBox = false;
      this.Controls.Add(this.mTextEdit);
      this.Controls.Add(this.mLabelText);
      this.Controls.Add(this.mSimpleButtonCancel);
      this.Controls.Add(this.mSimpleButtonOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "InputBox";
      this.ShowInTaskbar = false;
      ((System.ComponentModel.ISupportInitialize)(this.mTextEdit.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
