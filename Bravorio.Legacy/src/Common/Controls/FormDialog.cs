/*
 * Hosts one content control at a time. The client area is sized to that control, and title, icon,
 * position, border and size settings are applied from a FormInfo. The form is shown either modal
 * or modeless. Show and Initialize both replace the content first and then apply the settings. A
 * zero width or height in the FormInfo therefore keeps the size taken from the content.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;

using DevExpress.XtraEditors;

#pragma warning disable 1591

namespace Bravorio.Legacy.Common.Controls
{
  public class FormDialog : XtraForm, IForm
  {
    #region Members
    private System.ComponentModel.IContainer components;
    #endregion
    #region Constructors
    public FormDialog()
    {
      InitializeComponent();
    }
    public FormDialog(Control parent)
      :this()
    {
    }

    #endregion
    #region Public methods
    private void ApplyFormInfo(FormInfo formInfo)
    {
      Text = formInfo.Title;
      ControlBox = formInfo.ControlBox;
      Icon = formInfo.Icon;
      // The icon is shown only when the FormInfo supplies one.
      ShowIcon = (formInfo.Icon != null);
      Location = formInfo.Location;
      MinimizeBox = formInfo.MinimizeBox;
      MaximizeBox = formInfo.MaximizeBox;
      StartPosition = formInfo.StartPosition;
      FormBorderStyle = formInfo.FormBorderStyle;
      ShowInTaskbar = formInfo.ShowInTaskBar;
      // Zero means "keep the size that AddNewControl set", so these checks depend on running after
      // it.
      if (formInfo.Height != 0)
        Height = formInfo.Height;
      if (formInfo.Width != 0)
        Width = formInfo.Width;
    }

    private void AddNewControl(Control control)
    {
      // Earlier content is removed but not disposed by Clear.
      Controls.Clear();
      Controls.Add(control);
      ClientSize = control.Size;
    }

    #region IForm Members

    /// <summary>
    /// Sets up the content and settings without showing the form. A null FormInfo becomes a default
    /// one.
    /// </summary>
    internal void Initialize(Control aSmartPart, FormInfo aFormInfo)
    {
      //If form info is not explicitelly set, provide default form information.
      if (aFormInfo == null)
      {
        aFormInfo = new FormInfo();
      }

      AddNewControl(aSmartPart);
      ApplyFormInfo(aFormInfo);
    }

    public DialogResult Show(Control control, FormInfo formInfo)
    {
      AddNewControl(control);
      ApplyFormInfo(formInfo);
      // Modal display returns the dialog's result; modeless display returns None at once.
      if (formInfo.Modal)
        return ShowDialog();
      else
      {
        Show();
        return DialogResult.None;
      }
    }

    public void Show(Control control)
    {
      Show(control, new FormInfo());
    }

    public Control ContentControl
    {
      // Throws when no content has been added yet, because there is no first control.
      get { return Controls[0]; }
    }

    public T GetContentControl<T>()
      where T : Control
    {
      // Throws InvalidCastException if the content is not of type T.
      return (T)ContentControl;
    }

    #endregion
    #endregion
    #region Class implementation
    #region Dispose

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDialog));
      this.SuspendLayout();
      // 
      // FormDialog
      // 
      resources.ApplyResources(this, "$this");
      this.Name = "FormDialog";
      this.ResumeLayout(false);
    }

    #endregion
    #region IForm Members

    DialogResult IForm.ShowDialog()
    {
      return ShowDialog();
    }

    void IForm.Hide()
    {
      Hide();
    }

    #endregion
    #endregion
  }
}
