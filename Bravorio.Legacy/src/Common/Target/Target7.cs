/*
 * Describes one target face parsed from a config section, or built from supplied assignments and
 * target objects, and draws it. The raw name/value assignments are kept for lookup; the drawable
 * TargetObjects come from TargetObjectFactory. GetMaxVal7Assignment supplies the target's bounds
 * and background. It reuses a MaxVal7 object when one exists, otherwise builds one from
 * Dimension/Center assignments or from the union of object bounds, and caches it. Draw reads and
 * writes entries of a shared Hashtable: it requires "CLIP", computes a "SCALE" for its own drawing
 * when none is given, then restores the caller's "SCALE" and clip.
 */
using System;
using System.Collections;
using System.Drawing;
using Bravorio.Legacy.Common.Drawable;
using Bravorio.Legacy.Common.Target.TargetObjects;
using Bravorio.Legacy.Common.Parser;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Helper;

namespace Bravorio.Legacy.Common.Target {
    /// <summary>
    /// Description of Target.
    /// </summary>
    public class Target7 : IDrawable {
        private string mIdentifier;
        private int mTargetCode;
        /// <summary>
        /// Drawable objects of the target. A synthesized MaxVal7 is appended here on first use.
        /// </summary>
        private ArrayList mTargetObjects = new ArrayList();

        private Target7Container mTargetContainer;

        /// <summary>
        /// Raw assignments in source order. Stays null when the second constructor gets null
        /// assignments, which is why the lookups test it.
        /// </summary>
        private ArrayList mAssignments;

        /// <summary>
        /// Cached result of GetMaxVal7Assignment; once set, it is returned on every later call.
        /// </summary>
        private TargetObjects.MaxVal7 maxVal7Assignment = null;

        private Font sFont = null; 

        /// <summary>
        /// Outside code must use one of the two public constructors.
        /// </summary>
        private Target7() {
        }

        public Target7(Target7Container targetContainer, Section section) {

            mTargetContainer = targetContainer;
            // "IDENTIFIER" takes precedence; "Ident" is the fallback name.
            mIdentifier = section["IDENTIFIER"];

            if (mIdentifier == null) {
                mIdentifier = section["Ident"];
            }

            // The code is always read from "Ident", even when the identifier came from
            // "IDENTIFIER". A non-integer value gives -1.
            if (!Int32.TryParse(section["Ident"], out mTargetCode)) {
                mTargetCode = -1;
            }

            //Store Assignment ala Assignment x = y
            mAssignments = section.GetAssignments();
            // Assignments the factory returns null for stay in mAssignments but produce no
            // drawable object.
            for (int i = 0; i < mAssignments.Count; i++) {
                TargetObject to = TargetObjectFactory.CreateObject(targetContainer, (Assignment)mAssignments[i]);
                if (to != null) {
                    mTargetObjects.Add(to);
                }
            }
        }

        public Target7(Target7Container targetContainer, string identifier, int targetCode, Assignment[] assignments, TargetObject[] targetObjects) {
            mTargetContainer = targetContainer;

            mIdentifier = identifier;
            mTargetCode = targetCode;

            //Store Assignment ala Assignment x = y
            if (assignments != null) {
                // mAssignments is always null at this point, so this allocates the list only when
                // assignments are supplied.
                if (mAssignments == null) {
                    mAssignments = new ArrayList();
                }
                mAssignments.AddRange(assignments);
            }

            if (targetObjects != null) {
                mTargetObjects.AddRange(targetObjects);
            }
        }

        /// <summary>
        /// Identifier of the Target
        /// </summary>
        public string Identifier {
            get { return this.mIdentifier; }
        }

        /// <summary>
        /// TargetCode of the Target
        /// </summary>
        public int TargetCode {
            get { return mTargetCode; }
            set { mTargetCode = value; }
        }


        /// <summary>
        /// All Assignments of this Target
        /// </summary>
        public Assignment this[string identifier] {
            get {
                // Returns the first assignment whose Name matches exactly, or null when there is
                // none.
                for (int i = 0; (mAssignments != null) && (i < mAssignments.Count); i++) {
                    Assignment assignment = (Assignment)mAssignments[i];
                    if (assignment.Name == identifier) return assignment;
                }

                return null;
            }
        }

