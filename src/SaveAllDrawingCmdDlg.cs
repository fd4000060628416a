/*
 * Shows a small borderless window that exports every drawing sheet reachable from the active
 * document's part tree, one file per sheet, on a BackgroundWorker. The constructor reads the
 * chosen format and extension and then starts the worker, so the export begins as soon as the form
 * is built. DoWork gathers the sheets and picks the output folder. For each sheet with views, it
 * opens the sheet in a new window, exports the active window and deletes that window.
 * ProgressChanged writes the running count into the label, and RunWorkerCompleted or the Cancel
 * button closes the form after a pause.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using SpaceClaim.Api.V14;
using SpaceClaim.Api.V14.Extensibility;
using DrawingExportAddin.Resources;

namespace DrawingExportAddin
{
    public partial class SaveAllDrawingCmdDlg : Form
    {
        // Member variables
        private Document document;
        /// <summary>
        /// Set in DoWork from the FilePathDirectory setting before the loop starts.
        /// GetFilePathAndName puts it in front of every file name, so it must be set before the
        /// first sheet is named.
        /// </summary>
        private string directoryPath;
        private System.ComponentModel.BackgroundWorker exportBackgroundWorker;
        /// <summary>
        /// Counts every collected sheet, including sheets without views that export nothing. The
        /// "of" total in the label can therefore be larger than the number of files written.
        /// </summary>
        private int drawingSheetsCount;
        /// <summary>
        /// Assigned only when the format is not PDF. In PDF mode isPDF routes the export to
        /// ExportDrawingSheet, so this value is never read.
        /// </summary>
        private WindowExportFormat exportFormat;
        private string fileExtension;
        private bool isPDF;

        public SaveAllDrawingCmdDlg()
        {
            InitializeComponent();

            // The format is read once here, and the rest of the run uses the values stored in
            // these fields.
            string exportForm = ExportFormatComboBox.Value;
            if (exportForm == "PDF")
            {
                isPDF = true;
            }
            else
            {
                isPDF = false;
                exportFormat = DrawingExportGlobalClass.GetExportFormat();
            }
            fileExtension = DrawingExportGlobalClass.GetExportFileExtension();

            // The event handlers must be attached before StartExport calls RunWorkerAsync.
            InitializeExportBackgroundWorker();
            StartExport();
        }

        private void InitializeExportBackgroundWorker()
        {
            exportBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            exportBackgroundWorker.WorkerReportsProgress = true;
            exportBackgroundWorker.WorkerSupportsCancellation = true;
            exportBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(exportBackgroundWorker_DoWork);
            exportBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(exportBackgroundWorker_RunWorkerCompleted);
            exportBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(exportBackgroundWorker_ProgressChanged);
        }

        /// <summary>
        /// Captures the active window's document before the worker starts, because DoWork walks
        /// this document's main part.
        /// </summary>
        internal void StartExport()
        {
            //Get Active Document
            document = Window.ActiveWindow.Document;

            exportBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// counter indexes the sheet list and drawingSheetsProcessed counts the files written. Both
        /// advance separately, so a skipped sheet still moves the loop on. Any exception ends the
        /// whole run with a message box, and the worker then completes with neither a result nor
        /// the cancel flag set.
        /// </summary>
        private void exportBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Thread.Sleep(1000);

                bool iterate = true;
                int drawingSheetsProcessed = 0;
                int counter = 0;
                Window window;

                List<DrawingSheet> drawingSheets = new List<DrawingSheet>();
                // Collects the sheets of the main part's document and of the external documents
                // its components reference.
                RecursivelyAddDrawingSheets(document.MainPart, drawingSheets);
                drawingSheetsCount = drawingSheets.Count;

                // Determine the directory path to use
                switch (DrawingExportGlobalClass.FilePathDirectory)
                {
                    // If the setting matches none of these cases, directoryPath stays null and
                    // each built path begins with the backslash separator.
                    case FilePathDirectory.ActiveDocument:
                        directoryPath = Path.GetDirectoryName(document.Path);
                        break;
                    case FilePathDirectory.ActiveDocumentCustom:
                        directoryPath = DrawingExportGlobalClass.GetDrawingExportPathOfActiveDocument();
                        break;
                    case FilePathDirectory.Other:
                        directoryPath = DrawingExportGlobalClass.CustomPath;
                        break;
                }
                
                // Cancellation is checked once per sheet, so a Cancel click takes effect only
                // after the current sheet's export returns.
                while (iterate && !exportBackgroundWorker.CancellationPending)
                {
                    // Leave loop if all drawings have been processed
                    if (counter == drawingSheetsCount)
                    {
                        // With no sheets this is reached on the first pass, so nothing is exported
                        // and the run still ends with the result "Done".
                        iterate = false;
                        break;
                    }

                    DrawingSheet drawingSheet = drawingSheets[counter];
                    // Sheets without views produce no file, yet a progress report is still raised
                    // for them below.
                    if (drawingSheet.Views.Count > 0)
                    {
                        // Determine the file name to use
                        string outputFilePath = GetFilePathAndName(drawingSheet);
                        // The in-use probe runs only for files that already exist, because
                        // FileInUse opens with OpenOrCreate and would otherwise leave an empty
                        // file behind.
                        if (File.Exists(outputFilePath))
                        {
                            // An output file held open elsewhere is reported, and only this sheet is
                            // skipped.
                            if (FileInUse(outputFilePath))
                            {
                                MessageBox.Show("A file with same name is already in use", "Drawing Export Addin: GALRONEX", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                // counter is advanced here by hand because continue skips the
                                // increment and the progress report at the end of the loop.
                                counter++;
                                continue;
                            }
                        }

                        // Activate drawing sheet in a new window for export
                        window = Window.Create(drawingSheet);
                        // The export below is issued on Window.ActiveWindow, not on window, so the
                        // sheet written is whichever window is active after this one-second pause.
                        Thread.Sleep(1000);
                        if (isPDF)
                            Window.ActiveWindow.ExportDrawingSheet(DrawingSheetWindowExportFormat.PDF, DrawingSheetBatch.ActiveDrawingSheet, outputFilePath);
                        else
                            Window.ActiveWindow.Export(exportFormat, outputFilePath);
                        // Each temporary window is removed right after its export, so only one
                        // extra window is open at a time.
                        window.Delete();
                        // Count how many files were created
                        drawingSheetsProcessed++;
                    }
                    counter++;
                    // The exported count is passed both as the percentage and as the user state;
                    // the handler reads only the user state.
                    exportBackgroundWorker.ReportProgress(drawingSheetsProcessed, drawingSheetsProcessed);
                    Thread.Sleep(1000);
                }

                // The flag is checked again here, so a cancel that arrives after the last sheet
                // still marks the run as cancelled.
                if (exportBackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Result = "Done";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        // Part has drawing sheets. But the drawing sheet can belong to any child part in the part|fusion tree
        // Issue 21: This function recursively expand all the part tree to determine the exportable drawings
        private void RecursivelyAddDrawingSheets(Part _mainPart, List<DrawingSheet> _drawingSheets)
        {
            // All sheets of this part's document are added before descending, so a parent
            // document's sheets come before its children's sheets, in component order.
            foreach (DrawingSheet drawingsheet in _mainPart.Document.DrawingSheets)
                _drawingSheets.Add(drawingsheet);

            foreach (SpaceClaim.Api.V14.Component c in _mainPart.Components)
            {
                // Each component whose template is in another document is visited separately. If
                // two components use the same external template, that document's sheets are added
                // once per component.
                if (c.Template.Document != _mainPart.Document) // We do not consider native parts
                {
                    RecursivelyAddDrawingSheets(c.Template, _drawingSheets);
                }
            }
        }

        /// <summary>
        /// Once cancel has been requested, the label stops updating and keeps its last text. Any
        /// exception in here is swallowed.
        /// </summary>
        private void exportBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (exportBackgroundWorker.CancellationPending.Equals(false))
                {
                    string progress = (e.UserState.ToString());
                    if (progress != "")
                    {
                        // For example, after the third file out of seven collected sheets, the
                        // label reads "Exporting Drawing Files: 3 of 7".
                        lblStatus.Text = "Exporting Drawing Files: " + progress + " of " + drawingSheetsCount.ToString();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// DoWork catches its own exceptions, so e.Error is normally null. In every case the form
        /// closes after a two-second pause.
        /// </summary>
        private void exportBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // At the end of the process
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message);
                }
                Thread.Sleep(2000);
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Returns the folder, a backslash, the name and the extension. For example, folder C:\Out,
        /// part Bracket and extension ".pdf" give C:\Out\Bracket.pdf. With FileNameMainPart set,
        /// the name is the Name of the first view master found; if no view has a master, the name
        /// stays "dummy".
        /// </summary>
        private string GetFilePathAndName(DrawingSheet _drawingSheet)
        {
            // Determine file name to use
            string fileName = "dummy";
            Part part;

            // Determine the file name to use
            if (DrawingExportGlobalClass.FileNameMainPart)
            {
                // Determine the part name (any part resource with this drawing sheet)
                foreach (DrawingView dw in _drawingSheet.Views)
                {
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

            // Determine file path
            string outputFilePath = directoryPath + "\\" + fileName + fileExtension;

            return outputFilePath;
        }

        /// <summary>
        /// The file is opened and closed at once. Only an IOException with the sharing-violation
        /// error code counts as in use. Any other IOException is rethrown.
        /// </summary>
        private bool FileInUse(string _path)
        {
            try
            {
                // Opens the file for read and write and closes it at once. A handle held elsewhere
                // that does not allow this makes the constructor throw.
                using (FileStream fs = new FileStream(_path, FileMode.OpenOrCreate)) { }
                return false; // Not in use
            }
            catch (IOException e)
            {
                // The low 16 bits of HResult hold the Win32 error code. For example, 0x80070020
                // masked with 0xFFFF gives 0x20, which is 32.
                if ((e.HResult & 0xFFFF) == 32 || (e.HResult & 0xFFFF) == 33) // sharing or lock violation, in any language
                    return true; // In use

                // Unrelated issue
                throw;
            }
        }

        /// <summary>
        /// This only requests cancellation, and the worker stops at its next loop check. The
        /// two-second sleep blocks the UI thread, and the form then closes whether or not the
        /// worker has finished.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                exportBackgroundWorker.CancelAsync();
            }
            catch { }
            Thread.Sleep(2000);
            this.Close();
        }
    }
}
