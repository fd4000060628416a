/*
 * Supplies a document property that holds the document's last-modified time as text, or an empty
 * string when the core properties carry no modified time.
 */
using SpaceClaim.Api.V14;

using DrawingExportAddin.Resources;

namespace DrawingExportAddin
{
    public class DPModified : DocumentProperty
    {
        public DPModified()
        {
            this.name = Resources.DocumentProperties.Modified;
        }

        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            if (_drawingSheet.Document.CoreProperties.Modified != null)
            {
                // The cast runs only after the null check above, so an unset time never reaches
                // it. GetDateTimeStringWithDelimiter turns the time into text.
                System.DateTime dt = (System.DateTime)_drawingSheet.Document.CoreProperties.Modified;
                string value = GetDateTimeStringWithDelimiter(dt);

                return value;
            }
            return "";
        }

    }
}
