using System.Drawing;
using DevExpress.XtraReports.UI;
using Bravorio.Legacy.Common.Rank.Contracts;

namespace Bravorio.Legacy.Common.Rank.Contracts
{
    public class ControlSettings
    {
        public ControlSettings()
        {
            ForeColor = Color.Black;
            Font = new Font("Arial", 12F);
        }

        /// <summary>
        /// Gets or sets foreground color
        /// </summary>
        public Color ForeColor { get; set; }
        /// <summary>
        /// Gets or sets font
        /// </summary>
        public Font Font { get; set; }
    }

    /// <summary>
    /// Configure settings
    /// </summary>
    public class SpectatorControlSettings
    {
        public bool ShowBravorioImage { get; set; }

        /// <summary>
        /// Gets or sets the image to be displayed on the header.
        /// </summary>
        public Image HeaderLeftImage { get; set; }
        /// <summary>
        /// Gets or sets the image to be displayed on the header.
        /// </summary>
        public Image HeaderRightImage { get; set; }

        /// <summary>
        /// Gets or sets the background image 
        /// </summary>
        public Image BackgroundImage { get; set; }

        /// <summary>
        /// Gets or sets the info text displayed beneath the boxes with the three shooters
        /// </summary>
        public string Info { get; set; }

        /// <summary>
        /// Gets or sets the text to be displayed where the gold target is shown (bottom left)
        /// </summary>
        public string GoldPresenter { get; set; }

        /// <summary>
        /// Gets or sets the text to be displayed where the silver target is shown (bottom right)
        /// </summary>
        public string SilverPresenter { get; set; }

        /// <summary>
        /// Gets or sets the text to be displayed where the bronze target is shown (top target)
        /// </summary>
        public string BronzePresenter { get; set; }
    }
}
