// Stand-in for Windows Management Instrumentation (System.Management), which Mono lacks here.
// Answers the two classes the console asks for from this machine: Win32_Processor (the machine as
// one processor socket, NumberOfCores its processor count) and Win32_OperatingSystem
// (TotalVisibleMemorySize in kilobytes, from /proc/meminfo).
using System;
using System.Collections;
using System.IO;

namespace System.Management
{
	/// <summary>
	/// Builds one instance, keyed by property name, for Win32_Processor or Win32_OperatingSystem
	/// and returns it in a collection; any other class name throws ArgumentException.
	/// </summary>
	public class ManagementClass : IDisposable
	{
		private string className;

		public ManagementClass(string path)
		{
			this.className = path;
		}

		public ManagementObjectCollection GetInstances()
		{
			ArrayList instances = new ArrayList();
			if(className == "Win32_Processor")
			{
				ManagementObject processor = new ManagementObject();
				// Unlike WMI's per-socket core count, Environment.ProcessorCount counts every
				// logical processor of the machine.
				processor.Properties.Add("NumberOfCores", (uint)Environment.ProcessorCount);
				instances.Add(processor);
			}
			else if(className == "Win32_OperatingSystem")
			{
				ManagementObject os = new ManagementObject();
				os.Properties.Add("TotalVisibleMemorySize", GetTotalMemoryKilobytes());
				instances.Add(os);
			}
			else
				throw new ArgumentException("Not found: " + className);
			return new ManagementObjectCollection(instances);
		}

		public void Dispose()
		{
		}

		private static ulong GetTotalMemoryKilobytes()
		{
			foreach(string line in File.ReadAllLines("/proc/meminfo"))
			{
				// MemTotal:       24576000 kB
				if(line.StartsWith("MemTotal:"))
					return ulong.Parse(line.Substring(9).Trim().Split(' ')[0]);
			}
			return 0;
		}
	}

	public class ManagementObjectCollection : IEnumerable, IDisposable
	{
		private ArrayList instances;

		internal ManagementObjectCollection(ArrayList instances)
		{
			this.instances = instances;
		}

		public int Count
		{
			get { return instances.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return instances.GetEnumerator();
		}

		public void Dispose()
		{
		}
	}

	public class ManagementObject
	{
		private PropertyDataCollection properties = new PropertyDataCollection();

		public PropertyDataCollection Properties
		{
			get { return properties; }
		}
	}

	public class PropertyDataCollection
	{
		private Hashtable values = new Hashtable();

		internal void Add(string name, object value)
		{
			values[name] = new PropertyData(value);
		}

		public PropertyData this[string propertyName]
		{
			get { return (PropertyData)values[propertyName]; }
		}
	}

	public class PropertyData
	{
		private object value;

		internal PropertyData(object value)
		{
			this.value = value;
		}

		public object Value
		{
			get { return value; }
		}
	}
}
