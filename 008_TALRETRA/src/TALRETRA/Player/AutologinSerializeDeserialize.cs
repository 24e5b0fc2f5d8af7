using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace TALRETRA.Player
{
	public class AutologinSerializeDeserialize
	{
		/// <summary>
		///     Serialize an object to its XML representation.
		/// </summary>
		/// <param name="obj">The object to serialize.</param>
		public string SerializeObject(object obj)
		{
			new XmlSerializer(obj.GetType());
			XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
			StringWriter stringWriter = new StringWriter(new StringBuilder());
			xmlSerializer.Serialize(stringWriter, obj);
			return stringWriter.ToString();
		}

		/// <summary>
		///     Deserialize XML representation of AutologinControl object and return this object.
		/// </summary>
		/// <param name="XmlOfAnObject">The XML to deserialize.</param>
		public object DeserializeObject(string XmlOfAnObject)
		{
			StringReader stringReader = new StringReader(XmlOfAnObject);
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(AutologinControl));
			XmlTextReader xmlTextReader = new XmlTextReader(stringReader);
			xmlTextReader.DtdProcessing = DtdProcessing.Ignore;
			xmlTextReader.XmlResolver = null;
			object result;
			try
			{
				object obj = xmlSerializer.Deserialize(xmlTextReader);
				result = obj;
			}
			finally
			{
				xmlTextReader.Close();
				stringReader.Close();
			}
			return result;
		}
	}
}
