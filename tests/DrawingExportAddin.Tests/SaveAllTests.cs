/*
 * Runs the save-all command. It exports every drawing sheet with views in the active document and
 * in the documents its components come from, and shows a progress dialog while it works.
 * ReadProgress answers that dialog by recording each new status text and returning false, so Host
 * keeps polling until the dialog closes itself. Results are read back as the sorted names of the
 * files in the test folder.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SpaceClaim.Api.V14;
using Xunit;

namespace DrawingExportAddin.Tests
{
    public class SaveAllTests : Host
    {
        const string SaveAllDrawing = "GALRONEX.DrawingExportAddin.SaveAllDrawing";

        readonly List<string> progress = new List<string>();

        /// <summary>
        /// Returning false leaves the form unanswered, so it is read on every tick. Blank and
        /// repeated texts are skipped, so each status appears once, in order.
        /// </summary>
        bool ReadProgress(Form form)
        {
            string status = Field<Label>(form, "lblStatus").Text;
            if (status != "" && !progress.Contains(status))
                progress.Add(status);
            return false;
        }

        string[] ExportedFiles()
        {
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name).ToArray();
        }

        [Fact]
        public void EverySheetWithViewsOfTheDocumentAndOfItsComponentsDocumentsIsExportedInAWindowOfItsOwn()
        {
            DrawingSheet sheet, boltSheet, nutSheet;
            Document bracket = NewDocument("Bracket", out sheet);
            new DrawingSheet(bracket, "Empty");
            Document bolt = NewDocument("Bolt", out boltSheet);
            Document nut = NewDocument("Nut", out nutSheet);
            // Bracket holds Bolt, which holds Nut, so documents are also found through nested
            // components.
            new Component(bracket.MainPart, bolt.MainPart);
            new Component(bolt.MainPart, nut.MainPart);
            // A part of the document's own is no other document: its sheets are not added twice.
            new Component(bracket.MainPart, new Part(bracket, "Rib"));
            Window window = Window.Create(sheet);
            // With PDF, the file records the active sheet and view. Bolt's file naming its own
            // Sheet1 and view shows that its sheet was active when exported.
            SelectExportType("PDF");

            Stopwatch watch = Stopwatch.StartNew();
            Execute(SaveAllDrawing, ReadProgress);

            Assert.True(watch.Elapsed.TotalSeconds < 30, "the dialog closes itself");
            // Only the three sheets with views give files. The progress total of four also counts
            // the empty sheet.
            Assert.Equal(new[] { "Bolt.pdf", "Bracket.pdf", "Nut.pdf" }, ExportedFiles());
            Assert.Equal("Format: PDF ActiveDrawingSheet\nSheet: Sheet1\nView: Bolt\n", File.ReadAllText(Path.Combine(folder, "Bolt.pdf")));
            Assert.Contains("Exporting Drawing Files: 3 of 4", progress);
            // Once the run ends, the window that was active before it is active again.
            Assert.Same(window, Window.ActiveWindow);
        }

        [Fact]
        public void ASheetWhoseFileIsInUseGetsAMessageAndTheOthersAreExported()
        {
            DrawingSheet sheet, boltSheet;
            Document bracket = NewDocument("Bracket", out sheet);
            new Component(bracket.MainPart, NewDocument("Bolt", out boltSheet).MainPart);
            Window.Create(sheet);
            List<string> shown;
            // Holding Bracket.dwg with no sharing makes that sheet's write fail, while Bolt's
            // write succeeds.
            using (new FileStream(Path.Combine(folder, "Bracket.dwg"), FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                shown = Execute(SaveAllDrawing, form =>
                {
                    // The progress dialog is left to close itself. Any other form, such as the
                    // in-use message, is closed.
                    if (form is SaveAllDrawingCmdDlg)
                        return false;
                    form.Close();
                    return true;
                });

            Assert.Contains("A file with same name is already in use", shown);
            Assert.Equal(new[] { "Bolt.dwg", "Bracket.dwg" }, ExportedFiles());
            // Bracket.dwg is the empty file the test created, still zero bytes.
            Assert.Equal(0, new FileInfo(Path.Combine(folder, "Bracket.dwg")).Length);
        }

        [Fact]
        public void CancelStopsAfterTheCurrentSheet()
        {
            DrawingSheet sheet;
            Document bracket = NewDocument("Bracket", out sheet);
            new DrawingView(new DrawingSheet(bracket, "Sheet2"), bracket.MainPart);
            new DrawingView(new DrawingSheet(bracket, "Sheet3"), bracket.MainPart);
            // Naming by sheet name gives the three sheets of one document distinct files.
            DrawingExportGlobalClass.FileNameMainPart = false;
            DocumentProperties.GetProperties().Add(new DPDrawingSheetName());
            Window.Create(sheet);

            Execute(SaveAllDrawing, form =>
            {
                ReadProgress(form);
                // Waits for the first status before clicking Cancel, so one sheet is in progress
                // when the cancel comes.
                if (progress.Count == 0)
                    return false;
                Field<Button>(form, "cmdCancel").PerformClick();
                return true;
            });

            // Only the first status was seen and only Sheet1 was written: cancel takes effect
            // after the current sheet.
            Assert.Equal(new[] { "Exporting Drawing Files: 1 of 3" }, progress);
            Assert.Equal(new[] { "Sheet1.dwg" }, ExportedFiles());
        }
    }
}
