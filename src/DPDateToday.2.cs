using System;
using SpaceClaim.Api.V14;

using Resource = DrawingExportAddin.Resources.DocumentProperties;


namespace DrawingExportAddin
{
    public class DPDateToday : DocumentProperty
    {
        public DPDateToday()
        {
            name = Resource.DateToday;
        }

        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            // Local date at export time, not a document date, so exporting on another day changes
            // the file name.
            DateTime dt = DateTime.Today;

            string fileNameSnippet = GetDataTimeStringWithDelimiter(dt);

            return fileNameSnippet;
        }
    }
}
