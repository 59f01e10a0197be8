using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using MideVio.Neo.SharedLibrary;
using MideVio.Neo.SharedLibrary.Configuration;

namespace NeoTestAdminConsole
{
	/// <summary>
	/// Types and settings lookups shared by the console's forms.
	/// </summary>
	public class Common
	{
		/// <summary>
		/// The log processor has no timer interval entry, so its service name is kept here.
		/// </summary>
		private const string LOG_PROCESSOR_SERVICE_NAME = "NeoLogProcessor";

		#region Enumerations

		public enum MessageType
		{
			Request,
			Process,
			ProcessJournal,
			Response,
			Information,
			Abort
		}

		public enum QueueStatus
		{
			Normal,
			NotCreated,
			NotAccessible,
			Unknown
		}

		public enum ServiceStatus
		{
			Running,
			NotStarted,
			NotCreated,
			Unknown
		}

		public enum ProcessorType
		{
			PlanningRequestProcessor,
			InformationRequestProcessor,
			AbortRequestProcessor,
			LogProcessor
		}

		public enum AlertSourceType
		{
			Material,
			Capacity,
			Order,
			Supplier
		}

		public enum ViolatedConstraintType
		{
			MaterialShortage,
			CapacityOverload,
			DueDateViolation,
			SupplierLeadTime,
			MinimumStock
		}

		public enum DataIntegrityAlertSourceType
		{
			Customer,
			Demand,
			Material,
			Operation,
			Resource,
			Route,
			Shift,
			Supplier,
			Workstation
		}

		public enum AlertSeverityType
		{
			Error,
			Warning,
			Information
		}

		#endregion

		#region Log Item

		/// <summary>
		/// One entry of a NEO processor log file.
		/// </summary>
		public class LogItem
		{
			public string LogDateTime;
			public string Message;
			public string Category;
			public string Priority;
			public string Severity;
			public string Machine;
			public string AppDomain;
			public string ProcessName;

			public LogItem(string logDateTime)
			{
				this.LogDateTime = logDateTime;
			}
		}

		#endregion

		#region List View Comparers

		/// <summary>
		/// Compares two list items by the text of one column, in the given order.
		/// </summary>
		public class ListViewItemStringComparer : IComparer
		{
			protected int column;
			protected SortOrder sortOrder;

			public ListViewItemStringComparer(int column, SortOrder sortOrder)
			{
				this.column = column;
				this.sortOrder = sortOrder;
			}

			public int Compare(object x, object y)
			{
				int result = CompareTexts(((ListViewItem)x).SubItems[column].Text, ((ListViewItem)y).SubItems[column].Text);
				return sortOrder == SortOrder.Descending ? -result : result;
			}

			protected virtual int CompareTexts(string x, string y)
			{
				return string.Compare(x, y);
			}
		}

		/// <summary>
		/// Compares dates written in the current culture (arrival times, log timestamps) or as
		/// "dd.MM.yyyy HH:mm" (file lists). Text that is not a date sorts before any date.
		/// </summary>
		public class ListViewItemDateComparer : ListViewItemStringComparer
		{
			public ListViewItemDateComparer(int column, SortOrder sortOrder) : base(column, sortOrder)
			{
			}

			protected override int CompareTexts(string x, string y)
			{
				return ToDate(x).CompareTo(ToDate(y));
			}

			private static DateTime ToDate(string text)
			{
				DateTime date;
				if(DateTime.TryParseExact(text, "dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
					|| DateTime.TryParse(text, out date))
					return date;
				return DateTime.MinValue;
			}
		}

		/// <summary>
		/// Compares whole numbers written with the current culture's group separators.
		/// </summary>
		public class ListViewItemIntComparer : ListViewItemStringComparer
		{
			public ListViewItemIntComparer(int column, SortOrder sortOrder) : base(column, sortOrder)
			{
			}

			protected override int CompareTexts(string x, string y)
			{
				return long.Parse(x, NumberStyles.AllowThousands).CompareTo(long.Parse(y, NumberStyles.AllowThousands));
			}
		}

		#endregion

		#region Settings

		/// <summary>
		/// Returns the path of the queue kept under the key, or null when there is no such queue.
		/// </summary>
		public static string GetConfigQueuePath(string queueKey)
		{
			MsmqData queueData = ProcessorConfigurationView.GetProcessorSettings().MessageQueues[queueKey];
			return queueData == null ? null : queueData.Path;
		}

		public static string GetVersion()
		{
			return ProcessorConfigurationView.GetProcessorSettings().VersionInfo;
		}

		/// <summary>
		/// Returns null when no log file path is configured.
		/// </summary>
		public static string GetLogPath()
		{
			string logPath = ProcessorConfigurationView.GetProcessorSettings().LogFilePath;
			return (logPath == null || logPath.Trim().Equals(string.Empty)) ? null : logPath;
		}

		/// <summary>
		/// Each processor writes its log to "&lt;processor type&gt;.log" in the log file path.
		/// </summary>
		public static string GetLogFileName(ProcessorType processorType)
		{
			return Path.Combine(ProcessorConfigurationView.GetProcessorSettings().LogFilePath, processorType.ToString() + ".log");
		}

		public static string GetServiceName(ProcessorType processorType, ProcessorSettings settings)
		{
			switch(processorType)
			{
				case ProcessorType.PlanningRequestProcessor:
					return settings.TimerIntervals["RequestProcessorTimerInterval"].ServiceName;
				case ProcessorType.InformationRequestProcessor:
					return settings.TimerIntervals["InfoProcessorTimerInterval"].ServiceName;
				case ProcessorType.AbortRequestProcessor:
					return settings.TimerIntervals["AbortProcessorTimerInterval"].ServiceName;
				default:
					return LOG_PROCESSOR_SERVICE_NAME;
			}
		}

		/// <summary>
		/// The folder the program runs from, ending with a separator.
		/// </summary>
		public static string GetAppSetupRootDirectory()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}

		public static void SaveConfigurationData(ProcessorSettings settings)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ProcessorSettings));
			using(StreamWriter writer = new StreamWriter(ProcessorConfigurationView.SettingsFileName))
			{
				serializer.Serialize(writer, settings);
			}
		}

		#endregion
	}
}
