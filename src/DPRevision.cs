/*
 * Supplies the revision from the core properties of a drawing sheet's owning document as a named
 * document property value.
 */
using SpaceClaim.Api.V14;
using DrawingExportAddin.Resources;
namespace DrawingExportAddin
{
    public class DPRevision : DocumentProperty
    {
        public DPRevision()
        {
            name = Resources.DocumentProperties.Revision;
        }

        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            return _drawingSheet.Document.CoreProperties.Revision;
        }

    }
}
