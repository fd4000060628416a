/*
 * Holds the user's document-property settings: the delimiter that joins property values into file
 * names, the date type and date delimiter, and the list of properties to use.
 */
namespace DrawingExportAddin
{
    public class DocumentPropertiesSettings
    {
        private Delimiter fileNameDelimiter; // user add document property name with this fileNameDelimiter
        private DateType dateType;
        private Delimiter dateDelimiter;

        /// <summary>
        /// Each setter stores the value as given, with no validation; the list setter keeps the
        /// caller's reference rather than a copy.
        /// </summary>
        private XList<DocumentProperty> properties;


        public Delimiter FileNameDelimiter
        {
            get { return fileNameDelimiter; }
            set { fileNameDelimiter = value; }
        }

        public DateType DateType
        {
            get { return dateType; }
            set { dateType = value; }

        }

        public Delimiter DateDelimiter
        {
            get { return dateDelimiter; }
            set { dateDelimiter = value; }
            
        }
        public XList<DocumentProperty> Properties
        {
            get { return properties; }
            set { properties = value; }
        }
    }
}
