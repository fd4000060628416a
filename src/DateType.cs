/*
 * Six date-layout choices, declared as plain enum values without Description attributes.
 */
namespace DrawingExportAddin
{
    public enum DateType
    {
        yymmdd,
        yyyymmdd,
        mmddyy, 
        mmddyyyy,
        ddmmyy,
        ddmmyyyy
    }
}
