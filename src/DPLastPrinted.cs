/*
 * Supplies the document's last-printed time as a named document property, formatted by the
 * inherited date helper.
 */
using SpaceClaim.Api.V14;
using DrawingExportAddin.Resources;


namespace DrawingExportAddin
{
    public class DPLastPrinted : DocumentProperty
    {
        public DPLastPrinted()
        {
            name = Resources.DocumentProperties.LastPrinted;
        }


        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            // LastPrinted is nullable, so a document never printed yields an empty string instead
            // of a date.
            if (_drawingSheet.Document.CoreProperties.LastPrinted.HasValue)
            {
                return GetDateTimeStringWithDelimiter(_drawingSheet.Document.CoreProperties.LastPrinted.Value);
            }
            else
                return "";      
        }
    }
}
