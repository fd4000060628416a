/*
 * Maps a license status and type to a message, shows it in a small modal dialog and keeps the
 * status in a static field. IsInvalidOrExpired reads that field later, so it reflects the last
 * status passed to ShowLicenseManager. Until ShowLicenseManager first runs, the field holds
 * NotFound and the add-in counts as unlicensed.
 */
using System.Windows.Forms;

using Rhino.Licensing;


namespace DrawingExportAddin
{
    /// <summary>
    /// Shows the user the license state that LicenseManager.CheckLicense found. Every state but
    /// OK bars use of the add-in.
    /// </summary>
    internal class LicenseManagerCmdDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared by every caller of the class. It stays NotFound until ShowLicenseManager runs, so
        /// IsInvalidOrExpired returns true before then.
        /// </summary>
        static LicenseStatus shownLicenseStatus = LicenseStatus.NotFound;

        private System.Windows.Forms.Label lblLicenseStatus;
        private System.Windows.Forms.Button cmdOK;

        /// <summary>
        /// Private, so instances come only from ShowLicenseManager, which passes in the finished
        /// message.
        /// </summary>
        private LicenseManagerCmdDlg(string _message)
        {
            InitializeComponent();
            lblLicenseStatus.Text = _message;
        }

        internal static void ShowLicenseManager(LicenseStatus _licenseStatus, LicenseType _licenseType, int _daysLeft)
        {
            // Recorded before the dialog opens, so the status is kept however the dialog is
            // closed.
            shownLicenseStatus = _licenseStatus;

            string message;
            switch (_licenseStatus)
            {
                case LicenseStatus.NotFound:
                    message = "No license was found.";
                    break;
                case LicenseStatus.Expired:
                    message = "The license has expired.";
                    break;
                // For OK, only a trial license reports days left: 12 days gives "Evaluation
                // license: 12 days left." Any other OK type says activated.
                case LicenseStatus.OK:
                    if (_licenseType == LicenseType.Trial)
                        message = "Evaluation license: " + _daysLeft + " days left.";
                    else
                        message = "License activated.";
                    break;
                // Every status not listed above falls here, such as a license signed with another
                // key.
                default:
                    message = "The license is invalid.";
                    break;
            }

            // ShowDialog blocks until the form closes. A form shown modally is not disposed on
            // close, hence the using block.
            using (LicenseManagerCmdDlg licenseDlg = new LicenseManagerCmdDlg(message))
            {
                licenseDlg.ShowDialog();
            }
        }

        /// <summary>
        /// True for every status but OK, NotFound included.
        /// </summary>
        internal static bool IsInvalidOrExpired()
        {
            return shownLicenseStatus != LicenseStatus.OK;
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblLicenseStatus = new System.Windows.Forms.Label();
            this.cmdOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLicenseStatus
            // 
            this.lblLicenseStatus.Location = new System.Drawing.Point(12, 12);
            this.lblLicenseStatus.Name = "lblLicenseStatus";
            this.lblLicenseStatus.Size = new System.Drawing.Size(260, 40);
            this.lblLicenseStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(104, 60);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // LicenseManagerCmdDlg
            // 
            this.AcceptButton = this.cmdOK;
            this.ClientSize = new System.Drawing.Size(284, 95);
            this.Controls.Add(this.lblLicenseStatus);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseManagerCmdDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License : Export Drawing Addin";
            this.ResumeLayout(false);
        }
    }
}
