/*
 * Opens a new document through the Host base and checks the add-in's property lists, the export
 * type list and its three commands. The type list must offer DWG first and selected. Each command
 * must show its expected label and be enabled only while a window on the sheet exists.
 */
using System.Linq;
using SpaceClaim.Api.V14;
using Xunit;

namespace DrawingExportAddin.Tests
{
    public class StartTests : Host
    {
        [Fact]
        public void StartRegistersTheCommandsEnabledOnlyWhileAWindowIsOpenAndTheTypeListWithDwgFirst()
        {
            DrawingSheet sheet;
            // The sheet from this new document is reused to open a window for each command.
            NewDocument("Bracket", out sheet);

            Assert.Equal(16, DocumentProperties.AllPropertiesList.Count);
            Assert.Contains("Identifier", DocumentProperties.AllPropertiesList.Select(p => p.DisplayName));
            Assert.Contains("Version", DocumentProperties.AllPropertiesList.Select(p => p.DisplayName));
            Assert.Equal(new[] { "Date", "Drawing Sheet Name", "Main Part File Name", "Main Part Name" }, DocumentProperties.MiscProperties.Select(p => p.DisplayName));

            ComboBoxState types = (ComboBoxState)Command.GetCommand("ExportDrawingExportTypeList").ControlState;
            Assert.Equal(new[] { "DWG", "DXF", "PDF", "BMP", "GIF", "PNG", "JPEG", "TIFF" }, types.Items);
            // Index 0 is DWG, so DWG is the default selection.
            Assert.Equal(0, types.SelectedIndex);

            string[,] commands =
            {
                { "GALRONEX.DrawingExportAddin.ExportDrawingAbout", "Options" },
                { "GALRONEX.DrawingExportAddin.SaveDrawing", "Active Drawing" },
                { "GALRONEX.DrawingExportAddin.SaveAllDrawing", "All Drawings" },
            };
            for (int i = 0; i < commands.GetLength(0); i++)
            {
                Command command = Command.GetCommand(commands[i, 0]);
                Assert.Equal(commands[i, 1], command.Text);
                // Update runs before each read of IsEnabled, so the state matches whether a window
                // exists at that moment.
                command.Update();
                Assert.False(command.IsEnabled);
                Window window = Window.Create(sheet);
                command.Update();
                Assert.True(command.IsEnabled);
                // Deleting the window restores the no-window state, so the next command's first
                // check expects it disabled again.
                window.Delete();
            }
        }
    }
}
