namespace Bravorio.Legacy.Common.Controls
{
    partial class ShowWarning
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowWarning));
            this.mSimpleButtonClearMessage = new DevExpress.XtraEditors.SimpleButton();
            this.mMemoEditMessage = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mMemoEditMessage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mSimpleButtonClearMessage
            // 
            resources.ApplyResources(this.mSimpleButtonClearMessage, "mSimpleButtonClearMessage");
            this.mSimpleButtonClearMessage.Name = "mSimpleButtonClearMessage";
            this.mSimpleButtonClearMessage.Click += new System.EventHandler(this.mSimpleButtonClearMessage_Click);
            // 
            // mMemoEditMessage
            // 
            resources.ApplyResources(this.mMemoEditMessage, "mMemoEditMessage");
            this.mMemoEditMessage.Name = "mMemoEditMessage";
            this.mMemoEditMessage.Properties.ReadOnly = true;
            // 
            // ShowWarning
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mMemoEditMessage);
            this.Controls.Add(this.mSimpleButtonClearMessage);
            this.Name = "ShowWarning";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowWarning_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.mMemoEditMessage.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton mSimpleButtonClearMessage;
        private DevExpress.XtraEditors.MemoEdit mMemoEditMessage;
    }
}
