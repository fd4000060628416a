/*
 * Backs a fixed combo box command listing eight export formats, with DWG selected at the start.
 * Value reads and writes the selection by its text, relying on the array order matching the item
 * order.
 */
using SpaceClaim.Api.V14;
using SpaceClaim.Api.V14.Extensibility;


namespace DrawingExportAddin
{
    internal static class ExportFormatComboBox
    {
        readonly static string[] fileTypesList = { "DWG", "DXF", "PDF", "BMP", "GIF", "PNG", "JPEG", "TIFF" };
        const string commandName = "ExportDrawingExportTypeList";

        public static void Initialize()
        {
            // Initialize must run before Value or Command is used, since both look the command up
            // by this name.
            Command command = Command.Create(commandName);
            command.ControlState = ComboBoxState.CreateFixed(fileTypesList, 0);
        }


        public static Command Command
        {
            get { return Command.GetCommand(commandName); }
        }

        public static string Value
        {
            get
            {
                ComboBoxState state = (ComboBoxState)Command.ControlState;
                return (fileTypesList[state.SelectedIndex]);
            }

            set
            {
                ComboBoxState state = (ComboBoxState)Command.ControlState;

                // Text not in the list leaves the selection unchanged; e.g. "PNG" selects index 5.
                for (int i = 0; i < state.Items.Count; i++)
                {
                    if (fileTypesList[i] == value)
                    {
                        Command.ControlState = ComboBoxState.CreateFixed(state.Items, i);
                        break;
                    }
                }
            }
        }
    }
}
