/*
 * Lets the dictionary pass through XmlSerializer as well as binary serialization. WriteXml writes
 * only the item elements and leaves the enclosing element to the calling serializer, while ReadXml
 * consumes that enclosing element from its start tag to its end tag, so the two methods must stay
 * mirror images. Each key and value goes through an XmlSerializer of its own type, so both types
 * must themselves be XML-serializable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace FTManager_Bll.Util
{
    /// <summary>
    /// A Dictionary that travels inside the adjust and log files: in binary form as a Dictionary,
    /// and in XML as a list of item elements, each with its key and value.
    /// </summary>
    [Serializable]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public SerializableDictionary() { }

        public SerializableDictionary(int capacity) : base(capacity) { }

        public SerializableDictionary(IDictionary<TKey, TValue> items) : base(items) { }

        /// <summary>
        /// Dictionary is ISerializable, so binary deserialization of this subclass has to come
        /// through this constructor to get its entries back.
        /// </summary>
        protected SerializableDictionary(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public XmlSchema GetSchema() => null;

        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
            // Read this before Read moves off the start tag: a self-closing wrapper has no end
            // tag, so the method stops right after consuming it.
            bool empty = reader.IsEmptyElement;
            reader.Read();
            if (empty) return;
            reader.MoveToContent();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
                // The indexer rather than Add, so a repeated key keeps its last value instead of
                // throwing.
                this[key] = value;
                reader.MoveToContent();
            }
            // Consumes the wrapper's end tag, which leaves the reader on whatever follows for the
            // calling serializer.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
            foreach (KeyValuePair<TKey, TValue> pair in this)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, pair.Key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                valueSerializer.Serialize(writer, pair.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
