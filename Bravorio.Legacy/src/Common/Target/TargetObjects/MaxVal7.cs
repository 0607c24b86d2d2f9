/*
 * Represents a single-colored rectangle on the target, built either from a comma-separated value
 * string or from a rectangle and a color. The rectangle is stored in mSize by its top-left corner,
 * and Dx and Dy recover its center. Drawing does not use that rectangle; it fills the whole clip
 * area passed in the properties table.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using Bravorio.Legacy.Common.Helper;

namespace Bravorio.Legacy.Common.Target.TargetObjects
{
    public class MaxVal7 : TargetObject
    {
        private RectangleF mSize;
        private Color mBackgroundColor = Color.White;

        #region constructors

        public MaxVal7(string valueString)
        {
            // Expects at least five fields: width, height, center x, center y and a color code.
            // Fewer fields throw IndexOutOfRangeException, and non-numeric ones make Parse throw
            // FormatException.
            var data = valueString.Split(',');
            float width = float.Parse(data[0], CultureInfo.InvariantCulture);
            float height = float.Parse(data[1], CultureInfo.InvariantCulture);                       
            float locX = float.Parse(data[2], CultureInfo.InvariantCulture);
            float locY = float.Parse(data[3], CultureInfo.InvariantCulture);           
            // Converts the center to a top-left corner; for example, "10,20,0,0,1" gives a
            // rectangle at (-5,-10) of size 10 by 20 with a black background.
            mSize = new RectangleF(locX - width / 2, locY - height / 2, width, height);
            mBackgroundColor = (int.Parse(data[4]) == 0 ? Color.White : Color.Black);
        }

        public MaxVal7(RectangleF size, Color backgroundColor)
        {            
            mSize = size;
            mBackgroundColor = backgroundColor;
        }
        #endregion 

        public override RectangleF Size
        {
            get
            {
                return this.mSize;
            }
        }
        
        public float Width
        {
            get
            {
                return this.mSize.Width;
            }
        }

        public float Height
        {
            get
            {
                return this.mSize.Height;
            }
        }
        
        public float Dx
        {
            get
            {
                return this.mSize.Left + (this.mSize.Width / 2);
            }
        }

        public float Dy
        {
            get
            {
                return this.mSize.Top + (this.mSize.Height / 2);
            }
        }

        public Color Color
        {
            get
            {
                return this.mBackgroundColor;
            }
        }

        
        public override void Draw(Object sender, Graphics g, Hashtable properties)
        {
            var clip = (RectangleF)properties[TargetObject.cClip];

            // Requires a RectangleF under TargetObject.cClip. The brush comes from a shared cache
            // and is not disposed here.
            g.FillRectangle(DrawUtilCache.Instance.GetOrCreateBrush(this.mBackgroundColor), clip);            
        }

    }
}
