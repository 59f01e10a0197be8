/*
 * Defines the shape of the processor settings file as public fields that XmlSerializer maps to
 * elements: top-level values, nested company and CPLEX solver groups, and named lists of message
 * queues, namespaces and timer intervals. Each list entry derives from ConfigurationData, so it
 * can be looked up by its Name through the collection's string indexer.
 */
using System;
using System.Collections.Generic;

namespace MideVio.Neo.SharedLibrary.Configuration
{
	public enum OrderFulfillmentRuleType
	{
		Partial,
		Complete
	}

	public enum PriorityType
	{
		DueDate,
		Customer,
		Order
	}

	public enum SolverEmphasis
	{
		Balanced,
		Feasibility,
		Optimality,
		BestBound,
		HiddenFeasibility
	}

	/// <summary>
	/// Settings shared by the NEO processors and this console. The XmlSerializer form of this
	/// class is the settings file that ProcessorConfigurationView reads.
	/// </summary>
	public class ProcessorSettings
	{
		public string AppLanguage;
		public string LogFilePath;
		public DataSourceType DataSource;
		public string VersionInfo;
		public string XmlDataDestinationPath;
		public string XmlDataSourcePath;
		public string SchemaUri;
		public string IdleSetupGroupId;
		public int MaxNumberOfMessagesToKeepInQueue;
		public int QueueCleanupInterval;
		public string OrderIdForMakeToStock;

		/// <summary>
		/// Nested groups and collections start non-null, so when the file leaves an element out,
		/// the caller gets an empty object rather than null.
		/// </summary>
		public CompanyInfoData CompanyInfo = new CompanyInfoData();
		public CplexParameterData CplexParameters = new CplexParameterData();
		/// <summary>
		/// Each collection is written as a wrapper element named after the field, holding one
		/// element per entry named after the entry type.
		/// </summary>
		public ConfigurationDataCollection<MsmqData> MessageQueues = new ConfigurationDataCollection<MsmqData>();
		public ConfigurationDataCollection<NamespaceData> Namespaces = new ConfigurationDataCollection<NamespaceData>();
		public ConfigurationDataCollection<TimerIntervalData> TimerIntervals = new ConfigurationDataCollection<TimerIntervalData>();
	}

	public class CompanyInfoData
	{
		public string CompanyCode;
		public bool IsTraceableOrders;
		public OrderFulfillmentRuleType OrderFulfillmentRule;
		public PriorityType Priority;
	}

	public class CplexParameterData
	{
		public double IntegralityTolerance;
		public int MaxMemoryLimit;
		public SolverEmphasis MipEmphasis;
		public int NumberOfCPUs;
		public string TempFilePath;
		public bool UseTempFileCompression;
	}

	/// <summary>
	/// Base of the named entries kept in the settings collections.
	/// </summary>
	public abstract class ConfigurationData
	{
		public string Name;
	}

	/// <summary>
	/// Entries are found by their Name; a name that is not in the collection gives null.
	/// </summary>
	public class ConfigurationDataCollection<T> : List<T> where T : ConfigurationData
	{
		/// <summary>
		/// Searches the list in order and compares names with string equality, which is
		/// case-sensitive. With duplicate names the first one wins: for entries A, B, A, this["A"]
		/// returns the first A. A name that is absent returns null.
		/// </summary>
		public T this[string name]
		{
			get
			{
				foreach(T data in this)
					if(data.Name == name)
						return data;
				return null;
			}
		}
	}

	public class MsmqData : ConfigurationData
	{
		public string Path;
		public string QueueName;
		public string FriendlyPath;

		/// <summary>
		/// XmlSerializer uses the parameterless constructor when reading, and the other constructor
		/// fills in entries from code.
		/// </summary>
		public MsmqData()
		{
		}

		public MsmqData(string name, string path, string queueName, string friendlyPath)
		{
			this.Name = name;
			this.Path = path;
			this.QueueName = queueName;
			this.FriendlyPath = friendlyPath;
		}
	}

	public class NamespaceData : ConfigurationData
	{
		public string Schema;

		public NamespaceData()
		{
		}

		public NamespaceData(string name, string schema)
		{
			this.Name = name;
			this.Schema = schema;
		}
	}

	public class TimerIntervalData : ConfigurationData
	{
		public double Interval;
		public string ServiceName;

		public TimerIntervalData()
		{
		}

		public TimerIntervalData(string name, double interval, string serviceName)
		{
			this.Name = name;
			this.Interval = interval;
			this.ServiceName = serviceName;
		}
	}
}
