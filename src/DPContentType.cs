/*
 * Supplies the content type of a drawing sheet's document as a named document property, read from
 * the document's core properties on each call.
 */
using SpaceClaim.Api.V14;
using DrawingExportAddin.Resources;
namespace DrawingExportAddin
{
    public class DPContentType : DocumentProperty
    {
        public DPContentType()
        {
            name = Resources.DocumentProperties.ContentType; 
        }

        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            return _drawingSheet.Document.CoreProperties.ContentType;
        }

    }
}
