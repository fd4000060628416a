/*
 * Supplies the document's Created date as one file-name part, formatted by the inherited
 * GetDateTimeStringWithDelimiter and labelled from a resource string.
 */
using System;
using SpaceClaim.Api.V14;

using Resource = DrawingExportAddin.Resources.DocumentProperties;


namespace DrawingExportAddin
{
    public class DPCreated : DocumentProperty
    {
        public DPCreated()
        {
            name = Resource.Created;
        }

        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            // A document with no Created value yields an empty string, so this part adds nothing
            // to the name.
            if (_drawingSheet.Document.CoreProperties.Created != null)
            {
                System.DateTime dt = (System.DateTime)_drawingSheet.Document.CoreProperties.Created;

                string fileNameSnippet = GetDateTimeStringWithDelimiter(dt);

                return fileNameSnippet;
            }
            else
                return "";
        } 
    }
}
