// Stand-in for the DevExpress.XtraEditors.Repository, .Controls and .Mask members the library calls
// (DevExpress WinForms suite; no registry serves it). A RepositoryItem is an editor's "Properties"
// object: it holds the settings and tells its editor when they change (after EndInit when the
// designer code brackets them with BeginInit/EndInit). Mask settings are kept, not enforced.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Settings objects for the editors: setting ReadOnly, BorderStyle or a subclass property with
    /// an explicit setter raises PropertiesChanged, while auto-properties such as AutoHeight or
    /// NullText raise nothing. Between BeginInit and the matching EndInit the event is held back,
    /// and it is raised once when the nesting count returns to zero.
    /// </summary>
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Plus, Minus, Delete, OK, Undo, Redo, Search, Clear }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public class LookUpColumnInfo
    {
        /// <summary>
        /// Both constructors drop their arguments in this stub, unlike DevExpress, where they
        /// become the column's FieldName, Width and Caption.
        /// </summary>
        public LookUpColumnInfo(string fieldName, int width, string caption)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
        {
        }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public class MaskProperties
    {
        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        public string EditMask { get; set; } = string.Empty;
        public bool IgnoreMaskBlank { get; set; } = true;
        public MaskType MaskType { get; set; }
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        private int mInitCount;
        private bool mReadOnly;
        private BorderStyles mBorderStyle;

        /// <summary>Raised when a setting the editor shows has changed.</summary>
        public event EventHandler PropertiesChanged;

        public bool ReadOnly
        {
            get { return mReadOnly; }
            set { mReadOnly = value; OnPropertiesChanged(); }
        }

        public BorderStyles BorderStyle
        {
            get { return mBorderStyle; }
            set { mBorderStyle = value; OnPropertiesChanged(); }
        }

        public bool AutoHeight { get; set; } = true;
        public string Name { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }

        public void BeginInit()
        {
            mInitCount++;
        }

        public void EndInit()
        {
            if (mInitCount > 0 && --mInitCount == 0)
                OnPropertiesChanged();
        }

        protected void OnPropertiesChanged()
        {
            if (mInitCount == 0 && PropertiesChanged != null)
                PropertiesChanged(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles mTextEditStyle;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get { return mTextEditStyle; }
            set { mTextEditStyle = value; OnPropertiesChanged(); }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object mDataSource;
        private string mDisplayMember = string.Empty;

        public object DataSource
        {
            get { return mDataSource; }
            set { mDataSource = value; OnPropertiesChanged(); }
        }

        public string DisplayMember
        {
            get { return mDisplayMember; }
            set { mDisplayMember = value; OnPropertiesChanged(); }
        }

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public string NullText { get; set; } = string.Empty;
        public int PopupWidth { get; set; }
        public int SortColumnIndex { get; set; }
        public bool UseCtrlScroll { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public HorzAlignment GlyphAlignment { get; set; }
        public string DisplayValueChecked { get; set; }
        public string DisplayValueGrayed { get; set; }
        public string DisplayValueUnchecked { get; set; }
        private string mCaption = string.Empty;

        public string Caption
        {
            get { return mCaption; }
            set { mCaption = value; OnPropertiesChanged(); }
        }
    }
}
