using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    /// <summary>
    /// Container für Formatierungsinformationen eines ConfigEdit = Editor-FormInfo
    /// </summary>
    public class FormInfo
    {
        private bool mShowModal = false;

        private int mHeight = 0;

        private int mWidth = 0;

        private string mTitle = string.Empty;

        private Point mLocation = new Point();

        private Icon mIcon = null;

        private bool mControlBox = true;

        private bool mMaximizeButton = true;

        private bool mMinimizeButton = true;

        private FormStartPosition mStartPosition = FormStartPosition.WindowsDefaultLocation;

        private FormBorderStyle mFormBorderStyle = FormBorderStyle.Sizable;

        private bool mShowInTaskBar = true;

        public FormInfo()
        {
        }

        /// <summary>
        /// con
        /// </summary>
        /// <param name="title"></param>
        public FormInfo(string title)
        {
            mTitle = title;
        }

        /// <summary>
        /// Parameter für einen modalen Dialog erstellen
        /// </summary>
        /// <param name="title">Titel des Dialoges</param>
        /// <param name="icon">Icon des Dialoges</param>
        /// <returns>Neuer Parameter für einen modalen Dialog</returns>
        public static FormInfo CreateModalFormInfo(string title, System.Drawing.Icon icon)
        {
            return new FormInfo(title)
            {
                Icon = icon,
                StartPosition = FormStartPosition.CenterParent,
                Modal = true,
                MaximizeBox = false,
                MinimizeBox = false,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                ShowInTaskBar = false
            };
        }

        /// <summary>
        /// Titel des Dialoges
        /// </summary>
        public string Title
        {
            get { return mTitle; }
            set { mTitle = value; }
        }

        /// <summary>
        /// Location des Dialoges
        /// </summary>
        [DefaultValue(null)]
        public Point Location
        {
            get { return mLocation; }
            set { mLocation = value; }
        }

        /// <summary>
        /// Icon des Dialoges
        /// </summary>
        [DefaultValue(null)]
        public Icon Icon
        {
            get { return mIcon; }
            set { mIcon = value; }
        }

        /// <summary>
        /// Breite des Dialoges
        /// </summary>
        [DefaultValue(0)]
        public int Width
        {
            get { return mWidth; }
            set { mWidth = value; }
        }

        /// <summary>
        /// Höhe des Dialoges
        /// </summary>
        [DefaultValue(0)]
        public int Height
        {
            get { return mHeight; }
            set { mHeight = value; }
        }

        /// <summary>
        /// Anzeigen der Minimieren-Schaltfläche im Dialog
        /// </summary>
        [DefaultValue(true)]
        public bool MinimizeBox
        {
            get { return mMinimizeButton; }
            set { mMinimizeButton = value; }
        }

        /// <summary>
        /// Anzeigen der Maximieren-Schaltfläche im Dialog
        /// </summary>
        [DefaultValue(true)]
        public bool MaximizeBox
        {
            get { return mMaximizeButton; }
            set { mMaximizeButton = value; }
        }

        /// <summary>
        /// Anzeigen des Control Boxes (*) im Dialog
        /// </summary>
        [DefaultValue(true)]
        public bool ControlBox
        {
            get { return mControlBox; }
            set { mControlBox = value; }
        }

        /// <summary>
        /// Anzeigen des Dialoges als Modaler Dialog
        /// </summary>
        [DefaultValue(false)]
        public bool Modal
        {
            get { return mShowModal; }
            set { mShowModal = value; }
        }

        /// <summary>
        /// Startposition des Dialoges
        /// </summary>
        [DefaultValue(FormStartPosition.WindowsDefaultLocation)]
        public FormStartPosition StartPosition
        {
            get { return mStartPosition; }
            set { mStartPosition = value; }
        }

        /// <summary>
        /// Styleart des Dialoges
        /// </summary>
        [DefaultValue(FormBorderStyle.Sizable)]
        public FormBorderStyle FormBorderStyle
        {
            get { return mFormBorderStyle; }
            set { mFormBorderStyle = value; }
        }

        /// <summary>
        /// Anzeigen des Dialoges in TaskBar
        /// </summary>
        [DefaultValue(true)]
        public bool ShowInTaskBar
        {
            get { return mShowInTaskBar; }
            set { mShowInTaskBar = value; }
        }
    }
}// namespace
