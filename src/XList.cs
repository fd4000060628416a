/*
 * A Collection<T> that writes and reads itself as XML through XmlSerializer. Every concrete type
 * in T's assembly that can be assigned to T is passed as an extra type, so elements of derived
 * types round-trip. WriteXml copies the items into a List<T> and serializes that list. ReadXml
 * deserializes a List<T> and appends its items to the ones already held. Save and Open wrap these
 * two for a file, in which the serialized list is the root element.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Reflection;

namespace DrawingExportAddin
{
    public class XList<T> : System.Collections.ObjectModel.Collection<T>, System.Xml.Serialization.IXmlSerializable    {
        
        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            List<T> list = new List<T>(this.Items);
            Serialize(list, writer, GetExtraTypesInAssembly(typeof(T)));
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // An empty wrapper has no end tag and no content, so reading stops right after
            // stepping past it and the collection stays unchanged.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();
            if (wasEmpty) return;
            reader.MoveToContent();

            List<T> list = Deserialize<List<T>>(reader, GetExtraTypesInAssembly(typeof(T)));
            // The wrapper's end tag is consumed too, so the enclosing reader goes on after it. A
            // list read by Open has no wrapper and ends the file.
            if (reader.MoveToContent() == XmlNodeType.EndElement) reader.ReadEndElement();

            // Items are appended, not replaced, so reading into a collection that already has
            // items adds to them.
            foreach (T t in list) this.Items.Add(t);
        }

        public void Save(string filePath)
        {
            var settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            var writer = XmlWriter.Create(filePath, settings);
            // The writer is closed in finally, so the file is released even when serialization
            // throws.
            try { this.WriteXml(writer); }
            finally { writer.Close(); }
        }

        public void Open(string filePath)
        {
            var file = new System.IO.FileStream(filePath, System.IO.FileMode.Open);
            var reader = new XmlTextReader(file); // Needed for Unicode characters
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            reader.XmlResolver = null;
            try { this.ReadXml(reader); }
            finally { reader.Close(); file.Close(); }
        }

        public static void Serialize<TValue> (TValue obj, System.Xml.XmlWriter writer, Type[] extraTypes)
        { 
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(TValue), extraTypes);
            serializer.Serialize(writer,obj);
        }

        public static TValue Deserialize <TValue> (System.Xml.XmlReader reader, Type[] extraTypes) 
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(TValue), extraTypes);
            return (TValue) serializer.Deserialize(reader); 
        }

        /// <summary>
        /// Returns every type in BaseType's assembly that is neither abstract nor an interface and
        /// can be assigned to BaseType. This includes BaseType itself when it is concrete. Derived
        /// types defined in other assemblies are not found, so they are not registered with the
        /// serializer.
        /// </summary>
        public static Type[] GetExtraTypesInAssembly(Type BaseType)
        {
            List<Type> types = new List<Type>();
            Type assemblyType;

            Assembly assembly = BaseType.Assembly;
            Type[] arrTypes = assembly.GetTypes();

            // Test each type in the assembly
            for (int i = 0; i < arrTypes.Length; i++)
            {
                assemblyType = arrTypes[i];

                // Check concrete classes with a base class of the specified BaseType 
                if ((assemblyType.IsAbstract == false) && (assemblyType.IsInterface == false) && BaseType.IsAssignableFrom(assemblyType))
                    types.Add(assemblyType); // add it to the list
            }

            return types.ToArray();
        }
        #endregion
    }
}
