/*
 * Supplies the drawing sheet's own name, not a document core property, as one file-name part
 * labelled from a resource string.
 */
using SpaceClaim.Api.V14;

using Resource = DrawingExportAddin.Resources.DocumentProperties;


namespace DrawingExportAddin
{
    public class DPDrawingSheetName : DocumentProperty
    {
        public DPDrawingSheetName()
        {
            name = Resource.DrawingSheetName;
        }

        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            return _drawingSheet.Name;
        }
    }
}
