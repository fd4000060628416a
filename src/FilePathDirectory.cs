/*
 * Three choices for the export folder; ActiveDocument is the default value.
 */
namespace DrawingExportAddin
{
    internal enum FilePathDirectory
    {
        ActiveDocument,
        ActiveDocumentCustom,
        Other
    }
}
