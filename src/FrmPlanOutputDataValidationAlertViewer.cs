/*
 * Shows the data integrity alerts from one plan output file in a read-only grid and lets the user
 * filter them by alert source and severity. The constructor loads the alert schema named in the
 * processor settings and fills both filter lists from enum names. ShowMe then reads the alert data
 * into that DataSet, binds the grid to the second table's default view and styles its columns. The
 * Query button changes only that view's RowFilter, so filtering never rereads the file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MideVio.Neo.SharedLibrary;
using MideVio.Neo.SharedLibrary.Configuration;
using System.IO;

namespace NeoTestAdminConsole
{
	public class FrmPlanOutputDataValidationAlertViewer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblRequestMsgId;
		private System.Windows.Forms.GroupBox gbCriteria;
		private System.Windows.Forms.CheckBox cbNoFilter;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnQuery;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DataGrid dgDataValidationAlerts;
		private System.Data.DataSet dsDataIntegrityAlerts;
		private System.Windows.Forms.ComboBox cmbAlertSource;
		private System.Windows.Forms.ComboBox cmbSeverity;
		private string outputFilePath;
		private string requestMessageID;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmPlanOutputDataValidationAlertViewer()
		{
			InitializeComponent();

			// The schema path is the location and the file name joined with no separator added, so
			// any separator has to come from the location itself.
			ProcessorSettings settings = ProcessorConfigurationView.GetProcessorSettings();
			string schemaLoc = settings.SchemaUri;
			string schemaFile = settings.Namespaces["DataIntegrityAlerts"].Schema;

			dsDataIntegrityAlerts.ReadXmlSchema(schemaLoc + schemaFile);

			cmbAlertSource.Items.Clear();
			// An empty first entry stands for "any": btnQuery_Click adds no condition for a list
			// left on it.
			cmbAlertSource.Items.Add(string.Empty);
			string[] strValues = Enum.GetNames(typeof(Common.DataIntegrityAlertSourceType));
			for (int i = 0;i < strValues.Length;i++)
				cmbAlertSource.Items.Add(strValues[i]);

			cmbSeverity.Items.Clear();
			cmbSeverity.Items.Add(string.Empty);
			strValues = Enum.GetNames(typeof(Common.AlertSeverityType));
			for (int i = 0;i < strValues.Length;i++)
				cmbSeverity.Items.Add(strValues[i]);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Call this after construction to load and show the form. On failure the form is closed
		/// and disposed, so the instance cannot be shown again.
		/// </summary>
		public void ShowMe(string outputFilePath, string requestMessageID)
		{
			this.outputFilePath = outputFilePath;
			this.requestMessageID = requestMessageID;
			lblRequestMsgId.Text = requestMessageID;

			try
			{
				// This catch reports failures from BindGrid, BuildGridStyle and Show.
				BindGrid(outputFilePath);
				BuildGridStyle();
				this.Show();
			}
			catch(Exception exc)
			{
				MessageBox.Show("Error occured while trying to display Plan Data Integrity Alert Data. Error:" + exc.ToString());
				this.Close();
				this.Dispose();
			}
		}

		private void BindGrid(string outputFilePath)
		{
			try
			{
				DataFileReader reader = new DataFileReader();
				reader.DataSourceName = outputFilePath;
                reader.InitiateDataSource();
                MemoryStream data = reader.GetData("DataIntegrityAlerts");
				// ReadSchema mode also reads any schema inline in the stream, next to the one
				// loaded in the constructor.
				dsDataIntegrityAlerts.ReadXml(data, XmlReadMode.ReadSchema);
				// The grid is read-only. A view that allows new rows makes an empty grid start an edit
				// when it is entered, and that edit fails without a row.
				dsDataIntegrityAlerts.Tables[1].DefaultView.AllowNew = false;
				dgDataValidationAlerts.DataSource = dsDataIntegrityAlerts.Tables[1].DefaultView;
			}
			catch(Exception)
			{
				// ShowMe shows the failure and closes the form, so BuildGridStyle never meets an
				// unbound grid.
				throw;
			}
		}

		private void BuildGridStyle()
		{
			DataGridTableStyle style = new DataGridTableStyle();
			style.MappingName = dsDataIntegrityAlerts.Tables[1].TableName;
			style.AlternatingBackColor = Color.Lavender;				
			dgDataValidationAlerts.TableStyles.Clear();
			dgDataValidationAlerts.TableStyles.Add(style);

			// These lookups by column name work only because adding a mapped style to a bound grid
			// makes the grid create a text-box column style for each table column. BindGrid must
			// therefore run first, and each named column must exist in the table.
			DataGridTextBoxColumn dgtb_column = (DataGridTextBoxColumn) style.GridColumnStyles["MessageCode"];
			dgtb_column.MappingName = "MessageCode";
			dgtb_column.HeaderText = "Message Code";
			dgtb_column.Width = 80;

			dgtb_column = (DataGridTextBoxColumn) style.GridColumnStyles["Message"];
			dgtb_column.MappingName = "Message";
			dgtb_column.HeaderText = "Message";
			dgtb_column.Width = 300;

			dgtb_column = (DataGridTextBoxColumn) style.GridColumnStyles["AlertSourceType"];
			dgtb_column.MappingName = "AlertSourceType";
			dgtb_column.HeaderText = "Source Type";
			dgtb_column.Width = 100;

			dgtb_column = (DataGridTextBoxColumn) style.GridColumnStyles["SourceId"];
			dgtb_column.MappingName = "SourceId";
			dgtb_column.HeaderText = "Source Id";
			dgtb_column.Width = 100;

			dgtb_column = (DataGridTextBoxColumn) style.GridColumnStyles["AlertSeverityType"];
			dgtb_column.MappingName = "AlertSeverityType";
			dgtb_column.HeaderText = "Severity";
			dgtb_column.Width = 120;

			// This sums every column style's width, not just the five set above. With only those
			// five it is 80+300+100+100+120 = 700, so the grid becomes 770 wide.
			int i = 0;
			foreach(DataGridColumnStyle dgtbc in style.GridColumnStyles)
				i += dgtbc.Width;

			dgDataValidationAlerts.Width = i + 70;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lblRequestMsgId = new System.Windows.Forms.Label();
			this.dgDataValidationAlerts = new System.Windows.Forms.DataGrid();
			this.dsDataIntegrityAlerts = new System.Data.DataSet();
			this.gbCriteria = new System.Windows.Forms.GroupBox();
			this.cmbAlertSource = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbSeverity = new System.Windows.Forms.ComboBox();
			this.cbNoFilter = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnQuery = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgDataValidationAlerts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsDataIntegrityAlerts)).BeginInit();
			this.gbCriteria.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Request Message Id";
			// 
			// lblRequestMsgId
			// 
			this.lblRequestMsgId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRequestMsgId.Location = new System.Drawing.Point(144, 8);
			this.lblRequestMsgId.Name = "lblRequestMsgId";
			this.lblRequestMsgId.Size = new System.Drawing.Size(416, 23);
			this.lblRequestMsgId.TabIndex = 10;
			// 
			// dgDataValidationAlerts
			// 
			this.dgDataValidationAlerts.CaptionText = "Data Integrity Alerts";
			this.dgDataValidationAlerts.DataMember = "";
			this.dgDataValidationAlerts.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgDataValidationAlerts.Location = new System.Drawing.Point(8, 160);
			this.dgDataValidationAlerts.Name = "dgDataValidationAlerts";
			this.dgDataValidationAlerts.ReadOnly = true;
			this.dgDataValidationAlerts.Size = new System.Drawing.Size(650, 352);
			this.dgDataValidationAlerts.TabIndex = 9;
			// 
			// dsDataIntegrityAlerts
			// 
			this.dsDataIntegrityAlerts.DataSetName = "NewDataSet";
			this.dsDataIntegrityAlerts.Locale = new System.Globalization.CultureInfo("tr-TR");
			// 
			// gbCriteria
			// 
			this.gbCriteria.Controls.Add(this.cmbAlertSource);
			this.gbCriteria.Controls.Add(this.label5);
			this.gbCriteria.Controls.Add(this.cmbSeverity);
			this.gbCriteria.Controls.Add(this.cbNoFilter);
			this.gbCriteria.Controls.Add(this.label3);
			this.gbCriteria.Controls.Add(this.btnQuery);
			this.gbCriteria.Location = new System.Drawing.Point(8, 40);
			this.gbCriteria.Name = "gbCriteria";
			this.gbCriteria.Size = new System.Drawing.Size(656, 104);
			this.gbCriteria.TabIndex = 11;
			this.gbCriteria.TabStop = false;
			this.gbCriteria.Text = "Query Criteria";
			// 
			// cmbAlertSource
			// 
			this.cmbAlertSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAlertSource.Location = new System.Drawing.Point(104, 24);
			this.cmbAlertSource.Name = "cmbAlertSource";
			this.cmbAlertSource.Size = new System.Drawing.Size(112, 21);
			this.cmbAlertSource.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 16);
			this.label5.TabIndex = 11;
			this.label5.Text = "Alert Source";
			// 
			// cmbSeverity
			// 
			this.cmbSeverity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSeverity.Location = new System.Drawing.Point(296, 24);
			this.cmbSeverity.Name = "cmbSeverity";
			this.cmbSeverity.Size = new System.Drawing.Size(200, 21);
			this.cmbSeverity.TabIndex = 3;
			// 
			// cbNoFilter
			// 
			this.cbNoFilter.Location = new System.Drawing.Point(560, 16);
			this.cbNoFilter.Name = "cbNoFilter";
			this.cbNoFilter.Size = new System.Drawing.Size(80, 24);
			this.cbNoFilter.TabIndex = 7;
			this.cbNoFilter.Text = "No Filter";
			this.cbNoFilter.CheckedChanged += new System.EventHandler(this.cbNoFilter_CheckedChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(216, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 21);
			this.label3.TabIndex = 3;
			this.label3.Text = "Severity";
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(560, 64);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(88, 23);
			this.btnQuery.TabIndex = 6;
			this.btnQuery.Text = "Query";
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// FrmPlanOutputDataValidationAlertViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(688, 533);
			this.Controls.Add(this.gbCriteria);
			this.Controls.Add(this.dgDataValidationAlerts);
			this.Controls.Add(this.lblRequestMsgId);
			this.Controls.Add(this.label1);
			this.MinimizeBox = false;
			this.Name = "FrmPlanOutputDataValidationAlertViewer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Plan Output Viewer: Data Integrity Alerts";
			this.Resize += new System.EventHandler(this.FrmPlanOutputDataValidationAlertViewer_Resize);
			((System.ComponentModel.ISupportInitialize)(this.dgDataValidationAlerts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsDataIntegrityAlerts)).EndInit();
			this.gbCriteria.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Events
		private void FrmPlanOutputDataValidationAlertViewer_Resize(object sender, System.EventArgs e)
		{
			// Keeps the grid's bottom 40 pixels above the form's outer bottom edge. For example, a
			// form 600 high with the grid's top at 160 gives a grid 400 high.
			this.dgDataValidationAlerts.Height = this.Height - this.dgDataValidationAlerts.Top - 40;
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// Unbinding first makes the grid rebuild its rows when the same view is set again with
			// another filter; otherwise a grid left empty by one query stays empty after the next.
			dgDataValidationAlerts.DataSource = null;
			if (cbNoFilter.Checked)
			{
				dsDataIntegrityAlerts.Tables[1].DefaultView.RowFilter = string.Empty;
				dgDataValidationAlerts.DataSource = dsDataIntegrityAlerts.Tables[1].DefaultView;
			}
			else
			{
				// Setting RowFilter on the default view hides rows only in this view; the DataSet
				// keeps every alert.
				DataView dv = dsDataIntegrityAlerts.Tables[1].DefaultView;
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				if (cmbAlertSource.SelectedItem != null &&
					!cmbAlertSource.SelectedItem.ToString().Equals(string.Empty))
				{
					sb.Append("AlertSourceType='");
					sb.Append(cmbAlertSource.SelectedItem.ToString());
					sb.Append("' and ");
				}

				if (cmbSeverity.SelectedItem != null &&
					!cmbSeverity.SelectedItem.ToString().Equals(string.Empty))
				{
					sb.Append("AlertSeverityType='");
					sb.Append(cmbSeverity.SelectedItem.ToString());
					sb.Append("' and ");
				}

				// Removing the last four characters drops the final "and " but keeps the space
				// before it. Source X and severity Y give "AlertSourceType='X' and
				// AlertSeverityType='Y' and ", which is trimmed to "AlertSourceType='X' and
				// AlertSeverityType='Y' ". With neither chosen the filter is empty and every row
				// shows.
				if (sb.ToString().EndsWith(" and "))
					sb.Remove(sb.Length-4, 4);

				dv.RowFilter = sb.ToString();
				dgDataValidationAlerts.DataSource = dv;
				sb = null;
			}
		}

		private void cbNoFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking No Filter greys out both lists. btnQuery_Click then ignores their
			// selections and clears the filter.
			cmbAlertSource.Enabled = cmbSeverity.Enabled = !cbNoFilter.Checked;
		}
		#endregion
	}
}
