// Stand-in for Microsoft Message Queuing (System.Messaging), which Mono lacks here: Mono's own
// cannot send without a RabbitMQ server and cannot list or read messages. Each queue is a folder
// under the store root (the NEO_QUEUE_STORE environment variable, or NeoTestAdminConsole/Queues in
// the local application data folder) holding one file per message and a Journal folder, so what
// one run sends the next run lists.
using System;
using System.IO;
using System.Threading;

namespace System.Messaging
{
	/// <summary>
	/// A queue named by any path form the console uses, case-insensitively: ".\Private$\Name",
	/// ".\Name" or "FormatName:DIRECT=OS:machine\Private$\Name", followed by ";JOURNAL" or
	/// "\Journal$" for the queue's journal. Every machine name means this machine.
	/// </summary>
	public class MessageQueue
	{
		private string path;
		private XmlMessageFormatter formatter = new XmlMessageFormatter();
		private MessagePropertyFilter messageReadPropertyFilter = new MessagePropertyFilter();

		public MessageQueue(string path)
		{
			this.path = path;
		}

		/// <summary>
		/// Reads the bodies of the messages this queue returns.
		/// </summary>
		public XmlMessageFormatter Formatter
		{
			get { return this.formatter; }
			set { this.formatter = value; }
		}

		public MessagePropertyFilter MessageReadPropertyFilter
		{
			get { return this.messageReadPropertyFilter; }
		}

		public bool CanRead
		{
			get { return Exists(this.path); }
		}

		public bool CanWrite
		{
			get { return Exists(this.path); }
		}

		/// <summary>
		/// While on, messages received from the queue are kept in its journal. Stored in the queue's folder.
		/// </summary>
		public bool UseJournalQueue
		{
			get
			{
				bool journal;
				string file = Path.Combine(QueueFolder(out journal), "UseJournalQueue.txt");
				return File.Exists(file) && bool.Parse(File.ReadAllText(file).Trim());
			}
			set
			{
				bool journal;
				File.WriteAllText(Path.Combine(QueueFolder(out journal), "UseJournalQueue.txt"), value.ToString());
			}
		}

		public static bool Exists(string path)
		{
			bool journal;
			return Directory.Exists(Resolve(path, out journal));
		}

		public static void Create(string path)
		{
			bool journal;
			string folder = Resolve(path, out journal);
			if (Directory.Exists(folder))
				throw new MessageQueueException(MessageQueueErrorCode.QueueExists, "The queue " + path + " already exists.");
			Directory.CreateDirectory(Path.Combine(folder, "Journal"));
		}

		/// <summary>
		/// Deletes the queue with its messages and journal.
		/// </summary>
		public static void Delete(string path)
		{
			bool journal;
			string folder = Resolve(path, out journal);
			if (!Directory.Exists(folder))
				throw new MessageQueueException(MessageQueueErrorCode.QueueNotFound, "The queue " + path + " does not exist.");
			Directory.Delete(folder, true);
		}

		public void Send(object obj)
		{
			Send(obj, null);
		}

		/// <summary>
		/// Sends a Message, or any other object as the body of a new one. The message gets a new Id
		/// and arrival time, also when it was read from another queue.
		/// </summary>
		public void Send(object obj, string label)
		{
			Message message = obj as Message;
			if (message == null)
				message = new Message(obj);
			if (label != null)
				message.Label = label;
			string folder = MessageFolder();
			long number;
			string id = NextMessageId(out number);
			message.Store(Path.Combine(folder, number.ToString("D10") + ".xml"), id, DateTime.Now);
		}

		/// <summary>
		/// The queue's (or journal's) messages in arrival order, left in place.
		/// </summary>
		public Message[] GetAllMessages()
		{
			string[] files = Directory.GetFiles(MessageFolder(), "*.xml");
			Array.Sort(files, StringComparer.Ordinal);
			Message[] messages = new Message[files.Length];
			for (int i = 0; i < files.Length; i++)
				messages[i] = Message.Load(files[i], this.formatter, this.messageReadPropertyFilter);
			return messages;
		}

		public Message PeekById(string id, TimeSpan timeout)
		{
			return Message.Load(FindMessage(MessageFolder(), id, timeout), this.formatter, this.messageReadPropertyFilter);
		}

