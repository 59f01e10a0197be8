// Stand-in for Microsoft Message Queuing (System.Messaging), which Mono lacks here: the small
// types that go with MessageQueue and Message (read filter, exception, error codes, access rights).
using System;

namespace System.Messaging
{
	/// <summary>
	/// Chooses which message properties a queue reads. As with MSMQ's defaults, the correlation id
	/// is read and the arrival time is not; reading a property that was left out throws.
	/// </summary>
	public class MessagePropertyFilter
	{
		private bool arrivedTime = false;
		private bool correlationId = true;

		public bool ArrivedTime
		{
			get { return this.arrivedTime; }
			set { this.arrivedTime = value; }
		}

		public bool CorrelationId
		{
			get { return this.correlationId; }
			set { this.correlationId = value; }
		}
	}

	/// <summary>
	/// The errors a queue operation reports.
	/// </summary>
	public enum MessageQueueErrorCode
	{
		IOTimeout,
		QueueNotFound,
		QueueExists,
		IllegalQueuePathName
	}

	public class MessageQueueException : Exception
	{
		private MessageQueueErrorCode messageQueueErrorCode;

		internal MessageQueueException(MessageQueueErrorCode messageQueueErrorCode, string message) : base(message)
		{
			this.messageQueueErrorCode = messageQueueErrorCode;
		}

		public MessageQueueErrorCode MessageQueueErrorCode
		{
			get { return this.messageQueueErrorCode; }
		}
	}

	/// <summary>
	/// Queue rights, with MSMQ's values so that combinations read the same.
	/// </summary>
	[Flags]
	public enum MessageQueueAccessRights
	{
		ReceiveMessage = 3,
		WriteMessage = 4,
		DeleteJournalMessage = 8,
		FullControl = 983103
	}

	public enum AccessControlEntryType
	{
		Allow
	}
}
