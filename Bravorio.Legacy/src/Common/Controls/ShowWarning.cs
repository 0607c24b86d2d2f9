/*
 * Shows the current WarningService.WarningText in a read-only memo on one shared form. The form
 * subscribes to the service's change event once its control is created, and refreshes the text
 * whenever its visibility changes. When the user closes the form it hides instead, so the same
 * Instance can be shown again. The clear button clears all warnings and hides the form.
 */
using System;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.Common;

namespace Bravorio.Legacy.Common.Controls
{
    public partial class ShowWarning : DevExpress.XtraEditors.XtraForm
    {
        private static ShowWarning sInstance;

        public ShowWarning()
        {
            InitializeComponent();
        }

        public static ShowWarning Instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new ShowWarning();
                }
                return sInstance;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            WarningService.WarningTextChanged += WarningService_WarningTextChanged;
        }

        private void WarningService_WarningTextChanged(object sender, EventArgs e)
        {
            // The event may be raised on any thread; Invoke re-enters this handler on the UI
            // thread before the memo is touched.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(WarningService_WarningTextChanged), new object[] { sender, e });
                return;
            }
            mMemoEditMessage.Text = WarningService.WarningText;
        }

        private void mSimpleButtonClearMessage_Click(object sender, EventArgs e)
        {
            WarningService.ClearWarnings();
            Hide();
        }

        private void ShowWarning_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into Hide; closes for other reasons proceed normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            mMemoEditMessage.Text = WarningService.WarningText;
            base.OnVisibleChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                WarningService.WarningTextChanged -= WarningService_WarningTextChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
