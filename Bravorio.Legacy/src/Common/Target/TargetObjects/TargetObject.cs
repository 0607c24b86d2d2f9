using System;
using System.Collections;
using System.Drawing;

namespace Bravorio.Legacy.Common.Target.TargetObjects
{
     public abstract class TargetObject : Drawable.IDrawable
     { 
        #region backward compatible hashtable keys as defined in C++ source code

        public const string cClip = "CLIP"; //[RectangleF]
        #endregion  

        #region abstract methods and properties       
        public abstract RectangleF Size
        { get; }
        #endregion

        #region virtual methods

        public abstract void Draw(Object sender, Graphics g, Hashtable properties);

        #endregion

        #region substitution tables

        private static Hashtable sBackColorSubstitution = new Hashtable();
        private static Hashtable sForeColorSubstitution = new Hashtable();

        /// <summary>
        /// This method is for performance reasons mostly used to substitute a background color with another one
        /// </summary>
        /// <param name="colorToSubstitute"></param>
        /// <param name="substitutionColor"></param>
        public static void AddBackColorSubstitution(Color colorToSubstitute, Color substitutionColor)
        {
            if (sBackColorSubstitution.Contains(colorToSubstitute))
            {
                sBackColorSubstitution.Remove(colorToSubstitute);
            }
            sBackColorSubstitution.Add(colorToSubstitute, substitutionColor);
        }
        /// <summary>
        /// This method is for performance reasons mostly used to substitute a background color with another one
        /// </summary>
        public static void ClearBackColorSubstitutions()
        {
            sBackColorSubstitution.Clear();
        }
        /// <summary>
        /// This method is for performance reasons mostly used to substitute a background color with another one
        /// </summary>
        /// <param name="colorToSubstitute"></param>
        public static Color GetBackColorSubstitution(Color colorToSubstitute)
        {
            if (sBackColorSubstitution.Contains(colorToSubstitute))
            {
                return (Color)(sBackColorSubstitution[colorToSubstitute]);
            }
            return colorToSubstitute;
        }

        /// <summary>
        /// This method is for performance reasons mostly used to substitute a foreground color with another one
        /// </summary>
        /// <param name="colorToSubstitute"></param>
        /// <param name="substitutionColor"></param>
        public static void AddForeColorSubstitution(Color colorToSubstitute, Color substitutionColor)
        {
            if (sForeColorSubstitution.Contains(colorToSubstitute))
            {
                sForeColorSubstitution.Remove(colorToSubstitute);
            }
            sForeColorSubstitution.Add(colorToSubstitute, substitutionColor);
        }
        /// <summary>
        /// This method is for performance reasons mostly used to substitute a foreground color with another one
        /// </summary>
        public static void ClearForeColorSubstitutions()
        {
            sForeColorSubstitution.Clear();
        }
        /// <summary>
        /// This method is for performance reasons mostly used to substitute a foreground color with another one
        /// </summary>
        /// <param name="colorToSubstitute"></param>
        public static Color GetForeColorSubstitution(Color colorToSubstitute)
        {
            if (sForeColorSubstitution.Contains(colorToSubstitute))
            {
                return (Color)(sForeColorSubstitution[colorToSubstitute]);
            }
            return colorToSubstitute;
        }

        #endregion


        #region common methods

        public TargetObject()
        {

        }

        /// <summary>
        /// Common method for drawing stuff
        /// </summary>
        /// <param name="color"></param>
        /// <param name="grayStyle"></param>
        /// <returns></returns>
        public static Color GetFillColor(Color color, bool grayStyle)
        {
            var myColor = color;
            //check for graystyle
            if (grayStyle && color.Equals(System.Drawing.Color.Black)) { myColor = System.Drawing.Color.LightGray; }

            return myColor;
        }

        /// <summary>
        /// Common method for drawing stuff
        /// </summary>
        /// <param name="color"></param>
        /// <param name="grayStyle"></param>
        /// <returns></returns>
        public static Color GetGrayStyleAdaptedColor(Color color, bool grayStyle)
        {
            var myColor = color;
            //check for graystyle
            if (grayStyle && color.Equals(System.Drawing.Color.White)) { myColor = System.Drawing.Color.Black; }

            return myColor;
        }

        protected static Color GetColorFromString(string colorText)
        {
            Color myColor = Color.Black;

            //check if startwith #:
            if (colorText.StartsWith("#"))
            {
                myColor = System.Drawing.ColorTranslator.FromHtml(colorText);
            }
            else
            {
                int val;
                //Analyse content and return int
                if (!int.TryParse(colorText, out val))
                {
                    val = 1;
                }
                myColor = (val == 0 ? System.Drawing.Color.White : System.Drawing.Color.Black);
            }

            return myColor;
        }
        #endregion
    }
}
