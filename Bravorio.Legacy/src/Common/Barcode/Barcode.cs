/*
 * Models a node in a tree of barcodes that carries zero or more digit strings and draws each one
 * as an Interleaved 2 of 5 symbol. SetValues fills the node from a parsed record, and toTextData
 * writes a record back in the same field order. Tree navigation through ChildAt, ChildCount,
 * IndexOf, IsLeaf and GetChildren sees only the children whose Filter contains the static active
 * filter. Children, the two indexers and GetChild see the raw list. Draw and Print render into a
 * RichTextBox or a Graphics and pass layout data to their callees through keys in a shared
 * Hashtable.
 */
using System;
using System.Collections;
using DevExpress.BarCodes;
using System.Drawing;

namespace Bravorio.Legacy.Common.Barcode
{
    /// <summary>
    /// Represents a barcode.
    /// </summary>
    public class Barcode : 
        ITreeNodeIcon, 
        ITreeNode,
        Interleave2of5.IInterleave2of5Code, 
        Drawable.IDrawable
    {
        /// <summary>
        /// Raised by OnBarcodeChanged when Identifier, ShortName or Comment is set through its
        /// property; SetValues and direct field writes do not raise it.
        /// </summary>
        public event ObjectChangedHandler BarcodeChanged;

        public const int IMAGE_SYSTEM_DIRECTORY = 0;
        public const int IMAGE_SYSTEM_PROGRAM = 1;
        public const int IMAGE_SYSTEM_SETTING = 2;
        public const int IMAGE_CUSTOMER_DIRECTORY = 3;
        public const int IMAGE_CUSTOMER_PROGRAM = 4;
        public const int IMAGE_CUSTOMER_SETTING = 5;
		
        protected string shortName = string.Empty;
        protected string identifier;
        protected ArrayList children = new ArrayList();
        protected Dictionary.Dictionary7 dictionary;
        /// <summary>
        /// Captured from the static active filter when the instance is created, then replaced by
        /// SetValues. The parent's GetChildren shows this node only while this text contains the
        /// active filter.
        /// </summary>
        protected string filter = GetActiveFilter();
        protected string comment = "";
        protected bool isSystem = true;
        protected Barcode parent;
        /// <summary>
        /// Holds digits only, without check digits. It stays null until SetValues sees a field 9
        /// longer than one character, and becomes an empty array when that field has no all-digit
        /// group.
        /// </summary>
        protected string[] digitStrings;

        /// <summary>
        /// Shared by every instance: changing it through SetActiveFilter changes which children
        /// GetChildren shows everywhere, and it sets the initial filter of nodes created
        /// afterwards.
        /// </summary>
        private static string sFilterName = "9003";

        #region creator

        /// <summary>
        /// Chains to the three-argument constructor with a null parent identifier, then replaces
        /// the default isSystem value of true.
        /// </summary>
        public Barcode(Dictionary.Dictionary7 dictionary, string identifier, bool isSystem)
            : this(dictionary, identifier, null)
        {
            this.isSystem = isSystem;
        }

        public Barcode(Dictionary.Dictionary7 dictionary, string identifier)
            : this(dictionary, identifier, null)
        {
            ;
        }

        public Barcode(Dictionary.Dictionary7 dictionary, string identifier, string parentIdentifier)
        {
            this.dictionary = dictionary;
            this.identifier = identifier;
            this.ParentIdentifier = parentIdentifier;
        }

        #endregion

        #region Tree implementation

        public void Add(Barcode child)
        {
            AddChild(child, children.Count);
        }

        /// <summary>
        /// The index counts visible children, so it is mapped onto the raw list. Example: raw
        /// children [A(f1), B(f2), C(f1)] with active filter f1 give the view [A, C]; index 1 maps
        /// to C's raw index 2, so the child is inserted before C. Index 0 and indexes at or past
        /// the raw count are used unchanged.
        /// </summary>
        public void AddChild(ITreeNode child, int index)
        {
            if (index > 0 && index < children.Count)
            {
                ArrayList childrenNodes = GetChildren();
                if (index < childrenNodes.Count)
                    index = children.IndexOf(childrenNodes[index]);
            }
            children.Insert(index, child);
			 
            // Sets the back-link without touching the child's old parent. Only a Barcode child
            // gets its ParentIdentifier updated.
            child.ForceParent(this);
			if (child is Barcode)
                ((Barcode)child).ParentIdentifier = Identifier;
		}


        public bool AllowsChildren()
        {
            return true;
        }

        public ITreeNode ChildAt(int index)
        {
            return (ITreeNode)GetChildren()[index];
        }

        public int ChildCount()
        {
            return GetChildren().Count;
        }

        /// <summary>
        /// Builds a new list on every call, using a substring match of the active filter. The
        /// indexes that ChildAt, IndexOf and RemoveChild(int) take or return refer to this view,
        /// not to the raw list.
        /// </summary>
        public ArrayList GetChildren()
        {
            // copy all childs with the correct filter into the childrenView and return the result
            ArrayList childrenView = new ArrayList();
            for (int i = 0; i < children.Count; i++)
            {
                Barcode b = (Barcode)children[i];
                if (b.Filter.IndexOf(Barcode.GetActiveFilter()) >= 0)
                    childrenView.Add(b);
            }
            return childrenView;
        }

        public ITreeNode GetParent()
        {
            return parent;
        }

        /// <summary>
        /// Detaches from the old parent first, so the node is never listed by two parents. The new
        /// parent receives it at an index equal to its visible child count.
        /// </summary>
        public void SetParent(ITreeNode parent)
        {
            if (this.parent != null)
                this.parent.RemoveChild(this);
            parent.AddChild(this, parent.ChildCount());
        }

        /// <summary>
        /// Sets only the back-reference and leaves both child lists unchanged; the cast fails for
        /// an ITreeNode that is not a Barcode.
        /// </summary>
        public void ForceParent(ITreeNode parent)
        {
            this.parent = (Barcode)parent;
        }

        public int IndexOf(ITreeNode child)
        {
            return GetChildren().IndexOf(child);
        }

        public bool IsLeaf()
        {
            return GetChildren().Count == 0;
        }

        /// <summary>
        /// The index refers to the filtered view, but the removal is done on the raw list by
        /// reference.
        /// </summary>
        public void RemoveChild(int index)
        {
            ITreeNode child = (ITreeNode)GetChildren()[index];
            child.ForceParent(null);
            children.Remove(child);
        }

        public void RemoveChild(ITreeNode child)
        {
            child.ForceParent(null);
            children.Remove(child);
        }

        public virtual int ImageIndex()
        {
            return (IsSystem) ? IMAGE_SYSTEM_DIRECTORY : IMAGE_CUSTOMER_DIRECTORY;
        }

        public virtual int SelectedImageIndex()
        {
            return ImageIndex();
        }

        public void SetName(string name)
        {
            Identifier = name;
        }

        #endregion

        #region properties

        public ArrayList Children
        {
            get
            {
                return children;
            }
        }

        /// <summary>
        /// Searches the raw list, including hidden children, and returns the first match or null.
        /// </summary>
        public Barcode GetChild(string identifier)
        {
            for (int i = 0; i < children.Count; i++)
                if (((Barcode)children[i]).Identifier == identifier)
                    return (Barcode)children[i];
            return null;
        }

        /// <summary>
        /// The position among the parent's visible children; -1 when there is no parent or when
        /// this node is filtered out of the view.
        /// </summary>
        public int ChildIndex
        {
            get
            {
                if (parent == null)
                    return -1;
                else
                    return parent.IndexOf(this);
            }
        }

        public string ParentIdentifier { get; set; }

        public Barcode Parent
        {
            get
            {
                return parent;
            }
        }

        /// <summary>
        /// Indexes the raw list, unlike ChildAt, so hidden children are counted.
        /// </summary>
        public Barcode this[int childIndex]
        {
            get
            {
                return (Barcode)children[childIndex];
            }
        }

        public Barcode this[string childIdentifier]
        {
            get
            {
                for (int i = 0; i < children.Count; i++)
                    if (this[i].Identifier == childIdentifier)
                        return this[i];
                return null;
            }
        }

        public virtual string Identifier
        {
            get { return identifier; }
            set
            {
                identifier = value;
                OnBarcodeChanged();
            }
        }

        public string ShortName
        {
            get { return shortName; }
            set
            {
                shortName = value;
                OnBarcodeChanged();
            }
        }

        public virtual bool IsSystem
        {
            get { return isSystem; }
            set { isSystem = value; }
        }

        #endregion

        #region methods

        public virtual void SetValues(ArrayList values)
        {
            // Field 9 packs digit groups in angle brackets. Example "<12><ab>": the outer
            // characters are cut to give "12><ab", which splits on '>' into "12" and "<ab". The
            // leading '<' is stripped, "ab" is rejected as not all digits, and digitStrings
            // becomes ["12"].
            if (values.Count >= 10 && ((string)values[9]).Length > 1)
            {
                // Cutting the first and last character also works when the field keeps its quotes:
                // "\"<12><34>\"" gives "<12><34>", which splits into "<12", "<34" and "", and the
                // empty piece is discarded.
                string[] splittedStrings = ((string)values[9]).Substring(1, ((string)values[9]).Length - 2).Split('>');
                int k = 0;
                for (int i = 0; i < splittedStrings.Length; i++)
                {
                    if (splittedStrings[i].Length == 0)
                        splittedStrings[i] = null;
                    else if (splittedStrings[i].StartsWith("<"))
                        splittedStrings[i] = splittedStrings[i].Substring(1);
                    // A single non-digit character discards the whole piece; the null check stops
                    // the scan once that happens.
                    for (int j = 0; splittedStrings[i] != null && j < splittedStrings[i].Length; j++)
                        if (!(splittedStrings[i][j] >= '0' && splittedStrings[i][j] <= '9'))
                            splittedStrings[i] = null;
                    if (splittedStrings[i] != null)
                        ++k;
                }
                // A second pass copies the surviving pieces in their original order into an array
                // sized by the count k.
                digitStrings = new string[k];
                k = 0;
                for (int i = 0; i < splittedStrings.Length; i++)
                    if (splittedStrings[i] != null)
                    {
                        digitStrings[k] = splittedStrings[i];
                        k++;
                    }
            }
            // Comment comes from index 5 and filter from index 6, so the list must have at least
            // seven entries; the short name at index 10 is optional.
            filter = (string)values[6];
            comment = (string)values[5];
            if (values.Count >= 11)
                shortName = (string)values[10];
        }

        private void InitBarCode(BarCode barCode, string codeText, float barHeight)
        {
            barCode.Symbology = DevExpress.BarCodes.Symbology.Interleaved2of5;
            barCode.CodeText = codeText;
            barCode.BackColor = Color.White;
            barCode.ForeColor = Color.Black;
            barCode.RotationAngle = 0;
            // The binary data is the code text in the system default encoding.
            barCode.CodeBinaryData = System.Text.Encoding.Default.GetBytes(barCode.CodeText);
            barCode.Options.Interleaved2of5.ShowCodeText = false;
            barCode.Options.Interleaved2of5.CalcCheckSum = false;
            barCode.Options.Interleaved2of5.WideNarrowRatio = 2.5f;
            barCode.Unit = GraphicsUnit.Pixel;
            // Two-pixel modules by default, one pixel for bar heights of 40 or less, which keeps
            // small symbols narrow.
            barCode.Module = 2.0;
            if (barHeight <= 40)
                barCode.Module = 1.0;
            barCode.AutoSize = true;
            barCode.BarHeight = barHeight;
        }

        public virtual void Draw(System.Windows.Forms.RichTextBox textBox, Hashtable properties)
        {
            if (textBox == null)
                return;

            // Only the presence of these keys matters, not their values.
            bool enableLabels = properties.Contains("ENABLE_LABLES");
            float barHeight = 60;
            if (properties.Contains("BARCODE_SIZE"))
                try
                {
                    // A null value falls back to 60; a non-null value must be a boxed float.
                    barHeight = (float)properties["BARCODE_SIZE"];
                }
                catch (NullReferenceException)
                {
                    barHeight = 60;
                }
            // FONT is optional, and the labels fall back to 9-point Arial.
            Font defaultFont = (Font)properties["FONT"];
            if (defaultFont == null)
                defaultFont = new Font("Arial", 9);
            // print labels
            textBox.SelectionFont = defaultFont;
            if (enableLabels)
            {
                string s = "";
                if (IsSystem)
                    s = Path;
                else
                    s = Name;

                textBox.AppendText(s);
                textBox.AppendText(Environment.NewLine);
            }
            // print barcode
            if (digitStrings != null && digitStrings.Length != 0)
            {
                // a symbol for each digit string with its check digits, one under the other
                string[] codeTexts = DigitString.Replace("(", "").Replace(")", "").Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // Example: DigitString "1234(07)\r\n5678(42)" becomes the code texts "123407" and
                // "567842", each drawn as its own symbol on a separate line.
                for (int i = 0; i < codeTexts.Length; i++)
                {
                    if (i > 0)
                        textBox.AppendText(Environment.NewLine);
                    BarCode barcode = new BarCode();
                    InitBarCode(barcode, codeTexts[i], barHeight);
                    // Each image goes through the system clipboard, which is cleared and
                    // overwritten, and is pasted at the text box's current selection.
                    System.Windows.Forms.Clipboard.Clear();
                    System.Windows.Forms.Clipboard.SetImage(barcode.BarCodeImage);
                    textBox.Paste();
                }
                // print target
                if (properties.Contains("TARGET_CONTAINER"))
                {
                    // The target is written only when TARGET_CONTAINER is present and TARGET holds
                    // a Target7, separated from the symbols by a tab.
                    Target.Target7 t = (Target.Target7)properties["TARGET"];
                    if (t != null)
                    {
                        textBox.AppendText("\t");
                        t.Draw(textBox, properties);
                    }
                }
                textBox.AppendText(Environment.NewLine);
                // print digit strings as text
                if (enableLabels)
                {
                    textBox.SelectionFont = defaultFont;
                    textBox.AppendText(this.DigitString);
                    textBox.AppendText(Environment.NewLine);
                }
            }
            // print comment
            if (properties.Contains("COMMENT") && Comment.Length != 0)
            {
                textBox.AppendText(Environment.NewLine);
                textBox.SelectionFont = defaultFont;
                textBox.AppendText(Comment);
            }
        }

        public void Draw(object sender, Graphics g, Hashtable properties)
        {
            // Unlike the RichTextBox overload, this one uses a fixed 9-point font and a fixed
            // 15-unit line height.
            bool enableLabels = properties.Contains("ENABLE_LABLES");
            float height = 15;
            // CLIP must be present as a RectangleF; the value is unboxed directly.
            RectangleF r = (RectangleF)properties["CLIP"];

            // draw white background
            using (SolidBrush white = new SolidBrush(Color.White)) g.FillRectangle(white, r);

            // draw barcode
            Font f = new Font("Arial", 9);
            SolidBrush b = new SolidBrush(Color.Black);
            if (enableLabels)
            {
                string s = "";
                if (IsSystem)
                    s = this.Path;
                else
                    s = this.Name;
                // Shortens the label until it fits or is four characters long. A path loses
                // leading segments: "A\\B\\C" becomes "...B\\C" and then "...C". Text without a
                // backslash loses its last four characters and gains "...", so "abcdefgh" becomes
                // "abcd...".
                while ((int)g.MeasureString(s, f).Width > (r.Width - r.X) && s.Length > 4)
                {
                    if (s.IndexOf("\\") != -1)
                        s = "..." + s.Substring(s.IndexOf("\\") + 1);
                    else
                        s = s.Substring(0, s.Length - 4) + "...";
                }
                g.DrawString(s, f, b, r.X, r.Y);
            }
            if (digitStrings != null && digitStrings.Length != 0)
            {
                float dy = r.Height;
                if (enableLabels)
                {
                    // Reserves one line above for the label and one line per digit string below.
                    // Example: a height of 120 with two strings gives dy = 120 - 3*15 = 75; the
                    // symbols get the band from Y+15 to Y+90, and the labels go at Y+90 and Y+105.
                    dy = r.Height - (digitStrings.Length + 1) * height;
                    RectangleF newClip = new RectangleF(r.X, r.Y + height, r.Width, dy);
                    properties.Remove("CLIP");
                    properties.Add("CLIP", newClip);
                }

                // Hashtable.Add throws on an existing key, so these keys must be absent on entry;
                // each is removed as soon as its callee is done with it.
                properties.Add("NUMBER_OF_DIGIT_STRINGS", digitStrings.Length);
                Interleave2of5.Interleave2Of5Code code = new Interleave2of5.Interleave2Of5Code();
                for (int i = 0; i < digitStrings.Length; i++)
                {
                    properties.Add("INDEX_OF_DIGIT_STRING", i);
                    code.SetCode(digitStrings[i], true);
                    code.Draw(sender, g, properties);
                    if (enableLabels)
                    {
                        // Shows the digits with their two-digit check value, for example
                        // "1234(07)".
                        string labelString = digitStrings[i] + string.Format("({0:00})", Helper.Crc.Crc97(digitStrings[i]));
                        g.DrawString(labelString, f, b, r.X, r.Y + dy + (i + 1) * height);
                    }
                    properties.Remove("INDEX_OF_DIGIT_STRING");
                }
                properties.Remove("NUMBER_OF_DIGIT_STRINGS");
                // CLIP is restored to the caller's rectangle only on this path; without digit
                // strings it was never changed.
                properties.Remove("CLIP");
                properties.Add("CLIP", r);
            }
            f.Dispose();
            b.Dispose();
        }

        /// <summary>
        /// Joins each digit string with its zero-padded Crc97 value in parentheses, separated by
        /// "\r\n". Example: a checksum of 7 gives "1234(07)", and a checksum of 42 gives
        /// "5678(42)". The result is empty when there are no digit strings.
        /// </summary>
        public string DigitString
        {
            get
            {
                string s = string.Empty;
                if (digitStrings != null && digitStrings.Length != 0)
                {
                    int crc = Helper.Crc.Crc97(digitStrings[0]);
                    s = string.Format("{0}({1}{2})", digitStrings[0], crc > 9 ? "" : "0", crc);
                    for (int i = 1; i < digitStrings.Length; i++)
                    {
                        crc = Helper.Crc.Crc97(digitStrings[i]);
                        s += string.Format("\r\n{0}({1}{2})", digitStrings[i], crc > 9 ? "" : "0", crc);
                    }
                }
                return s;
            }
        }

        public string Filter
        {
            get { return (filter == null) ? "" : filter; }
        }

        public string Comment
        {
            get
            {
                // The field stores a dictionary key, and the getter returns the text that the
                // dictionary holds for it.
                return (comment == null) ? "" : dictionary[comment];
            }
            set { comment = value; OnBarcodeChanged(); }
        }
        #endregion

        /// <summary>
        /// Returns the raw "unformatted" name without the *.
        /// </summary>
        public string Name
        {
            get { return dictionary[identifier]; }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// The copy is always a customer node, has no parent or children, and takes the current
        /// active filter instead of this node's filter. The digit string array is cloned.
        /// </summary>
        public virtual object Clone()
        {
            Barcode b = new Barcode(dictionary, identifier)
            {
                shortName = shortName,
                isSystem = false,
                comment = comment
            };
            b.digitStrings = (string[])digitStrings?.Clone();
            return b;
        }

        /// <summary>
        /// Joins the names of the ancestors with backslashes, stopping below the node whose
        /// identifier is "ROOT". For ROOT &gt; A &gt; B &gt; C, C's path is "A\\B\\C".
        /// </summary>
        public virtual string Path
        {
            get
            {
                string s = Name;
                Barcode b = Parent;
                while (b != null && b.Identifier != "ROOT")
                {
                    s = string.Format("{0}\\{1}", b.Name, s);
                    b = b.Parent;
                }
                return s;
            }
        }

        public string NameInterleave2of5Code
        {
            get { return this.Path; }
        }

        /// <summary>
        /// Lists the visible child indexes from the top down, separated by ';' with the trailing
        /// one removed. A node at index 1 under B, which is at index 2 under A, which is at index 0
        /// under the top node, gives "0;2;1".
        /// </summary>
        public virtual string PathIndizes
        {
            get
            {
                string s = "";
                Barcode b = this;
                while (b.Parent != null)
                {
                    s = string.Concat(b.ChildIndex, ";", s);
                    b = b.Parent;
                }
                return s.Substring(0, s.Length - 1);
            }
        }

        public virtual string PathIdentifiers
        {
            get
            {
                string s = Identifier;
                Barcode b = Parent;
                while (b != null && b.Identifier != "ROOT")
                {
                    s = string.Format("{0}.{1}", b.Identifier, s);
                    b = b.Parent;
                }
                return s;
            }
        }

        public virtual int NumberOfBarcodes
        {
            get
            {
                if (digitStrings != null)
                    return digitStrings.Length;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Writes fields in the order that SetValues reads them: comment at 5, filter at 6,
        /// bracketed digits at 9 and short name at 10. The mode is always "customer", and the
        /// platform, revision and timestamp are left empty.
        /// </summary>
        public virtual string toTextData()
        {
            // [0] plattform
            string plattform = "\"\"";
            // [1] class
            string classname
                = string.Format("\"com.bravorio.tools.barcodeLibrary.barcodes.{0}\"",
                this.GetType().Name);
            // [2] mode
            string mode = "\"customer\"";
            // [3] parent
            string parent = PathIdentifiers;
            // The parent is the identifier path minus its last segment: "A.B.C" gives "\"A.B\"",
            // and a path without a dot gives an empty quoted field.
            if (parent.IndexOf(".") > 0)
                parent = string.Format("\"{0}\"",
                    parent.Substring(0, parent.LastIndexOf(".")));
            else
                parent = "\"\"";
            // [4] name
            // [5] comment
            // [6] filter
            string filter = string.Format("\"{0}\"", this.filter);
            // [7] revision
            string revision = "\"\"";
            // [8] timestamp
            string timestamp = "\"\"";
            // [9] identifier;
            string identifiers = "\"";
            // Wraps each digit string in angle brackets, for example "<12><34>", the form
            // SetValues splits apart again.
            for (int i = 0; digitStrings != null && i < digitStrings.Length; i++)
                identifiers += string.Format("<{0}>", digitStrings[i]);
            identifiers += "\"";

            // build and return
            return
                string.Format("{0};{1};{2};{3};\"{4}\";\"{5}\";{6};{7};{8};{9};\"{10}\"",
                plattform,
                classname,
                mode,
                parent,
                identifier,
                comment,
                filter,
                revision,
                timestamp,
                identifiers,
                shortName.Trim('"'));
        }

        public void OnBarcodeChanged()
        {
            if (BarcodeChanged != null)
                BarcodeChanged(this);
        }

        /// <summary>
        /// Affects every instance at once; callers refresh any tree views themselves, because no
        /// event is raised here.
        /// </summary>
        public static void SetActiveFilter(string filter)
        {
            sFilterName = filter;
        }

        private static string GetActiveFilter()
        {
            return sFilterName;
        }

        /// <summary>
        /// Example: a 500 x 300 clip with two barcodes gives a barcode band 150 high and 200 wide.
        /// A target gets a square of (500 - 200) / 3 = 100 at X+225, and the comment starts at
        /// X+350 with a width of 150. HEIGHT is added with Add, so the caller must remove it before
        /// the next call.
        /// </summary>
        public virtual void Print(object sender, Graphics g, Hashtable properties)
        {
            float barcodeWidth = 0;
            RectangleF clip = (RectangleF)properties["CLIP"];
            // calculate barcode height
            float maxHeight = clip.Height;
            // Allows at most 75 units of height per barcode.
            if (maxHeight > NumberOfBarcodes * 75) maxHeight = NumberOfBarcodes * 75;
            barcodeWidth = maxHeight;
            float barcodeAreaWidth = clip.Width / 2.5f;
            RectangleF r = new RectangleF(clip.X, clip.Y, barcodeAreaWidth, maxHeight);
            properties.Remove("CLIP");
            properties.Add("CLIP", r);

            // draw barcode
            Draw(sender, g, properties);
            Target.Target7 target = (Target.Target7)properties["TARGET"];
            float targetHeight = 0;
            if (target != null)
            {
                // The target square gets a third of the remaining width, capped by the clip height
                // and by 150.
                targetHeight = (clip.Width - barcodeAreaWidth) / 3.0f;
                if (targetHeight > clip.Height) targetHeight = clip.Height;
                // Für V-Code-Listen nicht größer als 150 Punkte.
                if (targetHeight > 150) targetHeight = 150;
                r = new RectangleF(clip.X + barcodeAreaWidth + 25, clip.Y,
                    targetHeight, targetHeight);
                properties.Remove("CLIP");
                properties.Add("CLIP", r);
                target.Draw(sender, g, properties);
                if (targetHeight > barcodeWidth) barcodeWidth = targetHeight;
            }
            // draw comment
            Font f = new Font("Arial", 9);
            SolidBrush b = new SolidBrush(Color.Black);
            // Leaves 50 units of spacing beside the barcode band; targetHeight is 0 when there is
            // no target.
            float tx = barcodeAreaWidth + 50 + targetHeight;
            r = new RectangleF(clip.X + tx, clip.Y, clip.Width - tx, clip.Height);
            g.DrawString(Comment, f, b, r);
            // calculate height of drawing and return this value
            CharacterRange[] characterRanges = { new CharacterRange(0, Comment.Length) };
            StringFormat stringFormat = new StringFormat();
            stringFormat.SetMeasurableCharacterRanges(characterRanges);
            // Measures the comment with a trailing newline, so its height includes the final line;
            // the reported height is the largest of the barcode, target and comment heights.
            RectangleF commentRectangle = g.MeasureCharacterRanges(Comment + "\n", f, r, stringFormat)[0].GetBounds(g);
            if (commentRectangle.Height > barcodeWidth)
                barcodeWidth = commentRectangle.Height;
            properties.Add("HEIGHT", barcodeWidth);

            // restore original clip rect
            properties.Remove("CLIP");
            properties.Add("CLIP", clip);
            f.Dispose();
            b.Dispose();
            stringFormat.Dispose();
        }
    }
}
