/*
 * Loads plan alert rows from a plan output data file into a DataSet, shows them in a read-only
 * DataGrid, and lets the user filter them or open a report on the same data. The constructor reads
 * the DataSet schema and fills the filter lists. ShowMe must be called next: it binds the grid
 * through BindGrid and then styles it with BuildGridStyle. btnQuery_Click then rebuilds the
 * RowFilter of the PlanAlert table's default view from the criteria controls. dsPlanAlerts is the
 * state that the grid, the filter and the report all share.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Text;
namespace NeoTestAdminConsole
{
	/// <summary>
	/// Summary description for FrmPlanOutputAlertViewer.
	/// </summary>
	public class FrmPlanOutputAlertViewer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Report file name handed to the report viewer form together with dsPlanAlerts and the
		/// request id.
		/// </summary>
		const string REPORT_FILE_NAME = "CRPlanAlerts.rpt";
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dgPlanAlerts;
		private System.Windows.Forms.Button btnShowReport;
		private System.Windows.Forms.Label lblRequestMsgId;
		private System.Windows.Forms.GroupBox gbCriteria;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker dateTimePickerMax;
		private System.Windows.Forms.CheckBox cbNoFilter;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnQuery;
		private System.Windows.Forms.TextBox txtMaterialId;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dateTimePickerMin;
		private System.Windows.Forms.ComboBox cmbConstraintType;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmbAlertType;
		/// <summary>
		/// Gets its schema in the constructor and its rows in BindGrid; the grid, the query filter
		/// and the report all read from this one DataSet.
		/// </summary>
		private System.Data.DataSet dsPlanAlerts; 

		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public FrmPlanOutputAlertViewer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The schema path is SchemaUri joined directly to the PlanAlerts schema file name with
			// no separator added, so SchemaUri must end with its own separator.
			MideVio.Neo.SharedLibrary.Configuration.ProcessorSettings settings = MideVio.Neo.SharedLibrary.ProcessorConfigurationView.GetProcessorSettings();
			string xsdUri = settings.SchemaUri;
			string schemaName = settings.Namespaces["PlanAlerts"].Schema;
			dsPlanAlerts.ReadXmlSchema(xsdUri + schemaName);
			// These values replace the designer's fixed dates, so the default range runs from
			// today to the last day of the current year.
			dateTimePickerMin.Value = DateTime.Today;
			dateTimePickerMax.Value = new DateTime(DateTime.Today.Year, 12, 31);
            this.cmbAlertType.Items.Clear();
            // The empty first entry means no filter on this field, because btnQuery_Click skips an
            // empty selection. The enum names themselves become filter values, so they must match
            // the strings stored in the AlertType and ConstraintType columns.
            this.cmbAlertType.Items.Add( string.Empty );
            string [] names;
            names = Enum.GetNames( typeof( NeoTestAdminConsole.Common.AlertSourceType ) );
            for ( int i = 0; i < names.Length; i++ )
                this.cmbAlertType.Items.Add( names[i] );
            this.cmbConstraintType.Items.Clear();
            this.cmbConstraintType.Items.Add( string.Empty );
            names = Enum.GetNames( typeof( NeoTestAdminConsole.Common.ViolatedConstraintType ) );
            for ( int i = 0; i < names.Length; i++ )
                this.cmbConstraintType.Items.Add( names[i] );

		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Entry point after construction: it stores the path and message id, loads and styles the
		/// grid, then shows the form without blocking. On any failure it reports the full exception
		/// text, then closes and disposes the form, so no exception reaches the caller.
		/// </summary>
		public void ShowMe(string outputFilePath, string requestMessageID)
		{
			#region Show out put content
			objMessageID = requestMessageID;
			objOutputFilePath = outputFilePath;
			lblRequestMsgId.Text = requestMessageID;
			try
			{
				BindGrid(objOutputFilePath);
				this.BuildGridStyle();
				this.Show();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error occured while trying to display Plan Alert Data. Error:" + ex.ToString());
				this.Close();
				this.Dispose();
			}

			#endregion
		}
		private string objOutputFilePath;
		private string objMessageID;

		/// <summary>
		/// The reader opens the output file and returns its PlanAlerts section as a stream, which
		/// ReadXml loads into dsPlanAlerts. The grid is then bound to the default view of the
		/// DataSet's second table, index 1.
		/// </summary>
		private void BindGrid(string outputFilePath)
		{						
			try
			{
				DataFileReader dataReader = new DataFileReader();
				
				dataReader.DataSourceName = outputFilePath;
				dataReader.InitiateDataSource();
				MemoryStream ms = dataReader.GetData("PlanAlerts");
				dsPlanAlerts.ReadXml(ms, XmlReadMode.ReadSchema);

                // The grid is read-only. A view that allows new rows makes an empty grid start an edit
                // when it is entered, and that edit fails without a row.
                dsPlanAlerts.Tables[1].DefaultView.AllowNew = false;
                dgPlanAlerts.DataSource = dsPlanAlerts.Tables[1].DefaultView;
            }
			catch(Exception) 
			{
				
                // ShowMe shows the failure and closes the form, so BuildGridStyle never meets an
                // unbound grid.
                throw;
			}
		}


		/// <summary>
		/// The table style is added while the grid is already bound, so the grid has column styles
		/// that can be looked up by column name. A column missing from the data gives null and a
		/// NullReferenceException, which ShowMe reports.
		/// </summary>
		private void BuildGridStyle()
		{
            #region Build Grid Style

            DataGridTableStyle gridStyle;
            DataGridTextBoxColumn txtColumnStyle;
            int totalDataGridWidth = 0;

            gridStyle = new DataGridTableStyle();
            gridStyle.MappingName = dsPlanAlerts.Tables[1].TableName;
            gridStyle.AlternatingBackColor = System.Drawing.Color.Lavender;
            dgPlanAlerts.TableStyles.Clear();
            dgPlanAlerts.TableStyles.Add(gridStyle);
            
            txtColumnStyle = (DataGridTextBoxColumn)gridStyle.GridColumnStyles["AlertType"];
            txtColumnStyle.MappingName = "AlertType";
            txtColumnStyle.HeaderText = "Alert Type";
            txtColumnStyle.Width = 80;

            txtColumnStyle = (DataGridTextBoxColumn)gridStyle.GridColumnStyles["ConstraintType"];
            txtColumnStyle.MappingName = "ConstraintType";
            txtColumnStyle.HeaderText = "Constraint Type";
            txtColumnStyle.Width = 170;


            txtColumnStyle = (DataGridTextBoxColumn)gridStyle.GridColumnStyles["SourceId"];
            txtColumnStyle.MappingName = "SourceId";
            txtColumnStyle.HeaderText = "Source Id";
            txtColumnStyle.Width = 100;

            txtColumnStyle = (DataGridTextBoxColumn)gridStyle.GridColumnStyles["MaterialId"];
            txtColumnStyle.MappingName = "MaterialId";
            txtColumnStyle.HeaderText = "Material Id";
            txtColumnStyle.Width = 100;

        
            txtColumnStyle = (DataGridTextBoxColumn)gridStyle.GridColumnStyles["ViolationTime"];
            // Day-first format, matching the date pickers.
            txtColumnStyle.Format = "dd-MM-yyyy HH:mm:ss";
            txtColumnStyle.MappingName = "ViolationTime";
            txtColumnStyle.HeaderText = "ViolationTime";
            txtColumnStyle.Width = 120;

            txtColumnStyle = (DataGridTextBoxColumn)gridStyle.GridColumnStyles["Quantity"];
            txtColumnStyle.MappingName = "Quantity";
            txtColumnStyle.HeaderText = "Quantity";
            txtColumnStyle.Alignment = HorizontalAlignment.Right;
            txtColumnStyle.Format = "N2";
            txtColumnStyle.Width = 100;

            txtColumnStyle = (DataGridTextBoxColumn)gridStyle.GridColumnStyles["Description"];
            txtColumnStyle.MappingName = "Description";
            txtColumnStyle.HeaderText = "Description";
            txtColumnStyle.Width = 300;

            // Every column style is summed, not just the seven set above. With only those seven,
            // the widths add to 80+170+100+100+120+100+300 = 970, so the grid becomes 1040 wide.
            foreach (DataGridColumnStyle dgc in gridStyle.GridColumnStyles)
            {
                totalDataGridWidth += dgc.Width;
            }

            this.dgPlanAlerts.Width = totalDataGridWidth + 70;

            #endregion
        }

        
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.lblRequestMsgId = new System.Windows.Forms.Label();
            this.dgPlanAlerts = new System.Windows.Forms.DataGrid();
            this.dsPlanAlerts = new System.Data.DataSet();
            this.btnShowReport = new System.Windows.Forms.Button();
            this.gbCriteria = new System.Windows.Forms.GroupBox();
            this.cmbAlertType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbConstraintType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePickerMax = new System.Windows.Forms.DateTimePicker();
            this.cbNoFilter = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.txtMaterialId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerMin = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.dgPlanAlerts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPlanAlerts)).BeginInit();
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
            this.lblRequestMsgId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRequestMsgId.Location = new System.Drawing.Point(144, 8);
            this.lblRequestMsgId.Name = "lblRequestMsgId";
            this.lblRequestMsgId.Size = new System.Drawing.Size(416, 23);
            this.lblRequestMsgId.TabIndex = 10;
            // 
            // dgPlanAlerts
            // 
            this.dgPlanAlerts.CaptionText = "Plan Alerts";
            this.dgPlanAlerts.DataMember = "";
            this.dgPlanAlerts.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgPlanAlerts.Location = new System.Drawing.Point(8, 160);
            this.dgPlanAlerts.Name = "dgPlanAlerts";
            this.dgPlanAlerts.ReadOnly = true;
            this.dgPlanAlerts.Size = new System.Drawing.Size(650, 352);
            this.dgPlanAlerts.TabIndex = 9;
            // 
            // dsPlanAlerts
            // 
            this.dsPlanAlerts.DataSetName = "NewDataSet";
            this.dsPlanAlerts.Locale = new System.Globalization.CultureInfo("tr-TR");
            // 
            // btnShowReport
            // 
            this.btnShowReport.Location = new System.Drawing.Point(568, 8);
            this.btnShowReport.Name = "btnShowReport";
            this.btnShowReport.Size = new System.Drawing.Size(88, 23);
            this.btnShowReport.TabIndex = 8;
            this.btnShowReport.Text = "Show Report";
            this.btnShowReport.Click += new System.EventHandler(this.btnShowReport_Click);
            // 
            // gbCriteria
            // 
            this.gbCriteria.Controls.Add(this.cmbAlertType);
            this.gbCriteria.Controls.Add(this.label5);
            this.gbCriteria.Controls.Add(this.cmbConstraintType);
            this.gbCriteria.Controls.Add(this.label4);
            this.gbCriteria.Controls.Add(this.dateTimePickerMax);
            this.gbCriteria.Controls.Add(this.cbNoFilter);
            this.gbCriteria.Controls.Add(this.label3);
            this.gbCriteria.Controls.Add(this.btnQuery);
            this.gbCriteria.Controls.Add(this.txtMaterialId);
            this.gbCriteria.Controls.Add(this.label2);
            this.gbCriteria.Controls.Add(this.dateTimePickerMin);
            this.gbCriteria.Location = new System.Drawing.Point(8, 40);
            this.gbCriteria.Name = "gbCriteria";
            this.gbCriteria.Size = new System.Drawing.Size(656, 104);
            this.gbCriteria.TabIndex = 11;
            this.gbCriteria.TabStop = false;
            this.gbCriteria.Text = "Query Criteria";
            // 
            // cmbAlertType
            // 
            this.cmbAlertType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlertType.Location = new System.Drawing.Point(120, 40);
            this.cmbAlertType.Name = "cmbAlertType";
            this.cmbAlertType.Size = new System.Drawing.Size(96, 21);
            this.cmbAlertType.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 16);
            this.label5.TabIndex = 11;
            this.label5.Text = "Alert Type";
            // 
            // cmbConstraintType
            // 
            this.cmbConstraintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConstraintType.Location = new System.Drawing.Point(296, 40);
            this.cmbConstraintType.Name = "cmbConstraintType";
            this.cmbConstraintType.Size = new System.Drawing.Size(200, 21);
            this.cmbConstraintType.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "Violation Date Range";
            // 
            // dateTimePickerMax
            // 
            this.dateTimePickerMax.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerMax.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerMax.Location = new System.Drawing.Point(296, 64);
            this.dateTimePickerMax.Name = "dateTimePickerMax";
            this.dateTimePickerMax.Size = new System.Drawing.Size(96, 20);
            this.dateTimePickerMax.TabIndex = 5;
            this.dateTimePickerMax.Value = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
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
            this.label3.Location = new System.Drawing.Point(216, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 21);
            this.label3.TabIndex = 3;
            this.label3.Text = "Constraint Type";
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
            // txtMaterialId
            // 
            this.txtMaterialId.Location = new System.Drawing.Point(120, 16);
            this.txtMaterialId.Name = "txtMaterialId";
            this.txtMaterialId.Size = new System.Drawing.Size(96, 20);
            this.txtMaterialId.TabIndex = 1;
            this.txtMaterialId.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Material Id";
            // 
            // dateTimePickerMin
            // 
            this.dateTimePickerMin.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerMin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerMin.Location = new System.Drawing.Point(120, 64);
            this.dateTimePickerMin.Name = "dateTimePickerMin";
            this.dateTimePickerMin.Size = new System.Drawing.Size(96, 20);
            this.dateTimePickerMin.TabIndex = 4;
            this.dateTimePickerMin.Value = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            // 
            // FrmPlanOutputAlertViewer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(688, 533);
            this.Controls.Add(this.gbCriteria);
            this.Controls.Add(this.btnShowReport);
            this.Controls.Add(this.dgPlanAlerts);
            this.Controls.Add(this.lblRequestMsgId);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "FrmPlanOutputAlertViewer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Plan Output Viewer: Plan Alerts";
            this.Resize += new System.EventHandler(this.FrmPlanOutputAlertViewer_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgPlanAlerts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPlanAlerts)).EndInit();
            this.gbCriteria.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// The report receives the whole DataSet and takes the request id from the label as
		/// parameter pRequestMessageID.
		/// </summary>
		private void btnShowReport_Click(object sender, System.EventArgs e)
		{
            FrmCrystalReportViewer crViewer = new FrmCrystalReportViewer();
			string[] reportParamNames = new string[]{ "pRequestMessageID" };

            string[] paramValue = new string[] { lblRequestMsgId.Text };
            crViewer.ShowMe(REPORT_FILE_NAME, reportParamNames, paramValue, dsPlanAlerts);		
		}

		private void FrmPlanOutputAlertViewer_Resize(object sender, System.EventArgs e)
		{
			// Keeps the grid's bottom 40 pixels above the form's outer bottom edge; for a form
			// height of 560 and a grid Top of 160, the grid height is 360.
			this.dgPlanAlerts.Height = this.Height - this.dgPlanAlerts.Top - 40;
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// Unbinding first makes the grid rebuild its rows when the same view is set again with
			// another filter; otherwise a grid left empty by one query stays empty after the next.
			this.dgPlanAlerts.DataSource = null;
			// Clearing RowFilter shows every row, whatever filter an earlier query left on the
			// shared default view.
			if ( this.cbNoFilter.Checked )
			{
				this.dsPlanAlerts.Tables[ "PlanAlert" ].DefaultView.RowFilter = string.Empty;
				this.dgPlanAlerts.DataSource = this.dsPlanAlerts.Tables[ "PlanAlert" ].DefaultView;
			}
			else
			{
				// This is the table's shared default view, so the filter stays on it until the
				// next query.
				DataView tmpView = dsPlanAlerts.Tables[ "PlanAlert" ].DefaultView;
				StringBuilder tmpFilterString = new StringBuilder();
				
                // Apostrophes are doubled so a material id such as O'Brien stays one string
                // literal inside the filter expression.
                if ( !this.txtMaterialId.Text.Trim().Equals( string.Empty ) )
					tmpFilterString.Append( "MaterialID='" + this.txtMaterialId.Text.Trim().Replace( "'", "''" ) + "' and " );
                // Each optional condition ends with " and " because the date conditions are always
                // appended after it.
                if (this.cmbAlertType.SelectedItem != null && !this.cmbAlertType.SelectedItem.ToString().Equals(string.Empty))
                {
                    tmpFilterString.Append("AlertType='");
                    tmpFilterString.Append(this.cmbAlertType.SelectedItem.ToString());
                    tmpFilterString.Append("' and ");
                }
                if (this.cmbConstraintType.SelectedItem != null && !this.cmbConstraintType.SelectedItem.ToString().Equals(string.Empty))
                {
                    tmpFilterString.Append("ConstraintType='");
                    tmpFilterString.Append(this.cmbConstraintType.SelectedItem.ToString());
                    tmpFilterString.Append("' and ");
                }
                // Date literals in a RowFilter are read as month/day/year whatever the culture, so
                // this format differs from the day-first pickers and grid on purpose. The invariant
                // culture keeps "/" from becoming the culture's date separator.
                tmpFilterString.Append(string.Format("ViolationTime >= #{0}# and ", this.dateTimePickerMin.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)));
                // Adding one day and using < makes the upper date inclusive for any time on that
                // day; a maximum of 31/12 becomes "< #01/01/...#" of the next year. A complete
                // filter reads, for example, MaterialID='M1' and ViolationTime >= #03/05/...# and
                // ViolationTime < #...#.
                tmpFilterString.Append(string.Format("ViolationTime < #{0}#", this.dateTimePickerMax.Value.AddDays(1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)));
						
				if ( tmpFilterString.ToString().EndsWith( " and " ) )
					tmpFilterString.Remove( tmpFilterString.Length - 4, 4 );
								
				tmpView.RowFilter = tmpFilterString.ToString();
				this.dgPlanAlerts.DataSource = tmpView;

				tmpFilterString = null;
			}		
		}

		private void cbNoFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			// Turning No Filter on disables every criteria input, while the Query button stays
			// enabled to apply the unfiltered view.
			this.txtMaterialId.Enabled = this.cmbAlertType.Enabled = this.cmbConstraintType.Enabled = this.dateTimePickerMin.Enabled = this.dateTimePickerMax.Enabled = !this.cbNoFilter.Checked;
		}
	}
}
