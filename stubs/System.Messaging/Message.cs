// Stand-in for Microsoft Message Queuing (System.Messaging), which Mono lacks here: a message,
// stored by MessageQueue.Send as one XML file (id, label, correlation id, arrival time and the
// body as written by its formatter) in the queue's folder.
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace System.Messaging
{
	public class Message
	{
		private object body;
		/// <summary>The stored body of a message read from a queue, read through the formatter on first use.</summary>
		private string bodyText;
		private XmlMessageFormatter formatter;
		private string id = "";
		private string label = "";
		private string correlationId = "";
		private DateTime arrivedTime;
		private bool arrivedTimeRead = false;
		private bool correlationIdRead = true;

		public Message() : this(null)
		{
		}

		public Message(object body) : this(body, new XmlMessageFormatter())
		{
		}

		public Message(object body, XmlMessageFormatter formatter)
		{
			this.body = body;
			this.formatter = formatter;
		}

		/// <summary>
		/// "guid\number", given by the queue when the message is sent.
		/// </summary>
		public string Id
		{
			get { return this.id; }
		}

		public object Body
		{
			get
			{
				if (this.body == null && this.bodyText != null && this.bodyText.Length > 0)
					this.body = this.formatter.Read(this.bodyText);
				return this.body;
			}
		}

		public string Label
		{
			get { return this.label; }
			set { this.label = value; }
		}

		/// <summary>
		/// Empty until set. As in MSMQ, only a message id ("guid\number") is accepted.
		/// </summary>
		public string CorrelationId
		{
			get
			{
				if (!this.correlationIdRead)
					throw new InvalidOperationException("CorrelationId was not read: the queue's MessageReadPropertyFilter leaves it out.");
				return this.correlationId;
			}
			set
			{
				int slash = value.LastIndexOf('\\');
				Guid guid;
				long number;
				if (slash < 0 || !Guid.TryParse(value.Substring(0, slash), out guid) || !long.TryParse(value.Substring(slash + 1), out number))
					throw new InvalidOperationException("'" + value + "' is not a message id (guid\\number), so it cannot be a correlation id.");
				this.correlationId = value;
				this.correlationIdRead = true;
			}
		}

		/// <summary>
		/// Readable only on a message read from a queue whose MessageReadPropertyFilter includes it.
		/// </summary>
		public DateTime ArrivedTime
		{
			get
			{
				if (!this.arrivedTimeRead)
					throw new InvalidOperationException("ArrivedTime can be read only on a message read from a queue whose MessageReadPropertyFilter includes it.");
				return this.arrivedTime;
			}
		}

		/// <summary>
		/// Writes the message to file under the given id. A message read from a queue keeps the body
		/// it was stored with; any other has its body written by its formatter.
		/// </summary>
		internal void Store(string file, string id, DateTime arrivedTime)
		{
			string text = this.bodyText;
			if (text == null)
				text = (this.body == null) ? "" : this.formatter.Write(this.body);
			XmlTextWriter writer = new XmlTextWriter(file, Encoding.UTF8);
			writer.WriteStartElement("Message");
			writer.WriteElementString("Id", id);
			writer.WriteElementString("Label", this.label);
			writer.WriteElementString("CorrelationId", this.correlationId);
			writer.WriteElementString("ArrivedTime", arrivedTime.Ticks.ToString());
			writer.WriteElementString("Body", text);
			writer.WriteEndElement();
			writer.Close();
			this.id = id;
		}

		/// <summary>
		/// Reads a stored message. Its body is read later, through the given formatter.
		/// </summary>
		internal static Message Load(string file, XmlMessageFormatter formatter, MessagePropertyFilter filter)
		{
			XmlDocument document = new XmlDocument();
			document.Load(file);
			XmlElement root = document.DocumentElement;
			Message message = new Message(null, formatter);
			message.bodyText = root["Body"].InnerText;
			message.id = root["Id"].InnerText;
			message.label = root["Label"].InnerText;
			message.correlationId = root["CorrelationId"].InnerText;
			message.correlationIdRead = filter.CorrelationId;
			message.arrivedTime = new DateTime(long.Parse(root["ArrivedTime"].InnerText));
			message.arrivedTimeRead = filter.ArrivedTime;
			return message;
		}
	}
}
