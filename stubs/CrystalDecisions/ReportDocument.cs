// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine), a commercial component that
// is not in any registry: a report is a report file on disk, the subreports opened from it, its data
// set and the parameter values applied to it. The placeholder .rpt files define no layout, so the
// subreports and parameters named by the caller are taken as the report's own.
using System;
using System.Collections;
using System.Data;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// A report loaded from a report file, or a subreport opened from one.
	/// </summary>
	public class ReportDocument
	{
		private string name;
		private ArrayList subreports = new ArrayList();
		private DataSet dataSource;
		private DataDefinition dataDefinition = new DataDefinition();

		/// <summary>
		/// Loads the report file; a missing file fails the load, naming the file.
		/// </summary>
		public void Load(string filename)
		{
			if (!File.Exists(filename))
			{
				throw new FileNotFoundException("Load report failed. The report file " + filename + " does not exist.", filename);
			}
			this.name = Path.GetFileName(filename);
		}

		/// <summary>
		/// Returns the named subreport of this report.
		/// </summary>
		public ReportDocument OpenSubreport(string subreportName)
		{
			foreach (ReportDocument subreport in this.subreports)
			{
				if (subreport.name == subreportName)
				{
					return subreport;
				}
			}
			ReportDocument opened = new ReportDocument();
			opened.name = subreportName;
			this.subreports.Add(opened);
			return opened;
		}

		public void SetDataSource(DataSet dataSet)
		{
			this.dataSource = dataSet;
		}

		/// <summary>
		/// Releases the report's subreports and data set.
		/// </summary>
		public void Close()
		{
			this.subreports.Clear();
			this.dataSource = null;
		}

		public DataDefinition DataDefinition
		{
			get { return this.dataDefinition; }
		}

		internal string Name
		{
			get { return this.name; }
		}

		internal ArrayList Subreports
		{
			get { return this.subreports; }
		}

		internal DataSet DataSource
		{
			get { return this.dataSource; }
		}
	}

	/// <summary>
	/// The report's definitions; here, its parameter fields.
	/// </summary>
	public class DataDefinition
	{
		private ParameterFieldDefinitions parameterFields = new ParameterFieldDefinitions();

		public ParameterFieldDefinitions ParameterFields
		{
			get { return this.parameterFields; }
		}
	}

	/// <summary>
	/// The report's parameter fields, looked up by name, in the order first named.
	/// </summary>
	public class ParameterFieldDefinitions
	{
		private ArrayList fields = new ArrayList();

		public ParameterFieldDefinition this[string fieldName]
		{
			get
			{
				foreach (ParameterFieldDefinition field in this.fields)
				{
					if (field.Name == fieldName)
					{
						return field;
					}
				}
				ParameterFieldDefinition added = new ParameterFieldDefinition(fieldName);
				this.fields.Add(added);
				return added;
			}
		}

		internal ArrayList Fields
		{
			get { return this.fields; }
		}
	}

	/// <summary>
	/// One parameter field of the report, holding the values applied to it.
	/// </summary>
	public class ParameterFieldDefinition
	{
		private string name;
		private ParameterValues currentValues = new ParameterValues();

		internal ParameterFieldDefinition(string name)
		{
			this.name = name;
		}

		public void ApplyCurrentValues(ParameterValues values)
		{
			this.currentValues = values;
		}

		internal string Name
		{
			get { return this.name; }
		}

		internal ParameterValues CurrentValues
		{
			get { return this.currentValues; }
		}
	}
}
