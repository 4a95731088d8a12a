using System.IO;
using System.Xml.Serialization;

namespace TeamCalendar
{
    /// <summary>
    /// Saves and loads an object as an xml file. Exceptions reach the callers, which catch them.
    /// </summary>
    static class ObjectXMLSerializer<T>
    {
        public static void Save(T serializableObject, string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StreamWriter writer = new StreamWriter(path))
            {
                serializer.Serialize(writer, serializableObject);
            }
        }

        public static T Load(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StreamReader reader = new StreamReader(path))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
