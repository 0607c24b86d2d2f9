/*
 * Stand-in for the DevExpress barcode generator (DevExpress.BarCodes.BarCode), only the members
 * the library calls: it draws the Interleaved 2 of 5 symbol of CodeText, which takes digits only.
 * The bar pattern comes from ZXing.Net's ITF writer (wide bars three narrow ones wide; the
 * WideNarrowRatio option is kept but not applied), odd digit counts get a leading 0.
 */
using System;
using System.Drawing;

namespace DevExpress.BarCodes
{
    public enum Symbology
    {
        Interleaved2of5
    }

    public class Interleaved2of5Options
    {
        public bool ShowCodeText { get; set; }
        public bool CalcCheckSum { get; set; }
        public float WideNarrowRatio { get; set; } = 3.0f;
    }

    public class BarCodeOptions
    {
        public Interleaved2of5Options Interleaved2of5 { get; } = new Interleaved2of5Options();
    }

    public class BarCode
    {
        public Symbology Symbology { get; set; }
        public string CodeText { get; set; } = string.Empty;
        public byte[] CodeBinaryData { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
        public float RotationAngle { get; set; }
        public BarCodeOptions Options { get; } = new BarCodeOptions();
        public GraphicsUnit Unit { get; set; } = GraphicsUnit.Pixel;
        /// <summary>Width of a narrow bar in Unit (pixels).</summary>
        public double Module { get; set; } = 1.0;
        public bool AutoSize { get; set; }
        public float BarHeight { get; set; } = 60;

        /// <summary>
        /// The symbol of CodeText.
        /// </summary>
        public Image BarCodeImage
        {
            get
            {
                string digits = CodeText.Length % 2 == 1 ? "0" + CodeText : CodeText;
                ZXing.Common.BitMatrix row = new ZXing.OneD.ITFWriter().encode(digits, ZXing.BarcodeFormat.ITF, 0, 1);
                int module = Math.Max(1, (int)Math.Round(Module));
                int barHeight = Math.Max(1, (int)BarHeight);
                Bitmap image = new Bitmap(Math.Max(1, row.Width * module), barHeight);
                using (Graphics g = Graphics.FromImage(image))
                using (Brush bars = new SolidBrush(ForeColor))
                {
                    g.Clear(BackColor);
                    for (int x = 0; x < row.Width; x++)
                        if (row[x, 0])
                            g.FillRectangle(bars, x * module, 0, module, barHeight);
                }
                return image;
            }
        }
    }
}
