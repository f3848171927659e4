using System.IO;
using System.Xml.Serialization;

namespace QuanoVio.Interface.Serialize
{
    /// <summary>
    /// Reads the XML files that devices and the program write (header.xml and the like).
    /// </summary>
    public class LvXmlSerializer
    {
        public static T Deserialize<T>(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
