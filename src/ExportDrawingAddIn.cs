using SpaceClaim.Api.V14.Extensibility;


namespace DrawingExportAddin
{
    /// <summary>
    /// The class the host loads. Connect readies the state the commands read; Initialize makes
    /// the commands and the export type list.
    /// </summary>
    public class ExportDrawingAddIn : IExtensibility, ICommandExtensibility
    {
        public bool Connect()
        {
            // First start: the first use of any command checks the license.
            DrawingExportGlobalClass.FirstTime = true;
            DocumentProperties.DocumentPropertiesSettings = new DocumentPropertiesSettings();
            DocumentProperties.PopulateAllProperties();
            DocumentProperties.PopulateMiscProperties();
            return true;
        }

        public void Initialize()
        {
            new ExportDrawingAboutCommand().Initialize();
            new SaveDrawingCommand().Initialize();
            new SaveAllDrawingCommand().Initialize();
            ExportFormatComboBox.Initialize();
        }
    }
}
