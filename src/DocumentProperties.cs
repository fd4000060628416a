/*
 * Holds, in static fields, the catalogues of properties a user can pick from and the settings that
 * record which ones were picked and which delimiters join them. PopulateAllProperties and
 * PopulateMiscProperties rebuild the catalogues sorted by display name, while GetProperties and
 * Clear manage the chosen list inside DocumentPropertiesSettings. GetCustomFileName asks each
 * chosen property for its value from a drawing sheet and joins the values with the file-name
 * delimiter. The settings object must be assigned before any member that reads it is called.
 */
using System;
using System.Collections.Generic;
using SpaceClaim.Api.V14;

using Resource = DrawingExportAddin.Resources.DocumentProperties;
using System.Xml.Serialization;


namespace DrawingExportAddin
{
    class DocumentProperties
    {
        /// <summary>
        /// Built only by PopulateAllProperties; null until that runs.
        /// </summary>
        static List<DocumentProperty> allPropertiesList;
        internal static List<DocumentProperty> AllPropertiesList
        {
            get { return allPropertiesList; }
            set { allPropertiesList = value; }
        }

        /// <summary>
        /// Filled by PopulateMiscProperties; null until then.
        /// </summary>
        static List<DocumentProperty> miscProperties;
        internal static List<DocumentProperty> MiscProperties
        {
            get { return miscProperties; }
            set { miscProperties = value; }
        }
        static DocumentPropertiesSettings documentPropertiesSettings;
        internal static DocumentPropertiesSettings DocumentPropertiesSettings
        {
            get { return documentPropertiesSettings; }
            set { documentPropertiesSettings = value; }
        }


        /// <summary>
        /// Empties the chosen list in place and keeps the same list object; a null list is left
        /// null.
        /// </summary>
        internal static void Clear()
        {
            if (documentPropertiesSettings.Properties != null)
                documentPropertiesSettings.Properties.Clear();
        }


        /// <summary>
        /// Creates the list on first use and stores it back in the settings, so callers always get
        /// a list they can add to.
        /// </summary>
        internal static XList<DocumentProperty> GetProperties()
        {
            if (documentPropertiesSettings.Properties == null)
                documentPropertiesSettings.Properties = new XList<DocumentProperty>();

            return documentPropertiesSettings.Properties;
        }


        internal static void PopulateAllProperties()
        {
            // Each call replaces the list with fresh instances, dropping any that were held
            // before.
            allPropertiesList = new List<DocumentProperty>();

            allPropertiesList.Add(new DPCategory());
            allPropertiesList.Add(new DPContentStatus());
            allPropertiesList.Add(new DPContentType());
            allPropertiesList.Add(new DPCreated());
            allPropertiesList.Add(new DPCreator());
            allPropertiesList.Add(new DPDescription());
            allPropertiesList.Add(new DPIdentifier());
            allPropertiesList.Add(new DPKeywords());
            allPropertiesList.Add(new DPLanguage());
            allPropertiesList.Add(new DPLastModifiedBy());
            allPropertiesList.Add(new DPLastPrinted());
            allPropertiesList.Add(new DPModified());
            allPropertiesList.Add(new DPRevision());
            allPropertiesList.Add(new DPSubject());
            allPropertiesList.Add(new DPTitle());
            allPropertiesList.Add(new DPVersion());

            // Sorted by DisplayName with culture-aware string.Compare, so the picking order does
            // not follow the order of the Add calls.
            allPropertiesList.Sort(delegate(DocumentProperty x, DocumentProperty y)
            { return string.Compare(x.DisplayName, y.DisplayName); });
        }


        internal static void PopulateMiscProperties()
        {
            miscProperties = new List<DocumentProperty>();

            miscProperties.Add(new DPDateToday());
            miscProperties.Add(new DPMainPartName());
            miscProperties.Add(new DPDrawingSheetName());
            miscProperties.Add(new DPMainPartFileName());

            // Same display-name sort as the full catalogue.
            miscProperties.Sort(delegate(DocumentProperty x, DocumentProperty y)
            { return string.Compare(x.DisplayName, y.DisplayName); });
        }


        internal static string GetFileNameDelimiter()
        {
             // Turns the Delimiter setting into its separator text, e.g. Dash gives "-".
             return GetEnumDescription(documentPropertiesSettings.FileNameDelimiter); 
        }


        internal static string GetDateDelimiter()
        {
            // Same lookup, for the separator used inside dates.
            return GetEnumDescription(documentPropertiesSettings.DateDelimiter);
        }


        /// <summary>
        /// Joins the selected values in list order with the delimiter between them and adds no
        /// extension; e.g. Title "Bracket" and Revision "B" with Dash give "Bracket-B". An absent or
        /// empty selection returns "dummy", and a null value adds nothing but keeps its delimiter.
        /// </summary>
        internal static string GetCustomFileName(DrawingSheet _drawingSheet)
        {
            if (documentPropertiesSettings.Properties == null || documentPropertiesSettings.Properties.Count == 0)
                return "dummy";

            // The first value goes in with no delimiter before it, so n values get n-1 delimiters.
            string fileName = documentPropertiesSettings.Properties[0].ReturnValue(_drawingSheet);

            for (int i = 1; i < documentPropertiesSettings.Properties.Count; i++)
            {
                DocumentProperty dp = documentPropertiesSettings.Properties[i];
                // The delimiter is looked up again on every pass; three values a, b, c with
                // Underscore give "a_b_c".
                fileName += GetEnumDescription(documentPropertiesSettings.FileNameDelimiter) 
                          + dp.ReturnValue(_drawingSheet);
            }
            return fileName;
        }


        /// <summary>
        /// Reads the enum member's DescriptionAttribute by reflection and falls back to the member
        /// name, e.g. Delimiter.Comma gives "," while a DateType value, which has no attribute,
        /// gives its own name such as "ddmmyy".
        /// </summary>
        static string GetEnumDescription(System.Enum value)
        {
            System.Reflection.FieldInfo fi = value.GetType().GetField(value.ToString());

            System.ComponentModel.DescriptionAttribute[] attributes = (System.ComponentModel.DescriptionAttribute[])fi.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

            if ((attributes != null) && (attributes.Length > 0))
                return attributes[0].Description;
            else
                return value.ToString();
        }
    }
}
