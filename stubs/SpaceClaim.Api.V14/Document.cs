// Stand-in for the CAD host's API (SpaceClaim.Api.V14): a document with its main part, drawing
// sheets and properties, built in memory by the host (or a test) instead of read from a file.
using System;
using System.Collections.Generic;

namespace SpaceClaim.Api.V14
{
    public class Document
    {
        public Document(string path, string mainPartName)
        {
            Path = path;
            DrawingSheets = new List<DrawingSheet>();
            CustomProperties = new CustomPropertyDictionary();
            CoreProperties = new CoreProperties();
            MainPart = new Part(this, mainPartName);
        }

        public string Path { get; private set; }
        public Part MainPart { get; private set; }
        public IList<DrawingSheet> DrawingSheets { get; private set; }
        public CustomPropertyDictionary CustomProperties { get; private set; }
        public CoreProperties CoreProperties { get; private set; }
        public bool MainPartDisplaysFileName { get; set; }
    }

    public class CoreProperties
    {
        public string Category { get; set; }
        public string ContentStatus { get; set; }
        public string ContentType { get; set; }
        public DateTime? Created { get; set; }
        public string Creator { get; set; }
        public string Description { get; set; }
        public string Identifier { get; set; }
        public string Keywords { get; set; }
        public string Language { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime? LastPrinted { get; set; }
        public DateTime? Modified { get; set; }
        public string Revision { get; set; }
        public string Subject { get; set; }
        public string Title { get; set; }
        public string Version { get; set; }
    }

    public class CustomProperty
    {
        public string Name { get; private set; }
        public object Value { get; set; }

        /// <summary>Makes the property and adds it to the document under its name.</summary>
        public static CustomProperty Create(Document document, string name, object value)
        {
            CustomProperty property = new CustomProperty { Name = name, Value = value };
            document.CustomProperties.Values.Add(property);
            return property;
        }
    }

    /// <summary>The document's custom properties by name; Values.Add puts a property under its name.</summary>
    public class CustomPropertyDictionary : Dictionary<string, CustomProperty>
    {
        public new CustomPropertyValues Values
        {
            get { return new CustomPropertyValues(this); }
        }
    }

    public class CustomPropertyValues
    {
        readonly CustomPropertyDictionary properties;

        internal CustomPropertyValues(CustomPropertyDictionary properties)
        {
            this.properties = properties;
        }

        public void Add(CustomProperty property)
        {
            properties[property.Name] = property;
        }
    }
}
