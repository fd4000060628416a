/*
 * Reports the title of the document that owns a drawing sheet, read from its core properties.
 */
namespace DrawingExportAddin
{
    public class DPTitle : DocumentProperty
    {
        public DPTitle()
            : base()
        {
            // The label text comes from resources.
            name = Resources.DocumentProperties.Title;
        }

        internal override string ReturnValue(SpaceClaim.Api.V14.DrawingSheet _drawingSheet)
        {
            return _drawingSheet.Document.CoreProperties.Title;
        }
    }
}
