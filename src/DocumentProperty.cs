using System;
using System.Windows.Forms;
using SpaceClaim.Api.V14;
using DrawingExportAddin.Resources;

namespace DrawingExportAddin
{
    /// <summary>
    /// Base for the values that can make up a custom export file name. Subclasses override
    /// ReturnValue, and DisplayName and ToString give the label shown to the user.
    /// </summary>
    public class DocumentProperty
    {
        protected string name = "DocumentProperty";

        // Parent function
        internal virtual string ReturnValue(DrawingSheet _drawingSheet)
        {
            // With no override, a property adds nothing to the file name.
            return "";
        }

        public string DisplayName {
            get { return name; }
            set { name = value; }
        }

        // Helper function
        protected string GetDateTimeStringWithDelimiter(DateTime _dateTime)
        {
            string delim = DocumentProperties.GetDateDelimiter();
            string dateFormat = "";

            // Month is always "MM" because "mm" would format minutes. For example, ddmmyy with
            // delimiter "." gives the pattern "dd.MM.yy". If DateType matches no case, the format
            // stays empty and ToString falls back to the culture's general date/time pattern.
            switch (DocumentProperties.DocumentPropertiesSettings.DateType)
            {
                case DateType.ddmmyy:
                    dateFormat = "dd" + delim + "MM" + delim + "yy";
                    break;
                case DateType.ddmmyyyy:
                    dateFormat = "dd" + delim + "MM" + delim + "yyyy";
                    break;
                case DateType.mmddyy:
                    dateFormat = "MM" + delim + "dd" + delim + "yy";
                    break;
                case DateType.mmddyyyy:
                    dateFormat = "MM" + delim + "dd" + delim + "yyyy";
                    break;
                case DateType.yymmdd:
                    dateFormat = "yy" + delim + "MM" + delim + "dd";
                    break;
                case DateType.yyyymmdd:
                    dateFormat = "yyyy" + delim + "MM" + delim + "dd";
                    break;
            }
            string value = _dateTime.ToString(dateFormat);

            return value;
        }

        public override string ToString()
        {
            return name;
        }
    }


    public class DPCustomProperty : DocumentProperty
    {
        public DPCustomProperty()
        {
        }

        public DPCustomProperty(string _name)
        {
            this.name = _name;
        }

        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            CustomProperty customProperty = null;

            // An empty name cannot identify a custom property, so no lookup is made.
            if (string.IsNullOrEmpty(name) == true)
                return "";

            // The lookup uses the active window's document, not _drawingSheet.Document.
            Document document = Window.ActiveWindow.Document;
            bool exists = document.CustomProperties.TryGetValue(name, out customProperty);
            if (exists == false)
                return "";

            try
            {
                // A value that is not a DateTime makes this cast throw, and the catch returns the
                // value's own text instead.
                DateTime dateTime = (DateTime)customProperty.Value;
                string value = base.GetDateTimeStringWithDelimiter(dateTime);

                return value;
            }
            catch
            {
                // Just return as string
                return customProperty.Value.ToString();
            }
        }
    }

    /// <summary>
    /// A fixed piece of text in the file name; the text is its name.
    /// </summary>
    public class DPCustomString : DocumentProperty
    {
        public DPCustomString()
        {
        }

        public DPCustomString(string _text)
        {
            this.name = _text;
        }

        internal override string ReturnValue(DrawingSheet _drawingSheet)
        {
            return name;
        }
    }
}
