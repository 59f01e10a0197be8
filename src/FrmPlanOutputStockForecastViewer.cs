/*
 * Loads stock forecast rows from a plan output file into a DataSet, shows them in a read-only
 * grid, and lets the user filter them or open them in a report. The constructor loads the XML
 * schema first, so the StockForecast table and its column types exist before ShowMe reads any
 * data. ShowMe binds the grid through BindGrid and then formats its columns through
 * BuildGridStyle. The query button sets a RowFilter on the table's default view and rebinds the
 * grid, and the No Filter check box decides whether that filter is cleared or built from the
 * criteria controls.
 */
#region System
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MideVio.Neo.SharedLibrary.Configuration;
using MideVio.Neo.SharedLibrary;
#endregion
namespace NeoTestAdminConsole
{
	#region FrmPlanOutputStockForecastViewer class

	/// <summary>
	/// Summary description for FrmPlanOutputStockForecastViewer.
	/// </summary>
	public class FrmPlanOutputStockForecastViewer : System.Windows.Forms.Form
	{
        /// <summary>
        /// Report file handed to FrmCrystalReportViewer, together with the request message id as
        /// its pRequestMessageID parameter.
        /// </summary>
        private const String REPORT_FILE_NAME = "CRStockForecasts.rpt";

        #region Fields

        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dgStockForecasts;
		private string outputFilePath;
		private System.Windows.Forms.Button btnShowReport;
		private System.Windows.Forms.Label lblRequestMsgId;
		private string requestMessageID;
		private System.Data.DataSet dsStockForecasts;
		private System.Windows.Forms.GroupBox gbCriteria;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtMaterialId;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtQuantityMin;
		private System.Windows.Forms.TextBox txtQuantityMax;
		private System.Windows.Forms.Button btnQuery;
		private System.Windows.Forms.CheckBox cbNoFilter;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker dateTimePickerMin;
		private System.Windows.Forms.DateTimePicker dateTimePickerMax;
		private System.ComponentModel.Container components = null;

		#endregion

