/*
 * Supplies a document property whose value is the display name of the first part shown on a
 * drawing sheet.
 */
using SpaceClaim.Api.V14;
using DrawingExportAddin.Resources;

namespace DrawingExportAddin
{
    public class DPMainPartName : DocumentProperty
    {
        public DPMainPartName()
        {
            this.name = Resources.DocumentProperties.MainPartName;
        }

        /// <summary>
        /// Views are scanned in order, and the first view whose content has a non-null master sets
        /// the value. A sheet with no views, or with no view that has a master, yields an empty
        /// string.
        /// </summary>
        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            // Determine the part name (any part resource with this drawing sheet)
            Part part;
            string value = "";

            foreach (DrawingView dw in _drawingSheet.Views)
            {
                part = dw.Content.Master;
                if(part != null)
                {
                    value = part.DisplayName;
                    break;
                }
            }

            return value;
        }
    }
}