		/// <summary>
		/// Removes the message from the queue, into the journal when UseJournalQueue is on.
		/// </summary>
		public Message ReceiveById(string id, TimeSpan timeout)
		{
			bool journal;
			string folder = QueueFolder(out journal);
			string file = FindMessage(journal ? Path.Combine(folder, "Journal") : folder, id, timeout);
			Message message = Message.Load(file, this.formatter, this.messageReadPropertyFilter);
			if (!journal && UseJournalQueue)
				File.Move(file, Path.Combine(folder, "Journal", Path.GetFileName(file)));
			else
				File.Delete(file);
			return message;
		}

		public void SetPermissions(string user, MessageQueueAccessRights rights, AccessControlEntryType entryType)
		{
			bool journal;
			File.AppendAllText(Path.Combine(QueueFolder(out journal), "Permissions.txt"), user + "\t" + entryType + "\t" + rights + Environment.NewLine);
		}

		/// <summary>
		/// Nothing to release: the queue holds no open files between calls.
		/// </summary>
		public void Close()
		{
		}

		/// <summary>
		/// Looks for the message file with the given id until the timeout has passed (once for TimeSpan.Zero).
		/// </summary>
		private string FindMessage(string folder, string id, TimeSpan timeout)
		{
			DateTime giveUp = DateTime.Now + timeout;
			while (true)
			{
				foreach (string file in Directory.GetFiles(folder, "*.xml"))
				{
					if (string.Compare(Message.Load(file, this.formatter, this.messageReadPropertyFilter).Id, id, StringComparison.OrdinalIgnoreCase) == 0)
						return file;
				}
				if (DateTime.Now >= giveUp)
					throw new MessageQueueException(MessageQueueErrorCode.IOTimeout, "Timeout for the requested operation has expired: no message " + id + " in " + this.path + ".");
				Thread.Sleep(100);
			}
		}

		private string MessageFolder()
		{
			bool journal;
			string folder = QueueFolder(out journal);
			return journal ? Path.Combine(folder, "Journal") : folder;
		}

		private string QueueFolder(out bool journal)
		{
			string folder = Resolve(this.path, out journal);
			if (!Directory.Exists(folder))
				throw new MessageQueueException(MessageQueueErrorCode.QueueNotFound, "The queue " + this.path + " does not exist.");
			return folder;
		}

		/// <summary>
		/// The folder of the queue a path names, and whether the path names its journal.
		/// </summary>
		private static string Resolve(string path, out bool journal)
		{
			string name = path;
			if (name.StartsWith("FormatName:DIRECT=OS:", StringComparison.OrdinalIgnoreCase))
				name = name.Substring("FormatName:DIRECT=OS:".Length);
			journal = true;
			if (name.EndsWith(";JOURNAL", StringComparison.OrdinalIgnoreCase))
				name = name.Substring(0, name.Length - ";JOURNAL".Length);
			else if (name.EndsWith("\\Journal$", StringComparison.OrdinalIgnoreCase))
				name = name.Substring(0, name.Length - "\\Journal$".Length);
			else
				journal = false;

			string[] parts = name.Split('\\');
			string kind = null;
			if (parts.Length == 2)
				kind = "Public";
			else if (parts.Length == 3 && string.Compare(parts[1], "Private$", StringComparison.OrdinalIgnoreCase) == 0)
				kind = "Private$";
			if (kind == null || parts[parts.Length - 1].Length == 0)
				throw new MessageQueueException(MessageQueueErrorCode.IllegalQueuePathName, "Invalid queue path name: " + path);
			return Path.Combine(StoreRoot(), kind, parts[parts.Length - 1].ToLowerInvariant());
		}

		private static string StoreRoot()
		{
			string root = Environment.GetEnvironmentVariable("NEO_QUEUE_STORE");
			if (root == null || root.Length == 0)
				root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "NeoTestAdminConsole", "Queues");
			return root;
		}

		/// <summary>
		/// The next message id, "guid\number": the guid is made once per store, like a queue
		/// manager's, and the number grows with each message sent to any queue of the store.
		/// </summary>
		private static string NextMessageId(out long number)
		{
			string file = Path.Combine(StoreRoot(), "QueueManager.txt");
			string guid = Guid.NewGuid().ToString();
			number = 1;
			if (File.Exists(file))
			{
				string[] lines = File.ReadAllLines(file);
				guid = lines[0];
				number = long.Parse(lines[1]) + 1;
			}
			File.WriteAllLines(file, new string[] { guid, number.ToString() });
			return guid + "\\" + number;
		}
	}
}
