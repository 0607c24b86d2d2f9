/*
 * A user control with a target panel docked left and a multiline comment box filling the rest.
 * Setting Barcode loads the comment and recomputes the panel width from the number of targets
 * Targets derives from the barcode type. It then repaints, and Refresh and every resize recompute
 * the width again. Edits in the box go back to the barcode's Comment unless mShowing marks a load
 * by code or LockComment makes the box read-only.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Target;

namespace Bravorio.Legacy.Common.Barcode
{
    /// <summary>
    /// Shows the target(s) of a barcode side by side and its comment beside them. The comment is
    /// written back into the barcode when it is not locked.
    /// </summary>
    public class TargetAndComment : UserControl
    {
        private Panel targetPanel;
        private TextBox commentTextBox;
        private Barcode mBarcode = null;
        /// <summary>
        /// True only while code writes the box's Text, so the TextChanged raised by that write is
        /// not copied back into the barcode.
        /// </summary>
        private bool mShowing = false;

        public TargetAndComment()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.targetPanel = new Panel();
            this.commentTextBox = new TextBox();
            this.SuspendLayout();
            // 
            // targetPanel
            // 
            this.targetPanel.Dock = DockStyle.Left;
            this.targetPanel.BackColor = Color.White;
            this.targetPanel.Name = "targetPanel";
            this.targetPanel.Paint += new PaintEventHandler(this.targetPanel_Paint);
            // 
            // commentTextBox
            // 
            this.commentTextBox.Dock = DockStyle.Fill;
            this.commentTextBox.Multiline = true;
            this.commentTextBox.ScrollBars = ScrollBars.Vertical;
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.TextChanged += new EventHandler(this.commentTextBox_TextChanged);
            // 
            // TargetAndComment
            // 
            this.Controls.Add(this.commentTextBox);
            this.Controls.Add(this.targetPanel);
            this.Name = "TargetAndComment";
            this.SizeChanged += new EventHandler(this.TargetAndComment_SizeChanged);
            this.ResumeLayout(false);
        }

        public Target7Container TargetContainer { get; set; }

        public bool LockComment
        {
            get { return commentTextBox.ReadOnly; }
            set { commentTextBox.ReadOnly = value; }
        }

        public Barcode Barcode
        {
            get { return mBarcode; }
            set
            {
                mBarcode = value;
                mShowing = true;
                commentTextBox.Text = (mBarcode == null) ? string.Empty : mBarcode.Comment;
                mShowing = false;
                // Called directly so the panel's width and visibility fit the new barcode's target
                // count before the repaint.
                TargetAndComment_SizeChanged(this, EventArgs.Empty);
                targetPanel.Invalidate();
            }
        }

        /// <summary>
        /// The targets of a customer barcode, or the one of a free series.
        /// </summary>
        private ArrayList Targets
        {
            get
            {
                ArrayList targets = new ArrayList();
                // Any other barcode type, or a free series without a Vcode, gives an empty list,
                // which hides the panel.
                if (mBarcode is BarcodeCustomer)
                    targets = ((BarcodeCustomer)mBarcode).Targets;
                else if (mBarcode is BarcodeFreeSeries && ((BarcodeFreeSeries)mBarcode).Vcode != null)
                    targets.Add(((BarcodeFreeSeries)mBarcode).Vcode.Target);
                return targets;
            }
        }

        public override void Refresh()
        {
            // Skipped while the box has focus, so text the user is typing is not overwritten by
            // the stored comment.
            if (mBarcode != null && !commentTextBox.Focused)
            {
                mShowing = true;
                commentTextBox.Text = mBarcode.Comment;
                mShowing = false;
            }
            TargetAndComment_SizeChanged(this, EventArgs.Empty);
            base.Refresh();
        }

        private void TargetAndComment_SizeChanged(object sender, EventArgs e)
        {
            int count = Targets.Count;
            // Each target gets a square as tall as the control, but the panel takes at most half
            // the width. Example: 3 targets in 400x100 gives min(300, 200) = 200.
            targetPanel.Width = Math.Min(count * ClientSize.Height, ClientSize.Width / 2);
            targetPanel.Visible = count > 0;
        }

        private void targetPanel_Paint(object sender, PaintEventArgs e)
        {
            ArrayList targets = Targets;
            if (targets.Count == 0)
                return;
            // The panel is split into equal slices, one per target. Example: 200 px for 3 targets
            // gives slices of about 66.7 px, each passed as the CLIP rectangle.
            float width = (float)targetPanel.ClientSize.Width / targets.Count;
            for (int i = 0; i < targets.Count; i++)
            {
                Target7 target = targets[i] as Target7;
                // An entry that is not a Target7 leaves its slice blank but keeps the others in
                // place.
                if (target == null)
                    continue;
                Hashtable properties = new Hashtable();
                properties.Add("CLIP", new RectangleF(i * width, 0, width, targetPanel.ClientSize.Height));
                target.Draw(this, e.Graphics, properties);
            }
        }

        private void commentTextBox_TextChanged(object sender, EventArgs e)
        {
            // Comparing first avoids setting Comment to the value it already has.
            if (!mShowing && !LockComment && mBarcode != null && mBarcode.Comment != commentTextBox.Text)
                mBarcode.Comment = commentTextBox.Text;
        }
    }
}