		/// <summary>
		/// The date pickers start at today and at 31 December of the current year, replacing the
		/// values set in InitializeComponent.
		/// </summary>
		public FrmPlanOutputStockForecastViewer()
		{
			InitializeComponent();

			this.dsStockForecasts.DataSetName = "StockForecasts";
            ProcessorSettings processorSettings;
            String xsdFile;

            processorSettings = ProcessorConfigurationView.GetProcessorSettings();
            // The schema path is the configured SchemaUri with the schema name of the
            // "StockForecasts" namespace entry appended.
            xsdFile = processorSettings.SchemaUri + processorSettings.Namespaces["StockForecasts"].Schema; 
            this.dsStockForecasts.ReadXmlSchema(xsdFile);

			this.dateTimePickerMin.Value = DateTime.Today;
			this.dateTimePickerMax.Value = new DateTime(DateTime.Today.Year, 12, 31);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Any failure while binding or styling shows the error, then closes and disposes the form,
		/// so the caller must not use it after that.
		/// </summary>
		public void ShowMe(string outputFilePath, string requestMessageID)
		{
			this.outputFilePath = outputFilePath;
			this.requestMessageID = requestMessageID;
			this.lblRequestMsgId.Text = requestMessageID;
			try
			{
				this.BindGrid(outputFilePath);
				// Runs after BindGrid because the column styles it looks up by name are generated
				// when a table style is added to a grid that is already bound to the StockForecast
				// view.
				this.BuildGridStyle();

				this.Show();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error occured while trying to display Stock Forecast Data. Error:" + ex.ToString());
				this.Close();
				this.Dispose();
			}
		}

		private void BindGrid(string outputFilePath)
		{
			DataFileReader dataFileReader = new DataFileReader();
			dataFileReader.DataSourceName = outputFilePath;
			dataFileReader.InitiateDataSource();
			// The stream holds only the "StockForecasts" data from the output file, which ReadXml
			// merges into the table defined by the schema.
			MemoryStream dataStockForecaststAsStream = dataFileReader.GetData("StockForecasts");
            
			this.dsStockForecasts.ReadXml(dataStockForecaststAsStream, XmlReadMode.ReadSchema);

			// The grid is read-only. A view that allows new rows makes an empty grid start an edit
			// when it is entered, and that edit fails without a row.
			this.dsStockForecasts.Tables["StockForecast"].DefaultView.AllowNew = false;
			this.dgStockForecasts.DataSource = this.dsStockForecasts.Tables["StockForecast"].DefaultView;
		}

		/// <summary>
		/// The grid width is the sum of every column style's width plus 50; with only the three
		/// columns set here that is 120 + 120 + 150 + 50 = 440.
		/// </summary>
		private void BuildGridStyle()
		{
			DataGridTableStyle ts1 = new DataGridTableStyle();
			ts1.MappingName = "StockForecast";
			ts1.AlternatingBackColor = Color.Lavender;

			this.dgStockForecasts.TableStyles.Clear();
			this.dgStockForecasts.TableStyles.Add(ts1);


			DataGridTextBoxColumn TextCol;
			// If a named column is absent, the cast yields null and setting HeaderText throws,
			// which ShowMe catches.
			TextCol = (DataGridTextBoxColumn) ts1.GridColumnStyles["MaterialID"];
			TextCol.HeaderText = "MaterialID";		
			TextCol.Width = 120;	


			TextCol = (DataGridTextBoxColumn) ts1.GridColumnStyles["Quantity"];
			TextCol.HeaderText = "Quantity";		
			TextCol.Alignment  = HorizontalAlignment.Right;
			TextCol.Format = "N2";
			TextCol.Width = 120;	


			TextCol = (DataGridTextBoxColumn) ts1.GridColumnStyles["ForecastDate"];
            TextCol.Format = "dd-MM-yyyy HH:mm:ss";		
			TextCol.HeaderText = "Forecast Date";		
			TextCol.Width = 150;	

			int totalWidth = 0;
			foreach(DataGridColumnStyle columnStyle in ts1.GridColumnStyles)
				totalWidth += columnStyle.Width;
			this.dgStockForecasts.Width = totalWidth + 50;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.lblRequestMsgId = new System.Windows.Forms.Label();
            this.dgStockForecasts = new System.Windows.Forms.DataGrid();
            this.dsStockForecasts = new System.Data.DataSet();
            this.btnShowReport = new System.Windows.Forms.Button();
            this.gbCriteria = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePickerMax = new System.Windows.Forms.DateTimePicker();
            this.cbNoFilter = new System.Windows.Forms.CheckBox();
            this.txtQuantityMax = new System.Windows.Forms.TextBox();
            this.txtQuantityMin = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.txtMaterialId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerMin = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.dgStockForecasts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsStockForecasts)).BeginInit();
            this.gbCriteria.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Request Message Id";
            // 
            // lblRequestMsgId
            // 
            this.lblRequestMsgId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRequestMsgId.Location = new System.Drawing.Point(128, 16);
            this.lblRequestMsgId.Name = "lblRequestMsgId";
            this.lblRequestMsgId.Size = new System.Drawing.Size(416, 23);
            this.lblRequestMsgId.TabIndex = 10;
            // 
            // dgStockForecasts
            // 
            this.dgStockForecasts.CaptionText = "Stock Forecasts";
            this.dgStockForecasts.DataMember = "";
            this.dgStockForecasts.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgStockForecasts.Location = new System.Drawing.Point(8, 176);
            this.dgStockForecasts.Name = "dgStockForecasts";
            this.dgStockForecasts.ReadOnly = true;
            this.dgStockForecasts.Size = new System.Drawing.Size(384, 216);
            this.dgStockForecasts.TabIndex = 9;
            // 
            // dsStockForecasts
            // 
            this.dsStockForecasts.DataSetName = "NewDataSet";
            this.dsStockForecasts.Locale = new System.Globalization.CultureInfo("tr-TR");
            // 
            // btnShowReport
            // 
            this.btnShowReport.Location = new System.Drawing.Point(552, 16);
            this.btnShowReport.Name = "btnShowReport";
            this.btnShowReport.Size = new System.Drawing.Size(88, 23);
            this.btnShowReport.TabIndex = 8;
            this.btnShowReport.Text = "Show Report";
            this.btnShowReport.Click += new System.EventHandler(this.btnShowReport_Click);
            // 
            // gbCriteria
            // 
            this.gbCriteria.Controls.Add(this.label4);
            this.gbCriteria.Controls.Add(this.dateTimePickerMax);
            this.gbCriteria.Controls.Add(this.cbNoFilter);
            this.gbCriteria.Controls.Add(this.txtQuantityMax);
            this.gbCriteria.Controls.Add(this.txtQuantityMin);
            this.gbCriteria.Controls.Add(this.label3);
            this.gbCriteria.Controls.Add(this.btnQuery);
            this.gbCriteria.Controls.Add(this.txtMaterialId);
            this.gbCriteria.Controls.Add(this.label2);
            this.gbCriteria.Controls.Add(this.dateTimePickerMin);
            this.gbCriteria.Location = new System.Drawing.Point(8, 56);
            this.gbCriteria.Name = "gbCriteria";
            this.gbCriteria.Size = new System.Drawing.Size(640, 104);
            this.gbCriteria.TabIndex = 10;
            this.gbCriteria.TabStop = false;
            this.gbCriteria.Text = "Query Criteria";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "Date Range";
            // 
            // dateTimePickerMax
            // 
            this.dateTimePickerMax.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerMax.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerMax.Location = new System.Drawing.Point(248, 64);
            this.dateTimePickerMax.Name = "dateTimePickerMax";
            this.dateTimePickerMax.Size = new System.Drawing.Size(128, 20);
            this.dateTimePickerMax.TabIndex = 5;
            this.dateTimePickerMax.Value = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            // 
            // cbNoFilter
            // 
            this.cbNoFilter.Location = new System.Drawing.Point(544, 16);
            this.cbNoFilter.Name = "cbNoFilter";
            this.cbNoFilter.Size = new System.Drawing.Size(80, 24);
            this.cbNoFilter.TabIndex = 7;
            this.cbNoFilter.Text = "No Filter";
            this.cbNoFilter.CheckedChanged += new System.EventHandler(this.cbNoFilter_CheckedChanged);
            // 
            // txtQuantityMax
            // 
            this.txtQuantityMax.Location = new System.Drawing.Point(248, 40);
            this.txtQuantityMax.Name = "txtQuantityMax";
            this.txtQuantityMax.Size = new System.Drawing.Size(128, 20);
            this.txtQuantityMax.TabIndex = 3;
            this.txtQuantityMax.Text = "";
            // 
            // txtQuantityMin
            // 
            this.txtQuantityMin.Location = new System.Drawing.Point(112, 40);
            this.txtQuantityMin.Name = "txtQuantityMin";
            this.txtQuantityMin.Size = new System.Drawing.Size(128, 20);
            this.txtQuantityMin.TabIndex = 2;
            this.txtQuantityMin.Text = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Quantity Range";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(544, 64);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(88, 23);
            this.btnQuery.TabIndex = 6;
            this.btnQuery.Text = "Query";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtMaterialId
            // 
            this.txtMaterialId.Location = new System.Drawing.Point(112, 16);
            this.txtMaterialId.Name = "txtMaterialId";
            this.txtMaterialId.Size = new System.Drawing.Size(128, 20);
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
            this.dateTimePickerMin.Location = new System.Drawing.Point(112, 64);
            this.dateTimePickerMin.Name = "dateTimePickerMin";
            this.dateTimePickerMin.Size = new System.Drawing.Size(128, 20);
            this.dateTimePickerMin.TabIndex = 4;
            this.dateTimePickerMin.Value = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            // 
            // FrmPlanOutputStockForecastViewer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(856, 405);
            this.Controls.Add(this.gbCriteria);
            this.Controls.Add(this.btnShowReport);
            this.Controls.Add(this.dgStockForecasts);
            this.Controls.Add(this.lblRequestMsgId);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "FrmPlanOutputStockForecastViewer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Plan Output Viewer: Stock Forecasts";
            this.Resize += new System.EventHandler(this.FrmPlanOutputStockForecastViewer_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgStockForecasts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsStockForecasts)).EndInit();
            this.gbCriteria.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// The report gets the whole DataSet; any RowFilter applies only to the grid's view, not to
		/// the table rows.
		/// </summary>
		private void btnShowReport_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			new FrmCrystalReportViewer().ShowMe(REPORT_FILE_NAME,
				new string[]{"pRequestMessageID"}, 
				new object[]{this.lblRequestMsgId.Text}, 
				this.dsStockForecasts);
			this.Cursor = Cursors.Default;
		}

		private void FrmPlanOutputStockForecastViewer_Resize(object sender, System.EventArgs e)
		{
			// Keeps the grid stretched down the form, leaving 40 pixels between its bottom and the
			// form's outer height.
			this.dgStockForecasts.Height = this.Height - this.dgStockForecasts.Top - 40;
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			if (cbNoFilter.Checked == true)
			{
				dsStockForecasts.Tables["StockForecast"].DefaultView.RowFilter = string.Empty;
				// Unbinding first makes the grid rebuild its rows when the same view is set again with
				// another filter; otherwise a grid left empty by one query stays empty after the next.
				this.dgStockForecasts.DataSource = null;
				this.dgStockForecasts.DataSource = dsStockForecasts.Tables["StockForecast"].DefaultView;
			}
			else
			{
				// Zero is only a placeholder; a bound is added to the filter only when its text
				// box is not blank.
				double min = 0.0;
				double max = 0.0;

				try 
				{
					if (!txtQuantityMin.Text.Trim().Equals(string.Empty))
					{
						// Parsed with the current culture but written back below with the
						// invariant culture, so the filter always uses a dot as decimal separator,
						// e.g. "Quantity >= 12.5".
						min = double.Parse(txtQuantityMin.Text);  
					}
				}
				catch (Exception)
				{
					MessageBox.Show("Please enter a numeric value in Quantity field.");
					return;
				}

				try 
				{
					if (!txtQuantityMax.Text.Trim().Equals(string.Empty))
					{
						max = double.Parse(txtQuantityMax.Text); 
					}
				}
				catch (Exception)
				{
					MessageBox.Show("Please enter a numeric value in Quantity field.");
					return;
				}

				DataView dvStockForecasts = dsStockForecasts.Tables["StockForecast"].DefaultView;

				StringBuilder criteriaBuilder = new StringBuilder();

				// Doubling single quotes keeps the literal intact in DataView expression syntax,
				// so O'Neil becomes 'O''Neil'.
				if (!txtMaterialId.Text.Trim().Equals(string.Empty))
					criteriaBuilder.Append("MaterialID='" + txtMaterialId.Text.Trim().Replace("'", "''") + "' and ");

				if (!txtQuantityMin.Text.Trim().Equals(string.Empty))
				{
					criteriaBuilder.Append("Quantity >= ");
					criteriaBuilder.Append(min.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
					criteriaBuilder.Append(" and ");
				}

				if (!txtQuantityMax.Text.Trim().Equals(string.Empty))
				{
					criteriaBuilder.Append("Quantity <=");
					criteriaBuilder.Append(max.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
					criteriaBuilder.Append(" and ");
				}

				// Dates go in as invariant #MM/dd/yyyy# literals, the form RowFilter expressions
				// read regardless of the dataset's tr-TR locale.
				criteriaBuilder.Append(
					string.Format("ForecastDate >= #{0}# and ", dateTimePickerMin.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)));

				// The upper bound is midnight after the chosen day, so forecasts at any time on
				// that day still pass: a maximum of 31/12/2024 gives ForecastDate < #01/01/2025#.
				criteriaBuilder.Append(
					string.Format("ForecastDate < #{0}#", dateTimePickerMax.Value.AddDays(1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)));

				if (criteriaBuilder.ToString().EndsWith(" and "))
					criteriaBuilder.Remove(criteriaBuilder.Length - 4, 4);

				// A full filter looks like MaterialID='M1' and Quantity >= 10 and Quantity <=20
				// and ForecastDate >= #01/01/2024# and ForecastDate < #01/01/2025#.
				dvStockForecasts.RowFilter = criteriaBuilder.ToString();
				this.dgStockForecasts.DataSource = null;
				this.dgStockForecasts.DataSource = dvStockForecasts;
				criteriaBuilder = null;
			}
		}

		/// <summary>
		/// Only the criteria inputs are toggled; the Query button stays enabled so a query can
		/// still clear the filter.
		/// </summary>
		private void cbNoFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			this.txtMaterialId.Enabled = 
				this.txtQuantityMax.Enabled = 
				this.txtQuantityMin.Enabled = 
				this.dateTimePickerMin.Enabled = 
				this.dateTimePickerMax.Enabled = !cbNoFilter.Checked;
		}
    }

	#endregion
}
