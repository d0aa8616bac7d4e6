/*
 * Converts an object to XML with XmlSerializer and stores the bytes as Base64 text, then reverses
 * the process; Deserialize must be given the same Type that Serialize used.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Security;

namespace VALRELIO.Studio.Common.Utils
{
    public class XmlSerializerUtils
    {
        public static string Serialize(object value, Type type)
        {
            if (value == null)
            {
                return null;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(type);
                serializer.Serialize(stream, value);
                byte[] buffer = stream.ToArray();
                return Convert.ToBase64String(buffer);
            }
        }

        public static object Deserialize(string value, Type type) 
        {
            // Null or empty input gives null, matching Serialize returning null for a null value;
            // text that is not valid Base64 makes FromBase64String throw FormatException.
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            byte[] buffer = Convert.FromBase64String(value);
            using (MemoryStream stream = new MemoryStream(buffer))
            {
                XmlSerializer serializer = new XmlSerializer(type);
                return serializer.Deserialize(stream);
            }
        }
    }
}
