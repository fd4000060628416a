using System;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using SpaceClaim.Api.V14;
using SpaceClaim.Api.V14.Extensibility;
using DrawingExportAddin;
using DrawingExportAddin.Resources;

namespace DrawingExportAddin
{
    // P231292: Added the name DrawingExportAddin to give it a unique name space
    class SaveDrawingCommand : CommandCapsule
    {
        private Document document;

        public SaveDrawingCommand()
            : base(
                "GALRONEX.DrawingExportAddin.SaveDrawing", // Command identifier (should be unique)
                "Active Drawing", // Command name
                DrawingExportAddin.Properties.Resources.gnome_save, //Command icon 
                "Export Active Drawing File" // tool tip description
            )
        {
        }

        protected override void OnUpdate(Command command)
        {
            // Enable the command whenever content is open.
            command.IsEnabled = Window.ActiveWindow != null;
        }

        protected override void OnExecute(Command command, SpaceClaim.Api.V14.ExecutionContext context, Rectangle buttonRect)
        {
            // FirstTime is cleared only when the license check passes. A failed check repeats on
            // the next execution, and nothing is exported until it passes.
            if (DrawingExportGlobalClass.FirstTime)
            {
                // Check license
                LicenseManager licenseManager = new LicenseManager();
                if(licenseManager.CheckLicense())
                {
                    DrawingExportGlobalClass.FirstTime = false;
                    // Save drawing
                    SaveDrawing();
                }
            }
            else
            {
                // Save drawing
                SaveDrawing();
            }
        }

        private void SaveDrawing()
        {
            try
            {
                //Get Active Document
                document = Window.ActiveWindow.Document;

                //Get Active Drawing
                if (Window.ActiveWindow.Scene is DrawingSheet)
                {
                    // Only a drawing-sheet scene can be exported. Any other scene type gets the
                    // message at the end.
                    DrawingSheet drawingSheet = (DrawingSheet)Window.ActiveWindow.Scene;
                    if (drawingSheet.Views.Count > 0)
                    {
                        // The path must be built before the in-use check because the check needs
                        // the exact file name.
                        string outputFilePath = GetFilePathAndName(drawingSheet);
                        // See if the active drawing sheet is already open in another program.
                        if (File.Exists(outputFilePath))
                        {
                            if (FileInUse(outputFilePath))
                            {
                                MessageBox.Show("A file with same name is already in use","Drawing Export Addin: GALRONEX", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                        }

                        // Issue20: PDF is binary, hence could not find mechanism to save only top view as PDF via API interface. It always exports all view for all the drawingsheets in the output file
                        string exportForm = ExportFormatComboBox.Value;
                        // Only "PDF" uses ExportDrawingSheet. Any other value goes through the
                        // configured window export format.
                        if (exportForm == "PDF")
                        {
                            // Export drawing sheet in current state
                            Window.ActiveWindow.ExportDrawingSheet(DrawingSheetWindowExportFormat.PDF, DrawingSheetBatch.ActiveDrawingSheet, outputFilePath);
                        }
                        else
                        {
                            WindowExportFormat exportFormat = DrawingExportGlobalClass.GetExportFormat();
                            // Export drawing sheet in current state
                            Window.ActiveWindow.Export(exportFormat, outputFilePath);
                        }

                        MessageBox.Show("Drawing saved as " + outputFilePath, "Drawing Export Addin: GALRONEX", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Drawing Sheet does not have any Views with Component", "Drawing Export Addin: GALRONEX", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    MessageBox.Show("Drawing Export Addin works only with Drawing Sheets", "Drawing Export Addin: GALRONEX", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception ex)
            {
                // Any exception from building the name or from the export is shown in full, and
                // the command ends without a file.
                MessageBox.Show(ex.ToString());
            }
        }

        // Issue 34: Need to see if the exported PDF file is already open.
        // If the same file which is open is exported again our code crashes.
        private bool FileInUse(string _path)
        {
            try
            {
                using (FileStream fs = new FileStream(_path, FileMode.OpenOrCreate)){}
                return false;// Not in use
            }
            catch (IOException e)
            {
                if ((e.HResult & 0xFFFF) == 32 || (e.HResult & 0xFFFF) == 33) // sharing or lock violation, in any language
                    return true; // In use

                // Unrelated issue
                throw;
            }
        }

        // This function does not involve re-reading a drawing file
        // Because the drawing is already opened. Hence we can use the API to
        // directly determine the file path and file name.
        // On the other hand, earlier we iterate through all the parts.
        // Because initially the drawing was not opened. Hence we must
        // refer to the directory of the sctdoc file.
        private string GetFilePathAndName(DrawingSheet _drawingSheet)
        {
            // Determine which folder to use for exports
            string dirPath = "dummy";
            // Both stay "dummy" if no directory case matches or no view has a master part.
            string fileName = "dummy";

            // Determine the directory path
            switch (DrawingExportGlobalClass.FilePathDirectory)
            {
                case FilePathDirectory.ActiveDocument:
                    // The document field is set in SaveDrawing before this method is called.
                    dirPath = Path.GetDirectoryName(document.Path);
                    break;
                case FilePathDirectory.ActiveDocumentCustom:
                    dirPath = DrawingExportGlobalClass.GetDrawingExportPathOfActiveDocument();
                    break;
                case FilePathDirectory.Other:
                    dirPath = DrawingExportGlobalClass.CustomPath;
                    break;
            }

            // Determine the part name (any part resource with this drawing sheet)
            // this can be multiple name, last name overwrites the earlier name, Hence we need to break
            Part part;
            if(DrawingExportGlobalClass.FileNameMainPart)
            {
                foreach (DrawingView dw in _drawingSheet.Views)
                {
                    // The first non-null master wins, so the view order decides the name.
                    part = dw.Content.Master;
                    if (part != null)
                    {
                        fileName = part.Name;
                        break;
                    }
                }
            }
            else
            {
                fileName = DocumentProperties.GetCustomFileName(_drawingSheet);
            }

            // No separator is added before the extension. For example, "D:\Out", "Bracket" and
            // ".pdf" give "D:\Out\Bracket.pdf".
            string outputFilePath = dirPath + "\\" + fileName + DrawingExportGlobalClass.GetExportFileExtension();

            return outputFilePath;
        }
    }
}
