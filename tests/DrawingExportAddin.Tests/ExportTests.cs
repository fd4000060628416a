/*
 * Runs the single-drawing save command from end to end. Each test builds a document whose main
 * part has one sheet with a view of it, opens a window and runs the command through Host.Execute,
 * which closes each dialog and returns the texts shown. The written file records format, sheet and
 * view, so its content shows which export ran. Export type, folder mode, custom path and name
 * pattern are static globals set before the command runs.
 */
using System.IO;
using SpaceClaim.Api.V14;
using Xunit;

namespace DrawingExportAddin.Tests
{
    public class ExportTests : Host
    {
        const string SaveDrawing = "GALRONEX.DrawingExportAddin.SaveDrawing";

        readonly Document document;
        readonly DrawingSheet sheet;

        public ExportTests()
        {
            // Host's constructor gives every test instance a fresh temporary folder, so each
            // document and its exports start alone.
            document = NewDocument("Bracket", out sheet);
        }

        [Fact]
        public void ActiveDrawingIsExportedUnderTheMainPartNameIntoTheDocumentFolder()
        {
            Window.Create(sheet);

            // With the defaults Host sets, the file lands beside the document, is named after the
            // main part and is written as DWG.
            Assert.Equal(new[] { "Drawing saved as " + folder + "\\Bracket.dwg" }, Execute(SaveDrawing));
            Assert.Equal("Format: Dwg\nSheet: Sheet1\nView: Bracket\n", File.ReadAllText(Path.Combine(folder, "Bracket.dwg")));
        }

        /// <summary>
        /// The type name, extension and recorded format differ: JPEG and TIFF use three-letter
        /// extensions, and PDF exports the active drawing sheet.
        /// </summary>
        [Theory]
        [InlineData("DXF", ".dxf", "Dxf")]
        [InlineData("PDF", ".pdf", "PDF ActiveDrawingSheet")]
        [InlineData("BMP", ".bmp", "Bitmap")]
        [InlineData("GIF", ".gif", "Gif")]
        [InlineData("PNG", ".png", "Png")]
        [InlineData("JPEG", ".jpg", "Jpeg")]
        [InlineData("TIFF", ".tif", "Tiff")]
        public void TheExportTypeDecidesTheExtensionAndTheExport(string type, string extension, string format)
        {
            Window.Create(sheet);
            SelectExportType(type);

            Execute(SaveDrawing);

            Assert.StartsWith("Format: " + format + "\n", File.ReadAllText(Path.Combine(folder, "Bracket" + extension)));
        }

        [Fact]
        public void TheFolderComesFromTheDocumentOrTheCustomPathAndTheNameFromThePattern()
        {
            string documentFolder = Directory.CreateDirectory(Path.Combine(folder, "kept")).FullName;
            string otherFolder = Directory.CreateDirectory(Path.Combine(folder, "other")).FullName;
            CustomProperty.Create(document, "DrawingExportDirectoryPath", documentFolder);
            document.CoreProperties.Title = "Bracket Assembly";
            Window.Create(sheet);

            // First run: the folder comes from the document's DrawingExportDirectoryPath custom
            // property, and the name still comes from the main part.
            DrawingExportGlobalClass.FilePathDirectory = FilePathDirectory.ActiveDocumentCustom;
            Execute(SaveDrawing);
            // Second run: the folder is CustomPath and, with FileNameMainPart false, the name
            // comes from the pattern, here the title alone.
            DrawingExportGlobalClass.FilePathDirectory = FilePathDirectory.Other;
            DrawingExportGlobalClass.CustomPath = otherFolder;
            DrawingExportGlobalClass.FileNameMainPart = false;
            DocumentProperties.GetProperties().Add(new DPTitle());
            Execute(SaveDrawing);

            Assert.True(File.Exists(Path.Combine(documentFolder, "Bracket.dwg")));
            Assert.True(File.Exists(Path.Combine(otherFolder, "Bracket Assembly.dwg")));
        }

        [Fact]
        public void AWindowWithoutADrawingSheetAndASheetWithoutViewsGetTheirMessagesAndNoFile()
        {
            Window.Create(document.MainPart);
            Assert.Equal(new[] { "Drawing Export Addin works only with Drawing Sheets" }, Execute(SaveDrawing));
            // A sheet without views gets its own message. Neither case writes a file.
            Window.Create(new DrawingSheet(document, "Empty"));
            Assert.Equal(new[] { "Drawing Sheet does not have any Views with Component" }, Execute(SaveDrawing));

            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void ATargetFileInUseGetsAMessageAndIsNotWritten()
        {
            Window.Create(sheet);
            string target = Path.Combine(folder, "Bracket.dwg");
            // FileShare.None makes the command's write fail, so the message appears and the file
            // the test created stays zero bytes.
            using (FileStream inUse = new FileStream(target, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.Equal(new[] { "A file with same name is already in use" }, Execute(SaveDrawing));
            }
            Assert.Equal(0, new FileInfo(target).Length);
        }
    }
}
