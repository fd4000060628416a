using SpaceClaim.Api.V14;

using Resource = DrawingExportAddin.Resources.DocumentProperties;


namespace DrawingExportAddin
{
    public class DPIdentifier : DocumentProperty
    {
        public DPIdentifier()
        {
            name = Resource.Identifier;
        }

        /// <summary>
        /// File-name part taken from the owning document's core properties, not the sheet.
        /// </summary>
        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            return _drawingSheet.Document.CoreProperties.Identifier;
        }
    }
}
