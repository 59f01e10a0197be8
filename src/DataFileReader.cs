using System;
using System.IO;
using System.Text;
using System.Xml;

namespace NeoTestAdminConsole
{
	/// <summary>
	/// Reads a NEO data file: one XML document whose root element, NeoDataFile, holds each
	/// section's document element, named by its key (PlanAlerts, PlannedSchedule, Customers, ...).
	/// </summary>
	public class DataFileReader
	{
		private string dataSourceName;
		private XmlDocument dataFile;

		/// <summary>
		/// Path of the data file.
		/// </summary>
		public string DataSourceName
		{
			get { return this.dataSourceName; }
			set { this.dataSourceName = value; }
		}

		/// <summary>
		/// Loads the file named by DataSourceName. Must be called before GetData.
		/// </summary>
		public void InitiateDataSource()
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(this.dataSourceName);
			this.dataFile = doc;
		}

		/// <summary>
		/// Returns the XML of one section, its document element named by the section key, in a
		/// stream at position 0. A section the file lacks throws.
		/// </summary>
		public MemoryStream GetData(string section)
		{
			foreach(XmlNode node in this.dataFile.DocumentElement.ChildNodes)
			{
				if(node.NodeType == XmlNodeType.Element && node.Name == section)
					return new MemoryStream(Encoding.UTF8.GetBytes(node.OuterXml));
			}
			throw new ArgumentException("Data file " + this.dataSourceName + " has no " + section + " section.");
		}
	}
}