        /// <summary>
        /// Get all assignments of this Target with Name as name.
        /// usefull for e.g. returning all Ring Assignments
        /// </summary>
        /// <param name="name">Name of the Assignments to get, e.g. Ring</param>
        /// <returns>ArrayList with Assignments</returns>
        public ArrayList GetAssignments(string name) {

            // Returns a new list, empty when nothing matches, so callers can test Count without a
            // null check.
            ArrayList ret = new ArrayList();
            for (int i = 0; (mAssignments != null) && (i < mAssignments.Count); i++) {
                if (((Assignment)mAssignments[i]).Name == name) {
                    ret.Add(mAssignments[i]);
                }
            }

            return ret;
        }

        /// <summary>
        /// Get the MaxVal7 which defines the Size, Translation and Backgroundcolor of the Target. If the Target7 file
        /// has no MaxVal7 defined a internal MaxVal7 is defined using Assignments of Dimension, Center, BkColor
        /// </summary>
        /// <returns></returns>
        private TargetObjects.MaxVal7 GetMaxVal7Assignment() {

            if (maxVal7Assignment == null) {

                // The loop does not stop at a match, so with several MaxVal7 objects the last one
                // wins.
                foreach (TargetObject to in mTargetObjects) {
                    if (to is TargetObjects.MaxVal7) {
                        maxVal7Assignment = to as TargetObjects.MaxVal7;
                    }
                }
            }

            if (maxVal7Assignment == null) {
                ArrayList dimensionAssignments = GetAssignments("Dimension");
                ArrayList centerAssignments = GetAssignments("Center");

                // Default box of 1000x1000 centred on the origin, used when there are neither
                // Dimension/Center assignments nor objects.
                float x = -500;
                float y = -500;
                float width = 1000;
                float height = 1000;

                if ((dimensionAssignments.Count > 0) && (centerAssignments.Count > 0)) {

                    //Take Dimension and Center
                    String[] centerValues = ((centerAssignments[0] as Assignment).Value).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    String[] dimensionValues = ((dimensionAssignments[0] as Assignment).Value).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    // Only the first Dimension and Center assignments are used. Example: Center
                    // "0,0" and Dimension "800,600" give x = -400, y = -300, size 800x600.
                    float centerX = float.Parse(centerValues[0], System.Globalization.CultureInfo.InvariantCulture);
                    float centerY = float.Parse(centerValues[1], System.Globalization.CultureInfo.InvariantCulture);

                    width = float.Parse(dimensionValues[0], System.Globalization.CultureInfo.InvariantCulture);
                    height = float.Parse(dimensionValues[1], System.Globalization.CultureInfo.InvariantCulture);

                    x = centerX - width / 2;
                    y = centerY - height / 2;
                }
                else if (mTargetObjects.Count > 0) {
                    //Use Minimum and Maximum of x, y coordinates
                    x = float.MaxValue;
                    y = float.MaxValue;
                    float right = float.MinValue;
                    float bottom = float.MinValue;

                    // Falls back to the smallest rectangle enclosing every object's Size.
                    foreach (TargetObject tgto in mTargetObjects) {
                        if ( tgto.Size.Left < x )
                            x = tgto.Size.Left;
                        if ( tgto.Size.Right > right)
                            right = tgto.Size.Right;
                        if ( tgto.Size.Top < y)
                            y = tgto.Size.Top;
                        if ( tgto.Size.Bottom > bottom)
                            bottom = tgto.Size.Bottom;
                    }

                    width = right - x;
                    height = bottom - y;
                }

                ArrayList backgroundColorAssignments = GetAssignments("BkColor");
                // Only a first BkColor assignment with the exact value "1" gives black; anything
                // else gives white.
                Color color = backgroundColorAssignments.Count > 0 && ((Assignment)backgroundColorAssignments[0]).Value == "1" ? Color.Black : Color.White;
                maxVal7Assignment = new MaxVal7(new RectangleF(x, y, width, height), color);

                // Appended so the cached instance also lives in the object list. Draw skips
                // MaxVal7 entries in its object loop, so the background is not drawn twice.
                mTargetObjects.Add(maxVal7Assignment);

            }

            return maxVal7Assignment;
        }

