namespace Bravorio.Legacy.Common.Target
{
    partial class SingleTarget7Control
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.mZoomConfigGroup != null)
                {
                    this.mZoomConfigGroup.ConfigChanged -= this.mZoomConfigGroup_ConfigChanged;
                    this.mZoomConfigGroup = null;
                }

                if (this.mShotConfigGroupCompetitionShots != null)
                {
                    this.mShotConfigGroupCompetitionShots.ConfigChanged -= this.mShotConfigGroupCompetitionShots_ConfigChanged;
                    this.mShotConfigGroupCompetitionShots = null;
                }

                if (this.mShotConfigGroupSightingShots != null)
                {
                    this.mShotConfigGroupSightingShots.ConfigChanged -= this.mShotConfigGroupSightingShots_ConfigChanged;
                    this.mShotConfigGroupSightingShots = null;
                }

                if (this.mShotConfigGroupLastShot != null)
                {
                    this.mShotConfigGroupLastShot.ConfigChanged -= this.mShotConfigGroupLastShot_ConfigChanged;
                    this.mShotConfigGroupLastShot = null;
                }

                if (this.mTargetContentConfigGroup != null)
                {
                    this.mTargetContentConfigGroup.ConfigChanged -= this.mTargetContentConfigGroup_ConfigChanged;
                    this.mTargetContentConfigGroup = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.mScrollBarX = new Bravorio.Legacy.Common.Controls.HorizontalScrollBar();
            this.mScrollBarY = new Bravorio.Legacy.Common.Controls.VerticalScrollBar();
            this.mScrollBarZ = new Bravorio.Legacy.Common.Controls.VerticalScrollBar();
            this.SuspendLayout();
            // 
            // mScrollBarX
            // 
            this.mScrollBarX.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mScrollBarX.DoubleMaximum = 1D;
            this.mScrollBarX.DoubleMinimum = -1D;
            this.mScrollBarX.DoubleValue = 0D;
            this.mScrollBarX.LargeChange = 50;
            this.mScrollBarX.Location = new System.Drawing.Point(0, 409);
            this.mScrollBarX.LogMode = false;
            this.mScrollBarX.Maximum = 149;
            this.mScrollBarX.Name = "mScrollBarX";
            this.mScrollBarX.Size = new System.Drawing.Size(527, 16);
            this.mScrollBarX.SmallChange = 5;
            this.mScrollBarX.SquarePart = 1D;
            this.mScrollBarX.TabIndex = 0;
            this.mScrollBarX.Value = 50;
            this.mScrollBarX.ValueChanged += new System.EventHandler(this.mScrollBarX_ValueChanged);
            // 
            // mScrollBarY
            // 
            this.mScrollBarY.Dock = System.Windows.Forms.DockStyle.Right;
            this.mScrollBarY.DoubleMaximum = 1D;
            this.mScrollBarY.DoubleMinimum = -1D;
            this.mScrollBarY.DoubleValue = 0D;
            this.mScrollBarY.LargeChange = 50;
            this.mScrollBarY.Location = new System.Drawing.Point(511, 0);
            this.mScrollBarY.LogMode = false;
            this.mScrollBarY.Maximum = 149;
            this.mScrollBarY.Name = "mScrollBarY";
            this.mScrollBarY.Size = new System.Drawing.Size(16, 409);
            this.mScrollBarY.SmallChange = 10;
            this.mScrollBarY.SquarePart = 1D;
            this.mScrollBarY.TabIndex = 1;
            this.mScrollBarY.Value = 50;
            this.mScrollBarY.ValueChanged += new System.EventHandler(this.mScrollBarY_ValueChanged);
            // 
            // mScrollBarZ
            // 
            this.mScrollBarZ.Dock = System.Windows.Forms.DockStyle.Left;
            this.mScrollBarZ.DoubleMaximum = 5D;
            this.mScrollBarZ.DoubleMinimum = 0.2D;
            this.mScrollBarZ.DoubleValue = 1D;
            this.mScrollBarZ.LargeChange = 20;
            this.mScrollBarZ.Location = new System.Drawing.Point(0, 0);
            this.mScrollBarZ.LogMode = true;
            this.mScrollBarZ.Maximum = 119;
            this.mScrollBarZ.Name = "mScrollBarZ";
            this.mScrollBarZ.Size = new System.Drawing.Size(17, 409);
            this.mScrollBarZ.SmallChange = 10;
            this.mScrollBarZ.SquarePart = 0D;
            this.mScrollBarZ.TabIndex = 2;
            this.mScrollBarZ.Value = 50;
            this.mScrollBarZ.ValueChanged += new System.EventHandler(this.mScrollBarZ_ValueChanged);
            // 
            // SingleTarget7Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mScrollBarY);
            this.Controls.Add(this.mScrollBarZ);
            this.Controls.Add(this.mScrollBarX);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SingleTarget7Control";
            this.Size = new System.Drawing.Size(527, 425);
            this.SizeChanged += new System.EventHandler(this.SingleTarget7Control_SizeChanged);
            this.ResumeLayout(false);

        }
        #endregion

        private Bravorio.Legacy.Common.Controls.HorizontalScrollBar mScrollBarX;
        private Bravorio.Legacy.Common.Controls.VerticalScrollBar mScrollBarY;
        private Bravorio.Legacy.Common.Controls.VerticalScrollBar mScrollBarZ;
    }
}
