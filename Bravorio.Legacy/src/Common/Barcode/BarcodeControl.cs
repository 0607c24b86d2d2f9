/*
 * Hosts a barcode view as a horizontal split, with a target-and-comment panel on top and an
 * interleaved 2-of-5 rendering below. Setting Barcode passes the same object to both child
 * controls and decides whether the lower panel is shown. The lower panel appears only when a
 * TargetContainer has already been assigned and the barcode is one of four specific subtypes, so
 * TargetContainer must be set before Barcode. Resizing, moving the splitter and every Barcode
 * change all end in Refresh, which repaints both children before the control itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bravorio.Legacy.Common.Interleave2of5;
using Bravorio.Legacy.Common.Barcode;
using Bravorio.Legacy.Common.Target;

namespace Bravorio.Legacy.Common.Barcode
{
	public class BarcodeControl : System.Windows.Forms.UserControl
	{
        private Interleave2of5Control interleave2of5Control;
        private TargetAndComment targetAndComment1;
        private SplitContainer mSplitContainer;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Current barcode. It is null until the Barcode setter runs, and that setter also forwards
        /// it to both child controls.
        /// </summary>
        private Barcode mBarcode = null;
        /// <summary>
        /// Read only by the Barcode setter to decide panel visibility. While it is null, the lower
        /// panel is always collapsed.
        /// </summary>
        private Target7Container mTargetContainer = null;

		public BarcodeControl ()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if( components != null )
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.interleave2of5Control = new Interleave2of5Control();
            this.targetAndComment1 = new Common.Barcode.TargetAndComment();
            this.mSplitContainer = new SplitContainer();
            this.mSplitContainer.Panel1.SuspendLayout();
            this.mSplitContainer.Panel2.SuspendLayout();
            this.mSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // interleave2of5Control
            // 
            this.interleave2of5Control.Dock = DockStyle.Fill;
            this.interleave2of5Control.EnableText = true;
            this.interleave2of5Control.Location = new System.Drawing.Point(0, 0);
            this.interleave2of5Control.Name = "interleave2of5Control";
            this.interleave2of5Control.Size = new System.Drawing.Size(616, 120);
            this.interleave2of5Control.TabIndex = 0;
            this.interleave2of5Control.TabStop = false;
            // 
            // targetAndComment1
            // 
            this.targetAndComment1.Barcode = null;
            this.targetAndComment1.Dock = DockStyle.Fill;
            this.targetAndComment1.Font = new Font("Microsoft Sans Serif", 12F);
            this.targetAndComment1.Location = new Point(0, 0);
            this.targetAndComment1.LockComment = true;
            this.targetAndComment1.Name = "targetAndComment1";
            this.targetAndComment1.Size = new System.Drawing.Size(616, 268);
            this.targetAndComment1.TabIndex = 0;
            this.targetAndComment1.TargetContainer = null;
            // 
            // mSplitContainer
            // 
            this.mSplitContainer.Dock = DockStyle.Fill;
            this.mSplitContainer.Location = new Point(0, 0);
            this.mSplitContainer.Name = "mSplitContainer";
            this.mSplitContainer.Orientation = Orientation.Horizontal;
            // 
            // mSplitContainer.Panel1
            // 
            this.mSplitContainer.Panel1.Controls.Add(this.targetAndComment1);
            this.mSplitContainer.Panel1MinSize = 120;
            // 
            // mSplitContainer.Panel2
            // 
            this.mSplitContainer.Panel2.Controls.Add(this.interleave2of5Control);
            this.mSplitContainer.Panel2MinSize = 120;
            this.mSplitContainer.Size = new Size(616, 392);
            this.mSplitContainer.SplitterDistance = 268;
            this.mSplitContainer.TabIndex = 15;
            this.mSplitContainer.SplitterMoved += new SplitterEventHandler(this.mSplitContainer_SplitterMoved);
            // 
            // BarcodeControl
            // 
            this.Controls.Add(this.mSplitContainer);
            this.Name = "BarcodeControl";
            this.Size = new System.Drawing.Size(616, 392);
            this.SizeChanged += new EventHandler(this.BarcodeControl_SizeChanged);
            this.mSplitContainer.Panel1.ResumeLayout(false);
            this.mSplitContainer.Panel2.ResumeLayout(false);
            this.mSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// A size change repaints both child controls through the overridden Refresh, not just this
        /// control.
        /// </summary>
        private void BarcodeControl_SizeChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }



        /// <summary>
        /// Pass-through to the lower control's EnableText. No value is stored in this control.
        /// </summary>
        public bool EnableDigitString
        {
            get { return interleave2of5Control.EnableText; }
            set { interleave2of5Control.EnableText = value; }
        }

        /// <summary>
        /// Pass-through to the upper panel's LockComment. No value is stored in this control.
        /// </summary>
        public bool LockComment
        {
            get { return this.targetAndComment1.LockComment; }
            set { this.targetAndComment1.LockComment = value; }
        }

        /// <summary>
        /// Repaints only the barcode rendering and leaves the upper panel and this control
        /// untouched.
        /// </summary>
        public void RefreshInterleave2of5Control()
        {
            this.interleave2of5Control.Refresh();
        }

        /// <summary>
        /// Children are refreshed first, then the base class repaints this control.
        /// </summary>
        public override void Refresh()
        {
            this.interleave2of5Control.Refresh();
            this.targetAndComment1.Refresh();

            base.Refresh();
        }



        public Barcode Barcode
        {
            get { return this.mBarcode; }
            set 
            {
                mBarcode = value;
                this.interleave2of5Control.Interleave2Of5Code = mBarcode;
                // Without a target container the lower panel is collapsed whatever the barcode
                // type.
                if (this.mTargetContainer != null)
                {
                    if (this.mBarcode is Bravorio.Legacy.Common.Barcode.BarcodeFreeSeries)
                    {
                        this.mSplitContainer.Panel2Collapsed = false;
                    }
                    else if (this.mBarcode is Bravorio.Legacy.Common.Barcode.BarcodePractice)
                    {
                        this.mSplitContainer.Panel2Collapsed = false;
                    }
                    else if (this.mBarcode is Bravorio.Legacy.Common.Barcode.BarcodeSimple)
                    {
                        this.mSplitContainer.Panel2Collapsed = false;
                    }
                    else if (this.mBarcode is Bravorio.Legacy.Common.Barcode.BarcodeCustomer)
                    {
                        this.mSplitContainer.Panel2Collapsed = false;
                    }
                    else
                    {
                        // Any other type, including a null barcode (which matches none of the
                        // checks), hides the rendering panel.
                        this.mSplitContainer.Panel2Collapsed = true;
                    }
                }
                else
                {
                    this.mSplitContainer.Panel2Collapsed = true;
                }

                // The upper panel receives the barcode only after the collapse decision, and then
                // everything is repainted.
                this.targetAndComment1.Barcode = value;
                this.Refresh();
            }
        }

        public Bravorio.Legacy.Common.Target.Target7Container TargetContainer
        {
            get { return mTargetContainer; }
            set 
            {
                // Setting this does not re-evaluate lower-panel visibility. That happens only in
                // the Barcode setter, so assign the barcode again after changing the container.
                mTargetContainer = value;
                this.targetAndComment1.TargetContainer = value;
            }
        }

        private void mSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            this.Refresh();
        }
	}
}
