// Stand-in for the further DevExpress editors the settings editors call (DevExpress WinForms suite;
// no registry serves it): combo box, colour, spin, radio group, track bar and button editors and the
// tab control. Each is built on XtraEditors.cs's BaseEdit/TextEdit and hosts a plain Windows Forms
// control; the settings live in a RepositoryItem "Properties" object. Skins are not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : ErrorProvider
    {
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>A list of editor items that tells its editor when it changes.</summary>
    public class EditorItemCollection<T> : IEnumerable
    {
        private readonly List<T> mItems = new List<T>();

        public event EventHandler Changed;

        public int Count
        {
            get { return mItems.Count; }
        }

        public T this[int index]
        {
            get { return mItems[index]; }
        }

        public void Add(T item)
        {
            mItems.Add(item);
            OnChanged();
        }

        public void AddRange(ICollection items)
        {
            foreach (T item in items)
                mItems.Add(item);
            OnChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return mItems.GetEnumerator();
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    public class ComboBoxItemCollection : EditorItemCollection<object>
    {
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : EditorItemCollection<RadioGroupItem>
    {
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++)
            {
                if (Equals(this[i].Value, value))
                    return i;
            }
            return -1;
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public HorzAlignment ColorAlignment { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal mMinValue;
        private decimal mMaxValue;
        private decimal mIncrement = 1;
        private bool mIsFloatValue = true;

        public decimal MinValue
        {
            get { return mMinValue; }
            set { mMinValue = value; OnPropertiesChanged(); }
        }

        public decimal MaxValue
        {
            get { return mMaxValue; }
            set { mMaxValue = value; OnPropertiesChanged(); }
        }

        public decimal Increment
        {
            get { return mIncrement; }
            set { mIncrement = value; OnPropertiesChanged(); }
        }

        public bool IsFloatValue
        {
            get { return mIsFloatValue; }
            set { mIsFloatValue = value; OnPropertiesChanged(); }
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int mColumns;

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();

        /// <summary>Number of items side by side; 0 or 1 puts them one below the other.</summary>
        public int Columns
        {
            get { return mColumns; }
            set { mColumns = value; OnPropertiesChanged(); }
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int mMaximum = 10;
        private Orientation mOrientation;

        public int Maximum
        {
            get { return mMaximum; }
            set { mMaximum = value; OnPropertiesChanged(); }
        }

        public Orientation Orientation
        {
            get { return mOrientation; }
            set { mOrientation = value; OnPropertiesChanged(); }
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A text editor with buttons at its right; a click on one raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel mButtonPanel = new FlowLayoutPanel();

        public ButtonEdit() : this(new RepositoryItemButtonEdit())
        {
        }

        protected ButtonEdit(RepositoryItemButtonEdit properties) : base(properties)
        {
            mButtonPanel.Dock = DockStyle.Right;
            mButtonPanel.AutoSize = true;
            mButtonPanel.WrapContents = false;
            mButtonPanel.Margin = Padding.Empty;
            Controls.Add(mButtonPanel);
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        public event ButtonPressedEventHandler ButtonClick;

        protected virtual void OnButtonClick(EditorButton button)
        {
            if (ButtonClick != null)
                ButtonClick(this, new ButtonPressedEventArgs(button));
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            TextBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
            mButtonPanel.Controls.Clear();
            foreach (EditorButton editorButton in Properties.Buttons)
            {
                EditorButton current = editorButton;
                Button button = new Button();
                button.Text = current.Kind == ButtonPredefines.Ellipsis ? "..." : current.Kind == ButtonPredefines.Combo ? "v" : string.Empty;
                button.Width = 22;
                button.Height = Math.Max(18, Height);
                button.Margin = Padding.Empty;
                button.Click += delegate { OnButtonClick(current); };
                mButtonPanel.Controls.Add(button);
            }
        }
    }

    /// <summary>Chooses one of Properties.Items in a drop-down list; EditValue is the chosen item.</summary>
    public class ComboBoxEdit : BaseEdit
    {
        private readonly ComboBox mComboBox = new ComboBox();
        private int mSelectedIndex = -1;
        private bool mFilling;

        public ComboBoxEdit() : base(new RepositoryItemComboBox())
        {
            // DropDownList means only listed items can be chosen in this stub, unlike the
            // DevExpress ComboBoxEdit, whose default text edit style also lets the user type a
            // value.
            mComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            mComboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            Properties.Items.Changed += delegate { FillItems(); };
            HostControl(mComboBox);
        }

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return mSelectedIndex; }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        public object SelectedItem
        {
            get { return EditValue; }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                base.EditValue = value;
                ShowSelection();
            }
        }

        private void ShowSelection()
        {
            int index = -1;
            for (int i = 0; i < Properties.Items.Count && index < 0; i++)
            {
                if (Equals(Properties.Items[i], EditValue))
                    index = i;
            }
            mFilling = true;
            mComboBox.SelectedIndex = index;
            mFilling = false;
            if (index != mSelectedIndex)
            {
                mSelectedIndex = index;
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        private void FillItems()
        {
            mFilling = true;
            mComboBox.Items.Clear();
            foreach (object item in Properties.Items)
                mComboBox.Items.Add(item);
            mFilling = false;
            ShowSelection();
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mFilling)
                SelectedIndex = mComboBox.SelectedIndex;
        }

        protected override void OnPropertiesChanged()
        {
            mComboBox.Enabled = !Properties.ReadOnly;
        }
    }

    /// <summary>Shows a colour; its button opens a colour dialog. EditValue is the Color.</summary>
    public class ColorEdit : BaseEdit
    {
        private readonly Panel mSwatch = new Panel();
        private readonly Button mButton = new Button();

        public ColorEdit() : base(new RepositoryItemColorEdit())
        {
            mSwatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            mSwatch.Click += delegate { ChooseColor(); };
            mButton.Text = "...";
            mButton.Width = 22;
            mButton.Dock = DockStyle.Right;
            mButton.Click += delegate { ChooseColor(); };
            HostControl(mSwatch);
            Controls.Add(mButton);
            base.EditValue = Color.Empty;
        }

        public new RepositoryItemColorEdit Properties
        {
            get { return (RepositoryItemColorEdit)base.Properties; }
        }

        public Color Color
        {
            get { return EditValue is Color ? (Color)EditValue : Color.Empty; }
            set { EditValue = value; }
        }

        protected override void OnEditValueChanged()
        {
            mSwatch.BackColor = Color.IsEmpty ? SystemColors.Window : Color;
            base.OnEditValueChanged();
        }

        private void ChooseColor()
        {
            if (Properties.ReadOnly)
                return;
            // This stub opens the Windows ColorDialog from both the swatch and the button, whereas
            // the DevExpress ColorEdit drops down its own colour popup instead of a modal dialog.
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = Color;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Color = dialog.Color;
            }
        }
    }

    /// <summary>A number between MinValue and MaxValue (no limit when both are 0) with up/down buttons.</summary>
    public class SpinEdit : BaseEdit
    {
        /// <summary>
        /// With MinValue and MaxValue both 0, the hosted NumericUpDown is bounded at minus and plus
        /// one billion in this stub, so a larger EditValue is kept in base.EditValue but is shown
        /// clamped, e.g. 2,000,000,000 is displayed as 1,000,000,000.
        /// </summary>
        private const decimal cNoLimit = -1000000000m;
        private readonly NumericUpDown mUpDown = new NumericUpDown();
        private bool mSetting;

        public SpinEdit() : base(new RepositoryItemSpinEdit())
        {
            mUpDown.Minimum = cNoLimit;
            mUpDown.Maximum = -cNoLimit;
            mUpDown.DecimalPlaces = 2;
            mUpDown.ValueChanged += UpDown_ValueChanged;
            HostControl(mUpDown);
            base.EditValue = 0m;
        }

        public new RepositoryItemSpinEdit Properties
        {
            get { return (RepositoryItemSpinEdit)base.Properties; }
        }

        public decimal Value
        {
            get { return EditValue == null ? 0m : Convert.ToDecimal(EditValue); }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                decimal number = value == null ? 0m : Convert.ToDecimal(value);
                base.EditValue = number;
                mSetting = true;
                mUpDown.Value = Math.Max(mUpDown.Minimum, Math.Min(mUpDown.Maximum, number));
                mSetting = false;
            }
        }

        private void UpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!mSetting)
                base.EditValue = mUpDown.Value;
        }

        protected override void OnPropertiesChanged()
        {
            RepositoryItemSpinEdit properties = Properties;
            bool limited = properties.MinValue != 0 || properties.MaxValue != 0;
            mUpDown.Minimum = limited ? properties.MinValue : cNoLimit;
            mUpDown.Maximum = limited ? properties.MaxValue : -cNoLimit;
            mUpDown.Increment = properties.Increment;
            mUpDown.DecimalPlaces = properties.IsFloatValue ? 2 : 0;
            mUpDown.ReadOnly = properties.ReadOnly;
            EditValue = base.EditValue;
        }
    }

    /// <summary>One radio button per item of Properties.Items, one below the other.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly FlowLayoutPanel mPanel = new FlowLayoutPanel();
        private int mSelectedIndex = -1;
        private bool mFilling;

        public RadioGroup() : base(new RepositoryItemRadioGroup())
        {
            mPanel.FlowDirection = FlowDirection.TopDown;
            mPanel.WrapContents = false;
            Properties.Items.Changed += delegate { FillItems(); };
            Properties.Appearance.Changed += delegate { Properties.Appearance.ApplyTo(mPanel); };
            HostControl(mPanel);
        }

        public new RepositoryItemRadioGroup Properties
        {
            get { return (RepositoryItemRadioGroup)base.Properties; }
        }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return mSelectedIndex; }
            set
            {
                if (value == mSelectedIndex)
                    return;
                mSelectedIndex = value;
                mFilling = true;
                for (int i = 0; i < mPanel.Controls.Count; i++)
                    ((RadioButton)mPanel.Controls[i]).Checked = i == value;
                mFilling = false;
                base.EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        private void FillItems()
        {
            mFilling = true;
            mPanel.Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                RadioButton button = new RadioButton();
                button.Text = Properties.Items[i].Description;
                button.AutoSize = true;
                button.Checked = i == mSelectedIndex;
                int index = i;
                button.CheckedChanged += delegate
                {
                    if (!mFilling && button.Checked)
                        SelectedIndex = index;
                };
                mPanel.Controls.Add(button);
            }
            mFilling = false;
        }

        protected override void OnPropertiesChanged()
        {
            mPanel.Enabled = !Properties.ReadOnly;
            mPanel.FlowDirection = Properties.Columns > 1 ? FlowDirection.LeftToRight : FlowDirection.TopDown;
            mPanel.WrapContents = Properties.Columns > 1;
        }
    }

    /// <summary>A track bar between 0 and Properties.Maximum; EditValue is the int Value.</summary>
    public class TrackBarControl : BaseEdit, ISupportInitialize
    {
        private readonly TrackBar mTrackBar = new TrackBar();
        private bool mSetting;

        public TrackBarControl() : base(new RepositoryItemTrackBar())
        {
            mTrackBar.ValueChanged += delegate
            {
                if (!mSetting)
                    base.EditValue = mTrackBar.Value;
            };
            HostControl(mTrackBar);
            OnPropertiesChanged();
            base.EditValue = mTrackBar.Value;
        }

        public new RepositoryItemTrackBar Properties
        {
            get { return (RepositoryItemTrackBar)base.Properties; }
        }

        public int Value
        {
            get { return EditValue == null ? 0 : Convert.ToInt32(EditValue); }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                int number = value == null ? 0 : Convert.ToInt32(value);
                mSetting = true;
                mTrackBar.Value = Math.Max(mTrackBar.Minimum, Math.Min(mTrackBar.Maximum, number));
                mSetting = false;
                base.EditValue = mTrackBar.Value;
            }
        }

        protected override void OnPropertiesChanged()
        {
            mSetting = true;
            mTrackBar.Maximum = Properties.Maximum;
            mTrackBar.Orientation = Properties.Orientation;
            mTrackBar.Enabled = !Properties.ReadOnly;
            mSetting = false;
        }

        public void BeginInit()
        {
            Properties.BeginInit();
        }

        public void EndInit()
        {
            Properties.EndInit();
        }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        /// <summary>The image beside the caption; kept, not drawn.</summary>
        public Image Image { get; set; }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private DefaultBoolean mMultiLine = DefaultBoolean.Default;

        /// <summary>The space around the pages (TabControl's own Padding is the caption padding).</summary>
        public new Padding Padding
        {
            get { return ((Control)this).Padding; }
            set { ((Control)this).Padding = value; }
        }

        public DefaultBoolean MultiLine
        {
            get { return mMultiLine; }
            set
            {
                mMultiLine = value;
                Multiline = value == DefaultBoolean.True;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
