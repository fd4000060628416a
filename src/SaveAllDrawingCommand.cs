/*
 * Defines the add-in command that exports all drawings of the active document through a dialog.
 * OnUpdate enables the command only while a window is active. OnExecute checks the license on the
 * first run only. After a successful check it clears the shared FirstTime flag, so later runs open
 * the dialog directly.
 */
using System.Drawing;
using SpaceClaim.Api.V14;
using SpaceClaim.Api.V14.Extensibility;
using DrawingExportAddin.Properties;


namespace DrawingExportAddin
{ 
    class SaveAllDrawingCommand : CommandCapsule
    {
        SpaceClaim.Api.V14.Document document;
        SaveAllDrawingCmdDlg saveAllDrawingCmdDlg;

        public SaveAllDrawingCommand()
            : base("GALRONEX.DrawingExportAddin.SaveAllDrawing", "All Drawings", Properties.Resources.gnome_saveall, "Export All Drawing Files in Active Document")
        {
        }
        

        protected override void OnUpdate(Command command) // Determine wheter the command is avaliable in current context
        {
            command.IsEnabled = Window.ActiveWindow != null;
        }

        protected override void OnExecute(Command command, ExecutionContext context, Rectangle buttonRect) // Executing the command
        {
           
            // If the license check fails, FirstTime stays true and no dialog opens, so the next
            // click checks again.
            if (DrawingExportGlobalClass.FirstTime == true)
            {
                LicenseManager licenseManager = new LicenseManager();
                bool isLicensed = licenseManager.CheckLicense();
                if (isLicensed == true)
                {
                    DrawingExportGlobalClass.FirstTime = false;
                    SaveAllDrawingInForm();
                }
            }
            else
            {
                SaveAllDrawingInForm();
            }

        }
        private void SaveAllDrawingInForm() 
        {
            document = Window.ActiveWindow.Document;
                
            saveAllDrawingCmdDlg = new SaveAllDrawingCmdDlg();
                
            saveAllDrawingCmdDlg.ShowInTaskbar = false;
            // ShowDialog blocks until the modal dialog closes; Dispose then releases it, since
            // closing a modal form does not dispose it.
            saveAllDrawingCmdDlg.ShowDialog();
            saveAllDrawingCmdDlg.Dispose();
        }
    }
}
