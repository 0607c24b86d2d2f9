// Stand-in for the DevExpress.XtraEditors forms, controls and editors the library calls (DevExpress
// WinForms suite; no registry serves it), built on the Windows Forms classes. Each editor (BaseEdit)
// hosts a plain Windows Forms control, keeps its settings in a RepositoryItem "Properties" object and
// reports its value as EditValue. Skins and look-and-feel are not drawn.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Each editor derived from BaseEdit docks one Windows Forms control inside itself, forwards
    /// that control's key events as its own and keeps EditValue in step with it in both directions.
    /// TextEdit and LookUpEdit set a flag while they push a value into the control, so the change
    /// is not read back as a user edit. When the RepositoryItem raises PropertiesChanged,
    /// OnPropertiesChanged copies the settings that editor reads onto the hosted control. Panels,
    /// labels and buttons map their DevExpress-style settings onto the nearest Windows Forms ones.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None, Horizontal }

    public enum ImageAlignToText { None, LeftCenter }

    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Shows a standard Windows Forms message box in this stub, not the skinned dialog that
        /// DevExpress XtraMessageBox shows.
        /// </summary>
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode mAutoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public ImageAlignToText ImageAlignToText { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return mAutoSizeMode; }
            set
            {
                mAutoSizeMode = value;
                AutoSize = value != LabelAutoSizeMode.None;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = Appearance.Image;
            if (image == null)
            {
                base.OnPaint(e);
                return;
            }
            // the image at the left, centred vertically, the text beside it
            e.Graphics.DrawImage(image, 0, (ClientSize.Height - image.Height) / 2, image.Width, image.Height);
            Rectangle textBounds = new Rectangle(image.Width, 0, Math.Max(0, ClientSize.Width - image.Width), ClientSize.Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, textBounds, ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    public class SimpleButton : Button
    {
        private ImageLocation mImageLocation;

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public ImageLocation ImageLocation
        {
            get { return mImageLocation; }
            set
            {
                mImageLocation = value;
                if (value == ImageLocation.MiddleLeft)
                {
                    ImageAlign = ContentAlignment.MiddleLeft;
                    TextImageRelation = TextImageRelation.ImageBeforeText;
                }
                else if (value == ImageLocation.MiddleRight)
                {
                    ImageAlign = ContentAlignment.MiddleRight;
                    TextImageRelation = TextImageRelation.TextBeforeImage;
                }
                else
                {
                    ImageAlign = ContentAlignment.MiddleCenter;
                    TextImageRelation = TextImageRelation.Overlay;
                }
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles mBorderStyle;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public new BorderStyles BorderStyle
        {
            get { return mBorderStyle; }
            set
            {
                mBorderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A panel with its caption (Text) in a header strip above the child controls.</summary>
    public class GroupControl : PanelControl
    {
        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        private int HeaderHeight
        {
            get { return Font.Height + 6; }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + HeaderHeight, r.Width, Math.Max(0, r.Height - HeaderHeight));
            }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle header = new Rectangle(0, 0, ClientSize.Width, HeaderHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, header);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, header.Width - 4, header.Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    /// <summary>
    /// Base of the editors: hosts one Windows Forms control filling it, keeps the settings in
    /// Properties and the value in EditValue.
    /// </summary>
    public class BaseEdit : ContainerControl
    {
        private readonly RepositoryItem mProperties;
        private object mEditValue;

        protected BaseEdit(RepositoryItem properties)
        {
            mProperties = properties;
            mProperties.PropertiesChanged += delegate { OnPropertiesChanged(); };
        }

        public RepositoryItem Properties
        {
            get { return mProperties; }
        }

        public event EventHandler EditValueChanged;

        /// <summary>Enter moves the focus to the next control.</summary>
        public bool EnterMoveNextControl { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter && Parent != null)
                Parent.SelectNextControl(this, true, true, true, true);
        }

        public virtual object EditValue
        {
            get { return mEditValue; }
            set
            {
                if (!Equals(mEditValue, value))
                {
                    mEditValue = value;
                    OnEditValueChanged();
                }
            }
        }

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null)
                EditValueChanged(this, EventArgs.Empty);
        }

        /// <summary>Shows the settings of Properties in the hosted control.</summary>
        protected virtual void OnPropertiesChanged()
        {
        }

        /// <summary>Puts the control that does the editing into the editor; its keys count as the editor's.</summary>
        protected void HostControl(Control inner)
        {
            inner.Dock = DockStyle.Fill;
            inner.KeyDown += delegate (object sender, KeyEventArgs e) { OnKeyDown(e); };
            inner.KeyPress += delegate (object sender, KeyPressEventArgs e) { OnKeyPress(e); };
            inner.KeyUp += delegate (object sender, KeyEventArgs e) { OnKeyUp(e); };
            Controls.Add(inner);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Controls.Count > 0)
                Controls[0].Focus();
        }
    }

    public class TextEdit : BaseEdit
    {
        private readonly TextBox mTextBox = new TextBox();
        private bool mSettingText;

        public TextEdit() : this(new RepositoryItemTextEdit())
        {
        }

        protected TextEdit(RepositoryItemTextEdit properties) : base(properties)
        {
            mTextBox.TextChanged += TextBox_TextChanged;
            HostControl(mTextBox);
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        protected TextBox TextBox
        {
            get { return mTextBox; }
        }

        public override string Text
        {
            get { return mTextBox.Text; }
            set { mTextBox.Text = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                mSettingText = true;
                mTextBox.Text = value == null ? string.Empty : value.ToString();
                mSettingText = false;
                base.EditValue = value;
            }
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!mSettingText)
                base.EditValue = mTextBox.Text;
            OnTextChanged(e);
        }

        protected override void OnPropertiesChanged()
        {
            mTextBox.ReadOnly = Properties.ReadOnly;
            mTextBox.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit())
        {
            TextBox.Multiline = true;
            TextBox.AcceptsReturn = true;
            TextBox.ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }
    }

    /// <summary>Chooses one item of Properties.DataSource (shown by its DisplayMember) in a drop-down list.</summary>
    public class LookUpEdit : BaseEdit
    {
        private readonly ComboBox mComboBox = new ComboBox();
        private bool mFilling;

        public LookUpEdit() : base(new RepositoryItemLookUpEdit())
        {
            mComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            mComboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            HostControl(mComboBox);
        }

        public new RepositoryItemLookUpEdit Properties
        {
            get { return (RepositoryItemLookUpEdit)base.Properties; }
        }

        /// <summary>
        /// EditValue here is the chosen list item itself, matched with Equals. In DevExpress,
        /// LookUpEdit holds the item's Properties.ValueMember field instead, and this stub has no
        /// ValueMember.
        /// </summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                base.EditValue = value;
                SelectItemOfValue();
            }
        }

        private void SelectItemOfValue()
        {
            int index = -1;
            for (int i = 0; i < mComboBox.Items.Count; i++)
            {
                if (Equals(mComboBox.Items[i], EditValue))
                    index = i;
            }
            mFilling = true;
            mComboBox.SelectedIndex = index;
            mFilling = false;
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mFilling)
                base.EditValue = mComboBox.SelectedItem;
        }

        protected override void OnPropertiesChanged()
        {
            mFilling = true;
            mComboBox.Enabled = !Properties.ReadOnly;
            mComboBox.DisplayMember = Properties.DisplayMember;
            mComboBox.Items.Clear();
            IEnumerable items = Properties.DataSource as IEnumerable;
            if (items != null)
            {
                foreach (object item in items)
                    mComboBox.Items.Add(item);
            }
            mFilling = false;
            SelectItemOfValue();
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox mCheckBox = new CheckBox();

        public CheckEdit() : base(new RepositoryItemCheckEdit())
        {
            mCheckBox.CheckedChanged += CheckBox_CheckedChanged;
            HostControl(mCheckBox);
            base.EditValue = false;
        }

        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return mCheckBox.Checked; }
            set { mCheckBox.Checked = value; }
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        /// <summary>
        /// Only a boxed true checks the box here, and any other value, null included, unchecks it.
        /// In DevExpress, the value is compared with Properties.ValueChecked, ValueUnchecked and
        /// ValueGrayed, which this stub lacks.
        /// </summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set { Checked = value is bool && (bool)value; }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            base.EditValue = mCheckBox.Checked;
            if (CheckedChanged != null)
                CheckedChanged(this, EventArgs.Empty);
        }

        protected override void OnPropertiesChanged()
        {
            mCheckBox.Text = Properties.Caption;
            mCheckBox.Enabled = !Properties.ReadOnly;
        }
    }

    /// <summary>A horizontal scroll bar whose range and value go through the overridable ...Core members.</summary>
    public class HScrollBar : System.Windows.Forms.HScrollBar
    {
        public new int Maximum
        {
            get { return MaximumCore; }
            set { MaximumCore = value; }
        }

        public new int Minimum
        {
            get { return MinimumCore; }
            set { MinimumCore = value; }
        }

        public new int Value
        {
            get { return ValueCore; }
            set { ValueCore = value; }
        }

        protected virtual int MaximumCore
        {
            get { return base.Maximum; }
            set { base.Maximum = value; }
        }

        protected virtual int MinimumCore
        {
            get { return base.Minimum; }
            set { base.Minimum = value; }
        }

        protected virtual int ValueCore
        {
            get { return base.Value; }
            set { base.Value = Math.Max(base.Minimum, Math.Min(base.Maximum, value)); }
        }
    }

    /// <summary>A vertical scroll bar whose range and value go through the overridable ...Core members.</summary>
    public class VScrollBar : System.Windows.Forms.VScrollBar
    {
        public new int Maximum
        {
            get { return MaximumCore; }
            set { MaximumCore = value; }
        }

        public new int Minimum
        {
            get { return MinimumCore; }
            set { MinimumCore = value; }
        }

        public new int Value
        {
            get { return ValueCore; }
            set { ValueCore = value; }
        }

        protected virtual int MaximumCore
        {
            get { return base.Maximum; }
            set { base.Maximum = value; }
        }

        protected virtual int MinimumCore
        {
            get { return base.Minimum; }
            set { base.Minimum = value; }
        }

        protected virtual int ValueCore
        {
            get { return base.Value; }
            set { base.Value = Math.Max(base.Minimum, Math.Min(base.Maximum, value)); }
        }
    }
}
