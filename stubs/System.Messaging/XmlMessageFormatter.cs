// Stand-in for Microsoft Message Queuing (System.Messaging), which Mono lacks here: the XML
// formatter, which writes a message body with the XmlSerializer of the body's type and reads it
// back with the serializer of whichever target type accepts it.
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace System.Messaging
{
	public class XmlMessageFormatter
	{
		private Type[] targetTypes;

		public XmlMessageFormatter() : this(new Type[0])
		{
		}

		public XmlMessageFormatter(Type[] targetTypes)
		{
			this.targetTypes = targetTypes;
		}

		internal string Write(object body)
		{
			StringWriter writer = new StringWriter();
			new XmlSerializer(body.GetType()).Serialize(writer, body);
			return writer.ToString();
		}

		internal object Read(string text)
		{
			foreach (Type targetType in this.targetTypes)
			{
				XmlSerializer serializer = new XmlSerializer(targetType);
				XmlTextReader reader = new XmlTextReader(new StringReader(text));
				if (serializer.CanDeserialize(reader))
					return serializer.Deserialize(reader);
			}
			throw new InvalidOperationException("Cannot find a formatter capable of reading this message: none of the formatter's target types matches the body.");
		}
	}
}