        /// <summary>
        /// Size of the "Grafical" Size in a rectangularshape
        /// </summary>
        public RectangleF Size {
            // First access may trigger the fallback that creates and appends the MaxVal7.
            get { return GetMaxVal7Assignment().Size; }
        }


        public override string ToString() {
            return Identifier;
        }


        #region Draw

        private Font Font {
            get {
                if (sFont == null) {
                    // Created on first use and reused for the identifier text.
                    sFont = new Font("Arial", 10);
                }

                return sFont;
            }
        }


        /// <summary>
        /// Draws the target into properties["CLIP"]. Without a "SCALE" entry it fits the target's
        /// MaxVal7 box into the clip and publishes that scale for its objects. The table's "SCALE"
        /// entry and the graphics clip are restored before returning.
        /// </summary>
        public void Draw(object sender, System.Drawing.Graphics g, Hashtable properties) {

            // Placeholder; it is replaced by the clip rectangle before it is used.
            RectangleF r = new RectangleF(0.0f, 0.0f, 500.0f, 500.0f);

            Region curClip = g.Clip;
            // "CLIP" must hold a RectangleF. Unboxing a missing entry throws.
            RectangleF clipRect = (RectangleF)properties["CLIP"];

            using (Region clipRegion = new Region(clipRect)) {
                g.Clip = clipRegion;
            }

            //draw identifier-text:

            // Sighting Shots may be drawn over and over again from different Shot objects. 
            // Each of them may deside to draw the target for themselfes. They should only do this if we 
            // have not alrady drawn a target figure. For doing that they use this "scale" tag.
            System.Object scaleTagObj = properties["SCALE"];
            

            if (scaleTagObj == null) {
                // Scale is computed only when the caller supplied none; otherwise the caller's
                // scale is reused for every object.
                object maxVal7A = GetMaxVal7Assignment();
                float bwidth;
                float bheight;
                float offsetX;
                float offsetY;
                Color bkColor;

                if (maxVal7A is TargetObjects.MaxVal7) {
                    TargetObjects.MaxVal7 maxVal7Object = (TargetObjects.MaxVal7)maxVal7A;
                    bwidth = maxVal7Object.Width;
                    bheight = maxVal7Object.Height;
                    offsetX = maxVal7Object.Dx;
                    offsetY = maxVal7Object.Dy;
                    bkColor = maxVal7Object.Color;
                }
                else {
                    string[] xy = this["Dimension"].Value.Split(new char[] { ',' });
                    bwidth = float.Parse(xy[0], System.Globalization.CultureInfo.InvariantCulture);
                    bheight = float.Parse(xy[1], System.Globalization.CultureInfo.InvariantCulture);
                    xy = this["Center"].Value.Split(new char[] { ',' });
                    offsetX = float.Parse(xy[0], System.Globalization.CultureInfo.InvariantCulture);
                    offsetY = float.Parse(xy[1], System.Globalization.CultureInfo.InvariantCulture);
                    bkColor = Int32.Parse(this["BkColor"].Value) == 0 ? Color.White : Color.Black;
                }

                //calculate Scale-Factors
                float margin = 5.0f;

                r = (RectangleF)properties["CLIP"];
                float availableHeight = r.Height - 2.0f * margin;
                float availableWidth = r.Width - 2.0f * margin;

                float customHInScale = 1.0f;
                // "XSCALE" must be a boxed float. Despite its name it multiplies the uniform
                // scale, so both axes change.
                if (properties["XSCALE"] != null) {
                    customHInScale = (float)properties["XSCALE"];
                }

                Scales scale = new Scales();
                // Fits along whichever side is tighter. Example: a 494x409 clip gives 484x399
                // available; for a 1000x1000 target the width/height ratio 1.21 > 1, so scale =
                // 399 / 1000 = 0.399.
                if ( ( availableWidth / availableHeight ) > ( bwidth / bheight) ) {
                    scale.scale = (float)availableHeight / bheight * customHInScale;
                } else {
                    scale.scale = (float)availableWidth / bwidth * customHInScale;
                }
                scale.scaleX = scale.scale;
                scale.scaleY = scale.scale;

                if (properties["CENTER"] == null) { //center in Clip
                    // Without "CENTER" the offset derives from the target box. Example: bwidth
                    // 1000, Dx 0, scale 0.399 and r.X 17 give dx = 199.5 + 17 + 5 = 221.5.
                    scale.dx = ((bwidth + offsetX) * scale.scale / 2.0f) + r.X + margin;
                    scale.dy = ((bheight + offsetY) * scale.scale / 2.0f) + r.Y + margin;
                } else { //center always in available area
                    // With any "CENTER" entry present, only its presence matters: the origin goes
                    // to the middle of the available area, shifted by the MaxVal7 offset.
                    scale.dx = (availableWidth / 2.0f) + r.X + margin + ( offsetX * scale.scale );
                    scale.dy = (availableHeight / 2.0f) + r.Y + margin + ( offsetY * scale.scale );
                }


                // Published so that every TargetObject drawn below uses the same scale.
                properties.Add("SCALE", scale);
                // The identifier goes at the clip's top-left corner, in black on a white
                // background and in white otherwise.
                g.DrawString(this.Identifier, this.Font, DrawUtilCache.Instance.GetOrCreateBrush(
                                bkColor == Color.White ? Color.Black : Color.White),
                            r.X + 1,
                            r.Y + 1);
            }


            var maxVal7 = this.GetMaxVal7Assignment();
            // An "ISFIGURE" entry suppresses drawing of the background box only.
            if (maxVal7 != null && !properties.Contains("ISFIGURE")) {
                maxVal7.Draw(sender, g, properties);
            }

            float paperFeed;
            // "PaperFeed" must be a boxed double; the double cast throws for other types.
            if (properties.Contains("PaperFeed"))
                paperFeed = (float)((double)properties["PaperFeed"]);
            else
                paperFeed = 0.0f;

            if (paperFeed == 0.0f) {
                // Any non-zero paper feed skips every target object except the MaxVal7 background.
                for (int i = 0; i < mTargetObjects.Count; i++) {
                    TargetObject to = mTargetObjects[i] as TargetObject;
                    if (!(to is TargetObjects.MaxVal7)) {
                        to.Draw(sender, g, properties);
                    }
                }
            }



            //try to Copy Display-Hierarchie
            properties.Remove("SCALE");
            // Removes the scale this call created, or puts the caller's own back, so the table
            // leaves as it came in.
            if (scaleTagObj != null) {
                properties.Add("SCALE", scaleTagObj);
            }

            // The saved clip is restored, then disposed.
            g.Clip = curClip;
            curClip.Dispose();
        }

        /// <summary>
        /// Renders the target to a 500x500, 300 dpi bitmap, shrinks it to 200x200 and pastes it
        /// into the text box. This goes through the system clipboard, whose contents are replaced,
        /// and Windows Forms clipboard calls need an STA thread.
        /// </summary>
        public void Draw(System.Windows.Forms.RichTextBox textBox, Hashtable properties) {

            using (Bitmap paintpanel = new Bitmap(500, 500)) {
                RectangleF r = new RectangleF(0.0f, 0.0f, 500.0f, 500.0f);
                // The caller's "CLIP" entry is replaced with the bitmap bounds and is not restored
                // afterwards.
                properties.Remove("CLIP");
                properties.Add("CLIP", r);

                paintpanel.SetResolution(300, 300);
                using (Graphics mygraph = Graphics.FromImage(paintpanel)) {
                    mygraph.Clear(Color.White);


                    Draw(this, mygraph, properties);
                }
                using (Image img = ImageHelper.ResizeImage(paintpanel, 200, 200, Color.White)) {
                    Clipboard.Clear();
                    Clipboard.SetImage(img);
                    textBox.Paste();
                }
            }
        }

        #endregion

    }
}
