/*
 * Separator choices whose Description attribute holds the literal text that GetEnumDescription
 * returns for joining.
 */
using System.ComponentModel;


namespace DrawingExportAddin
{
    public enum Delimiter
    {
        [Description("_")]
        Underscore,
        [Description("-")]
        Dash,
        [Description(".")]
        Dot,
        [Description(",")]
        Comma,
        [Description("")]
        None
    }
}
