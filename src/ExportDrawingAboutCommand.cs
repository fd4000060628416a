/*
 * A SpaceClaim command that opens the Options and About dialog and is enabled only while a window
 * is active. On first use it runs the license check and shows the dialog only if that check
 * passes.
 */
using System.Drawing;
using System.Windows.Forms;

using SpaceClaim.Api.V14;
using SpaceClaim.Api.V14.Extensibility;

using Rhino.Licensing;


namespace DrawingExportAddin
{
    internal class ExportDrawingAboutCommand : CommandCapsule
    {

        public ExportDrawingAboutCommand() : base(
          "GALRONEX.DrawingExportAddin.ExportDrawingAbout",
          "Options",
          Properties.Resources.Settings,
          "Options and About the Addin")
        {
        }

        protected override void OnUpdate(Command command)
        {
            command.IsEnabled = Window.ActiveWindow != null;
        }

        protected override void OnExecute(Command command, ExecutionContext context, Rectangle buttonRect)
        {
            if (DrawingExportGlobalClass.FirstTime)
            {
                LicenseManager licenseManager = new LicenseManager();

                if (licenseManager.CheckLicense())  // true valid
                {
                    // FirstTime is cleared only after a passing check, so a failed check is
                    // repeated on the next click.
                    DrawingExportGlobalClass.FirstTime = false;

                    AboutBoxCmdDlg aboutDlg = new AboutBoxCmdDlg();
                    aboutDlg.ShowDialog();
                }
            }
            else
            {
                // Later clicks skip the license check.
                AboutBoxCmdDlg aboutDlg = new AboutBoxCmdDlg();
                aboutDlg.ShowDialog();
            }
        }
    }
}
