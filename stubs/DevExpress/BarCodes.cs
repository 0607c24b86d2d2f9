/*
 * Stand-in for the DevExpress barcode generator (DevExpress.BarCodes.BarCode), only the members
 * the library calls: it draws the Interleaved 2 of 5 image of CodeText, one symbol per line of it.
 * The bar pattern comes from ZXing.Net's ITF writer (wide bars three narrow ones wide; the
 * WideNarrowRatio option is kept but not applied), odd digit counts get a leading 0.
 */
using System;
using System.Collections.Generic;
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
        /// The symbols of the lines of CodeText, one under the other.
        /// </summary>
        public Image BarCodeImage
        {
            get
            {
                List<ZXing.Common.BitMatrix> rows = new List<ZXing.Common.BitMatrix>();
                ZXing.OneD.ITFWriter writer = new ZXing.OneD.ITFWriter();
                foreach (string line in CodeText.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string digits = line.Length % 2 == 1 ? "0" + line : line;
                    rows.Add(writer.encode(digits, ZXing.BarcodeFormat.ITF, 0, 1));
                }
                int module = Math.Max(1, (int)Math.Round(Module));
                int barHeight = Math.Max(1, (int)BarHeight);
                int width = 1;
                foreach (ZXing.Common.BitMatrix row in rows)
                    width = Math.Max(width, row.Width * module);
                Bitmap image = new Bitmap(width, Math.Max(1, rows.Count * barHeight));
                using (Graphics g = Graphics.FromImage(image))
                using (Brush bars = new SolidBrush(ForeColor))
                {
                    g.Clear(BackColor);
                    for (int r = 0; r < rows.Count; r++)
                        for (int x = 0; x < rows[r].Width; x++)
                            if (rows[r][x, 0])
                                g.FillRectangle(bars, x * module, r * barHeight, module, barHeight - (rows.Count > 1 ? module * 4 : 0));
                }
                return image;
            }
        }
    }
}
