// Stand-in for Crystal Reports (CrystalDecisions.Shared), a commercial component that is not in any
// registry: the parameter field list and values the project hands to a report and its viewer.
using System;
using System.Collections;

namespace CrystalDecisions.Shared
{
	/// <summary>
	/// A single parameter value.
	/// </summary>
	public class ParameterDiscreteValue
	{
		private object value;

		public object Value
		{
			get { return this.value; }
			set { this.value = value; }
		}
	}

	/// <summary>
	/// The values given to one parameter.
	/// </summary>
	public class ParameterValues : CollectionBase
	{
		public void Add(ParameterDiscreteValue value)
		{
			this.List.Add(value);
		}
	}

	/// <summary>
	/// A parameter name with its current values, as handed to the viewer.
	/// </summary>
	public class ParameterField
	{
		private string parameterFieldName;
		private ParameterValues currentValues = new ParameterValues();

		public string ParameterFieldName
		{
			get { return this.parameterFieldName; }
			set { this.parameterFieldName = value; }
		}

		public ParameterValues CurrentValues
		{
			get { return this.currentValues; }
		}
	}

	/// <summary>
	/// The parameter fields handed to the viewer.
	/// </summary>
	public class ParameterFields : CollectionBase
	{
		public void Add(ParameterField field)
		{
			this.List.Add(field);
		}
	}
}
