// Stand-in for the DevExpress.Utils and DevExpress.LookAndFeel members the library calls (DevExpress
// WinForms suite; no registry serves it). AppearanceObject holds the colours, font and image a control
// is drawn with and tells its control when one changes; the look-and-feel settings are only kept.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum WordWrap { Default, Wrap, NoWrap }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class AppearanceObject
    {
        private Color mBackColor = Color.Empty;
        private Font mFont;
        private Image mImage;

        public event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Color BackColor
        {
            get { return mBackColor; }
            set { mBackColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); }
        }

        public Font Font
        {
            get { return mFont; }
            set { mFont = value; OnChanged(); }
        }

        public Image Image
        {
            get { return mImage; }
            set { mImage = value; OnChanged(); }
        }

        public Image DisabledImage { get; set; }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }
        public LinearGradientMode GradientMode { get; set; }

        /// <summary>Gives the control the back colour and font that are set here.</summary>
        public void ApplyTo(Control control)
        {
            if (Options.UseBackColor && !mBackColor.IsEmpty)
                control.BackColor = mBackColor;
            if (mFont != null)
                control.Font = mFont;
            control.Invalidate();
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}
