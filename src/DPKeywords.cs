/*
 * Supplies the keywords from the core properties of a drawing sheet's owning document as a named
 * document property value.
 */
using SpaceClaim.Api.V14;
using DrawingExportAddin.Resources;

namespace DrawingExportAddin
{
    public class DPKeywords : DocumentProperty
    {
        public DPKeywords()
        {
            name = Resources.DocumentProperties.Keywords;
        }

        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            return _drawingSheet.Document.CoreProperties.Keywords;
        }


    }
}
