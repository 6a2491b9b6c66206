/*
 * Converts objects to and from XML text with XmlSerializer; server and clients send their
 * CommunMessage bodies in this form.
 */
using System.IO;
using System.Xml.Serialization;

namespace ExamCommon.Handle
{
    public class XmlHandle
    {
        /// <summary>  
        ///  序列化  
        /// </summary>  
        public static string Serialize<T>(T obj)
        {
            using (StringWriter stringWriter = new StringWriter())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(stringWriter, obj);
                // ToString still returns the text after Close, because StringWriter keeps it in a
                // StringBuilder.
                stringWriter.Close();
                return stringWriter.ToString();
            }
        }
        /// <summary>  
        /// 反序列化  
        /// </summary>  
        public static T Deserialize<T>(string strXML) where T : class
        {
            // Any failure, including null or malformed input, gives null, which both message
            // handlers treat as a non-message frame.
            try
            {
                using (StringReader sr = new StringReader(strXML))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    return serializer.Deserialize(sr) as T;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
