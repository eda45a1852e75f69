/*
 * Shows the progress of a sounder upgrade: each status event from the DFUInterface updates the
 * label and the bar, and the dialog closes with OK after a passing verify or Abort after a failing
 * one.
 */
using System;
using System.Windows.Forms;

namespace TorlaTec
{
    public partial class formProgramProgress : Form
    {
        private DFUInterface dfu;
        // set once this upgrade reports a working step, so a result left from an earlier run is ignored
        private bool working;

        public formProgramProgress(ref DFUInterface dfu)
        {
            InitializeComponent();
            this.dfu = dfu;
            if (dfu != null)
            {
                dfu.EventSounderStatus += OnSounderStatus;
            }
        }

        private void OnSounderStatus(object sender, StateEventArgs e)
        {
            labelOperation.Text = e.sOperation;
            // ProgressBar throws on values outside 0 to 100, so a reported 120 shows as 100 and -5
            // as 0.
            progressBar1.Value = Math.Max(0, Math.Min(100, e.Progress));
            // Any operation from ERASE to VERIFY counts as work, so this depends on the order of
            // enSysOperation.
            if (e.eOperation >= enSysOperation.ERASE && e.eOperation <= enSysOperation.VERIFY)
            {
                working = true;
            }
            else if (working && e.eOperation == enSysOperation.VERIFYPASS)
            {
                dfu.EventSounderStatus -= OnSounderStatus;
                // Setting DialogResult closes a form shown with ShowDialog.
                DialogResult = DialogResult.OK;
            }
            else if (working && e.eOperation == enSysOperation.VERIFYFAIL)
            {
                dfu.EventSounderStatus -= OnSounderStatus;
                MessageBox.Show(this, "Verify Fail", "Programming Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
            }
        }

        private void formProgramProgress_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (dfu != null)
            {
                dfu.EventSounderStatus -= OnSounderStatus;
            }
        }
    }
}
