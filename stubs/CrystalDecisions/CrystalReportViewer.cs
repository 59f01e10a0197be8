// Stand-in for Crystal Reports (CrystalDecisions.Windows.Forms), a commercial component that is not
// in any registry: the viewer control shows the report it is given as plain text (report name,
// subreports, parameter values and the rows of each table of the report's data set).
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
	/// <summary>
	/// Shows a ReportDocument in a read-only text box.
	/// </summary>
	public class CrystalReportViewer : UserControl
	{
		private TextBox txtReport;
		private int activeViewIndex;
		private bool displayGroupTree = true;
		private ParameterFields parameterFieldInfo;
		private object reportSource;

		public CrystalReportViewer()
		{
			this.txtReport = new TextBox();
			this.txtReport.Multiline = true;
			this.txtReport.ReadOnly = true;
			this.txtReport.WordWrap = false;
			this.txtReport.ScrollBars = ScrollBars.Both;
			this.txtReport.Font = new Font(FontFamily.GenericMonospace, 9);
			this.txtReport.Dock = DockStyle.Fill;
			this.Controls.Add(this.txtReport);
		}

		/// <summary>
		/// Kept as set; this viewer has a single view.
		/// </summary>
		public int ActiveViewIndex
		{
			get { return this.activeViewIndex; }
			set { this.activeViewIndex = value; }
		}

		/// <summary>
		/// Kept as set; this viewer has no group tree.
		/// </summary>
		public bool DisplayGroupTree
		{
			get { return this.displayGroupTree; }
			set { this.displayGroupTree = value; }
		}

		/// <summary>
		/// Parameter values given to the report when shown; they override values of the same name
		/// applied to the report definition.
		/// </summary>
		public ParameterFields ParameterFieldInfo
		{
			get { return this.parameterFieldInfo; }
			set
			{
				this.parameterFieldInfo = value;
				this.ShowReport();
			}
		}

		/// <summary>
		/// The ReportDocument shown, or null for none.
		/// </summary>
		public object ReportSource
		{
			get { return this.reportSource; }
			set
			{
				this.reportSource = value;
				this.ShowReport();
			}
		}

		private void ShowReport()
		{
			ReportDocument report = this.reportSource as ReportDocument;
			if (report == null)
			{
				this.txtReport.Text = "";
				return;
			}

			StringBuilder text = new StringBuilder();
			text.Append("Report: " + report.Name + "\r\n");
			if (report.Subreports.Count > 0)
			{
				text.Append("Subreports:");
				foreach (ReportDocument subreport in report.Subreports)
				{
					text.Append(" " + subreport.Name);
				}
				text.Append("\r\n");
			}

			// Names in the order first given; the viewer's values win over the definition's.
			ArrayList names = new ArrayList();
			Hashtable values = new Hashtable();
			foreach (ParameterFieldDefinition definition in report.DataDefinition.ParameterFields.Fields)
			{
				AddParameter(names, values, definition.Name, definition.CurrentValues);
			}
			if (this.parameterFieldInfo != null)
			{
				foreach (ParameterField field in this.parameterFieldInfo)
				{
					AddParameter(names, values, field.ParameterFieldName, field.CurrentValues);
				}
			}
			foreach (string name in names)
			{
				text.Append("Parameter " + name + " =");
				foreach (ParameterDiscreteValue value in (ParameterValues) values[name])
				{
					text.Append(" " + Convert.ToString(value.Value));
				}
				text.Append("\r\n");
			}

			if (report.DataSource != null)
			{
				foreach (DataTable table in report.DataSource.Tables)
				{
					text.Append("\r\n" + table.TableName + " (" + table.Rows.Count + " rows)\r\n");
					string[] cells = new string[table.Columns.Count];
					for (int i = 0; i < cells.Length; i++)
					{
						cells[i] = table.Columns[i].ColumnName;
					}
					text.Append(String.Join(" | ", cells) + "\r\n");
					foreach (DataRow row in table.Rows)
					{
						for (int i = 0; i < cells.Length; i++)
						{
							cells[i] = Convert.ToString(row[i]);
						}
						text.Append(String.Join(" | ", cells) + "\r\n");
					}
				}
			}

			this.txtReport.Text = text.ToString();
		}

		private static void AddParameter(ArrayList names, Hashtable values, string name, ParameterValues current)
		{
			if (!names.Contains(name))
			{
				names.Add(name);
			}
			values[name] = current;
		}
	}
}
