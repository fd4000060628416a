/*
 * Checks the license file in the add-in's common app data folder against the fixed key.
 * CheckLicense also shows the license dialog, passing the days left when the license is a trial,
 * and reports success from that dialog's invalid-or-expired answer. CheckLicenseStatus only
 * returns the status and the type. Both methods show any exception in a message box and then treat
 * the license as failed or invalid.
 */
using System.Windows.Forms;
using System;
using System.Threading;

using SpaceClaim.Api.V14;
using SpaceClaim.Api.V14.Extensibility;

using Rhino.Licensing;


namespace DrawingExportAddin
{
    internal class LicenseManager
    {

        internal LicenseManager()
        {
        }


        internal bool CheckLicense()
        {
            try
            {
                string publicKey = DrawingExportGlobalClass.GetPublicKey();

                string licensePath = DrawingExportGlobalClass.GetAddinCommonAppDataDir() + @"\license.xml";

                LicenseValidator validator = new LicenseValidator(publicKey, licensePath);

                LicenseStatus licenseStatus = validator.CheckValidLicense();

                bool isTrialVersion = false;
                int diffDays = 0;

                if (validator.LicenseType == Rhino.Licensing.LicenseType.Trial)
                    isTrialVersion = true;

                // Whole days left, truncated; an expiry 10.6 days away gives 10, and a date more
                // than a day in the past gives a negative number.
                if (isTrialVersion)
                    diffDays = (validator.ExpirationDate - DateTime.UtcNow).Days;


                LicenseManagerCmdDlg.ShowLicenseManager(licenseStatus, validator.LicenseType, diffDays);


                // The result comes from the dialog's state after it is shown, not directly from
                // licenseStatus.
                bool isInvalidOrExpired = LicenseManagerCmdDlg.IsInvalidOrExpired(); 

                // Waits one second on the calling thread before returning.
                Thread.Sleep(1000);

                if (isInvalidOrExpired)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return false;
            }

        }


        internal static void CheckLicenseStatus(out LicenseStatus _licenseStatus, out Rhino.Licensing.LicenseType _licenseType)
        {
            try
            {
                // check license

                string publicKey = DrawingExportGlobalClass.GetPublicKey();

                string licensePath = DrawingExportGlobalClass.GetAddinCommonAppDataDir() + @"\license.xml";

                LicenseValidator validator = new LicenseValidator(publicKey, licensePath);

                _licenseStatus = validator.CheckValidLicense();
                _licenseType = validator.LicenseType;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                _licenseStatus = LicenseStatus.Invalid;
                _licenseType = Rhino.Licensing.LicenseType.None;
            }
        }

    }
}
