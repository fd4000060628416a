/*
 * Supplies today's date as a named document property, formatted by the inherited date helper; the
 * drawing sheet argument is ignored.
 */
using SpaceClaim.Api.V14;
using DrawingExportAddin.Resources;
using System;
namespace DrawingExportAddin
{
    public class DPDateToday : DocumentProperty
    {
        public DPDateToday()
        {
            name = Resources.DocumentProperties.DateToday;
        }

        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            return GetDateTimeStringWithDelimiter(DateTime.Today);
        } 
    }
}
