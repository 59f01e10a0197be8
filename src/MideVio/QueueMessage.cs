/*
 * Defines the XML shapes of the request, abort and response messages as plain classes for
 * XmlSerializer. All three share header parts: version, the referenced message ID and the
 * requesting owner. A request adds planning parameters, and a response adds status, description
 * and file names. Small wrapper types carry their data as XML attributes or as text.
 */
using System;
using System.Xml.Serialization;

namespace MideVio.Neo.QueueMessage
{
	/// <summary>
	/// Messages exchanged with the NEO processors through the message queues, in the form
	/// the XmlMessageFormatter writes and reads.
	/// </summary>
	public class NeoRequestMessage
	{
		public string Version;
		public RefMessageType RefMessage;
		public RequestOwnerType RequestOwner;
		public DataFileType DataFile;
		public ParameterType PlanningParameters;
	}

	public class NeoAbortInfoMessage
	{
		public string Version;
		public RefMessageType RefMessage;
		public RequestOwnerType RequestOwner;
	}

	public class NeoResponseMessage
	{
		public string Version;
		public RefMessageType RefMessage;
		public RequestOwnerType RequestOwner;
		public MessageInfoType MessageInfo;
		public ResponseTypes ResponseStatus;
		public DecsType Description;
		public DataFileType DataFile;
		public LogFileType LogFile;
	}

	public class RefMessageType
	{
		[XmlAttribute()]
		public string ID;
	}

	public class RequestOwnerType
	{
		[XmlAttribute()]
		public string name;
		[XmlAttribute()]
		public string locationNo;
		[XmlAttribute()]
		public string locationName;
	}

	public class DataFileType
	{
		[XmlAttribute()]
		public string name;
	}

	public class LogFileType
	{
		[XmlAttribute()]
		public string name;
	}

	public class DecsType
	{
		/// <summary>
		/// Serialized as the text content of the element, not as a child element.
		/// </summary>
		[XmlText()]
		public string text;
	}

	public class MessageInfoType
	{
		[XmlAttribute()]
		public MessageType type;
		/// <summary>
		/// XmlSerializer writes the type attribute only when typeSpecified is true, and sets it to
		/// true when reading finds the attribute. Left false, the enum's default first value is not
		/// written.
		/// </summary>
		[XmlIgnore()]
		public bool typeSpecified;
	}

	public class ResponseTypes
	{
		[XmlAttribute()]
		public ResponseType value;
		/// <summary>
		/// Follows the same convention as typeSpecified: value is left out of the XML unless
		/// valueSpecified is set.
		/// </summary>
		[XmlIgnore()]
		public bool valueSpecified;
	}

	public class ParameterType
	{
		/// <summary>
		/// The start time travels as a raw string, so its format is not checked here.
		/// </summary>
		public string StartTime;
		public RunTimeType RunTime;
		public bool FixProdOrder;
		public bool CustOrderTrace;
		public bool UseCurrentState;
		public ObjectiveInfoType ObjectiveFunction;
		public DetailedScheduleDurationType DetailedScheduleDuration;
	}

	public class RunTimeType
	{
		/// <summary>
		/// Kept as a string attribute and not parsed when the message is deserialized.
		/// </summary>
		[XmlAttribute()]
		public string maxValue;
		[XmlAttribute()]
		public completionType completion;
		[XmlIgnore()]
		public bool completionSpecified;
	}

	public class ObjectiveInfoType
	{
		[XmlAttribute()]
		public ObjectFuncType type;
		[XmlIgnore()]
		public bool typeSpecified;
	}

	public class DetailedScheduleDurationType
	{
		[XmlAttribute()]
		public string value;
	}

	public enum completionType
	{
		Stop,
		Continue
	}

	public enum ObjectFuncType
	{
		Constraint,
		Order,
		Production,
		Setup
	}

	public enum MessageType
	{
		Request,
		Abort,
		Information
	}

	public enum ResponseType
	{
		ACCEPT,
		REJECT,
		RECEIVED,
		NOTPROCESSED,
		PROCESSED,
		PRINTED,
		CONTINUING,
		INFORM,
		INPROCESS,
		BACKUPED
	}
}
