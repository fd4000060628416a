/*
 * Supplies the creator stored in the core properties of a drawing sheet's owning document as a
 * named document property value.
 */
using SpaceClaim.Api.V14;
using DrawingExportAddin.Resources;

namespace DrawingExportAddin
{
    public class DPCreator : DocumentProperty
    {
        public DPCreator()
        {
            name = Resources.DocumentProperties.Creator;
        }

        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            return _drawingSheet.Document.CoreProperties.Creator;

        }

    }
}
