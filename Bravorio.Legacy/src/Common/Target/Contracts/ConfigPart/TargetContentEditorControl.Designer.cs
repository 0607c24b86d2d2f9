namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
    partial class TargetContentEditorControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.mCheckBoxShowHeader = new System.Windows.Forms.CheckBox();
            this.mcheckBoxShowFooter = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(30, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(195, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Define the content of the target picture:";
            // 
            // mCheckBoxShowHeader
            // 
            this.mCheckBoxShowHeader.AutoSize = true;
            this.mCheckBoxShowHeader.Location = new System.Drawing.Point(30, 40);
            this.mCheckBoxShowHeader.Name = "mCheckBoxShowHeader";
            this.mCheckBoxShowHeader.Size = new System.Drawing.Size(90, 17);
            this.mCheckBoxShowHeader.TabIndex = 1;
            this.mCheckBoxShowHeader.Text = "Show Header";
            this.mCheckBoxShowHeader.UseVisualStyleBackColor = true;
            this.mCheckBoxShowHeader.CheckedChanged += new System.EventHandler(this.mCheckBoxShowHeader_CheckedChanged);
            // 
            // mcheckBoxShowFooter
            // 
            this.mcheckBoxShowFooter.AutoSize = true;
            this.mcheckBoxShowFooter.Location = new System.Drawing.Point(30, 64);
            this.mcheckBoxShowFooter.Name = "mcheckBoxShowFooter";
            this.mcheckBoxShowFooter.Size = new System.Drawing.Size(87, 17);
            this.mcheckBoxShowFooter.TabIndex = 2;
            this.mcheckBoxShowFooter.Text = "Show Footer";
            this.mcheckBoxShowFooter.UseVisualStyleBackColor = true;
            this.mcheckBoxShowFooter.CheckedChanged += new System.EventHandler(this.mcheckBoxShowFooter_CheckedChanged);
            // 
            // TargetContentEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mcheckBoxShowFooter);
            this.Controls.Add(this.mCheckBoxShowHeader);
            this.Controls.Add(this.labelControl1);
            this.Name = "TargetContentEditorControl";
            this.Size = new System.Drawing.Size(384, 98);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.CheckBox mCheckBoxShowHeader;
        private System.Windows.Forms.CheckBox mcheckBoxShowFooter;
    }
}
