/*
 * Loads the shipment data of a plan output file into a DataSet, shows its Shipment table in a
 * read-only grid, and lets the user filter the rows or open a report on the same data. The
 * constructor loads the XML schema from processor settings before anything else. ShowMe then calls
 * BindGrid to fill the table and BuildGridStyle to format the columns, in that order, because the
 * column styles are looked up by name on the grid once it is bound. Filtering and the report both
 * work on the single dsShipments instance; the filter is set on the Shipment table's DefaultView
 * in place.
 */
namespace NeoTestAdminConsole
{
	using System;
	using System.Configuration;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Text;
	using System.Data;
	using System.IO;

	public class FrmPlanOutputShipmentViewer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Report file name handed to the report viewer from btnShowReport_Click.
		/// </summary>
		private const string REPORT_FILE_NAME = "CRShipments.rpt";

		private System.Data.DataSet dsShipments;
		private string outputFilePath;
		private string requestMessageID;
		private System.Windows.Forms.Button btnShowReport;
		private System.Windows.Forms.Label lblRequestMessageID;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dgShipments;
		private System.Windows.Forms.GroupBox gbCriteria;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker dateTimePickerMax;
		private System.Windows.Forms.CheckBox cbNoFilter;
		private System.Windows.Forms.TextBox txtCustomerId;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnQuery;
		private System.Windows.Forms.TextBox txtMaterialId;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dateTimePickerMin;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtCustomerOrderId;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmPlanOutputShipmentViewer()
		{
			InitializeComponent();

			MideVio.Neo.SharedLibrary.Configuration.ProcessorSettings processorSettings = MideVio.Neo.SharedLibrary.ProcessorConfigurationView.GetProcessorSettings();
			string sSchemaUri = processorSettings.SchemaUri;
			string sSchemaUriFile = processorSettings.Namespaces["DemandShipments"].Schema;

			// The schema path is SchemaUri and the DemandShipments schema file joined by plain
			// concatenation, so SchemaUri must already end with its own separator.
			dsShipments.ReadXmlSchema(sSchemaUri+sSchemaUriFile);

			// These replace the fixed designer dates, so the default range runs from today to 31
			// December of the current year.
			dateTimePickerMin.Value = System.DateTime.Today;
			dateTimePickerMax.Value = new DateTime(DateTime.Today.Year, 12, 31);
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
		/// If binding or styling throws, the form shows the error, then closes and disposes itself,
		/// so the caller must not use it after a failed call.
		/// </summary>
		public void ShowMe(string outputFilePath, string requestMessageID) 
		{

			this.outputFilePath = outputFilePath;
			this.requestMessageID = requestMessageID;

			lblRequestMessageID.Text = requestMessageID;
		
			try 
			{
				BindGrid(outputFilePath);
				BuildGridStyle();

				this.Show();
			} 
			catch (Exception ex)
			{
				MessageBox.Show("Error occured while trying to display Shipment Data. Error:"+ex.ToString());
				this.Close();
				this.Dispose();
			}
		}

		private void BindGrid(string outputFilePath)
		{
			DataFileReader dataFileReader = new DataFileReader();
			dataFileReader.DataSourceName = outputFilePath;
			dataFileReader.InitiateDataSource();
			MemoryStream shipmentStream = null;

			try 
			{
				shipmentStream = dataFileReader.GetData("DemandShipments");
				// ReadSchema mode reads any schema inside the stream on top of the one loaded in
				// the constructor, then adds the rows to the Shipment table.
				dsShipments.ReadXml(shipmentStream, XmlReadMode.ReadSchema);
				// The grid is read-only. A view that allows new rows makes an empty grid start an edit
				// when it is entered, and that edit fails without a row.
				dsShipments.Tables["Shipment"].DefaultView.AllowNew = false;
				dgShipments.DataSource = dsShipments.Tables["Shipment"].DefaultView;
				
			}
			finally 
			{
				// Runs even when reading fails, so the stream is closed before the exception
				// reaches ShowMe.
				if (shipmentStream != null) shipmentStream.Close();

				shipmentStream = null;
			}
		}

		private void BuildGridStyle() 
		{
			DataGridTableStyle ts1 = new DataGridTableStyle();  
			ts1.MappingName = dsShipments.Tables["Shipment"].TableName;
			ts1.AlternatingBackColor = Color.Lavender;    

			dgShipments.TableStyles.Clear();   
			dgShipments.TableStyles.Add(ts1);

			// A column name missing from the Shipment table gives null here, and setting its
			// properties then throws; ShowMe catches that.
			DataGridTextBoxColumn materialId = (DataGridTextBoxColumn)ts1.GridColumnStyles["MaterialId"];
			materialId.HeaderText = "Material Id";
			materialId.Width = 100;


			DataGridTextBoxColumn quantity = (DataGridTextBoxColumn)ts1.GridColumnStyles["Quantity"];
			quantity.HeaderText = "Quantity    ";
			quantity.Alignment = HorizontalAlignment.Right;
			quantity.Format = "N2";
			quantity.Width = 100;

			DataGridTextBoxColumn date = (DataGridTextBoxColumn)ts1.GridColumnStyles["ShipmentDate"];
			date.HeaderText = "Shipment Date";
			date.Format = "dd-MM-yyyy HH:mm:ss";
			date.Width = 120;

			DataGridTextBoxColumn customerId = (DataGridTextBoxColumn)ts1.GridColumnStyles["CustomerId"];
			customerId.HeaderText = "Customer Id";
			customerId.Width = 100;

			DataGridTextBoxColumn customerOrderId = (DataGridTextBoxColumn)ts1.GridColumnStyles["CustomerOrderId"];
			customerOrderId.HeaderText = "Customer Order Id";
			customerOrderId.Width = 150;

			// The five styled columns add up to 100+100+120+100+150 = 570; any other columns keep
			// their default width. The grid is then sized to the total plus 40.
			int totalWidth = 0;
			foreach (DataGridColumnStyle col in ts1.GridColumnStyles)
				totalWidth += col.Width;
			dgShipments.Width = totalWidth + 40;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnShowReport = new System.Windows.Forms.Button();
			this.dgShipments = new System.Windows.Forms.DataGrid();
			this.lblRequestMessageID = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dsShipments = new System.Data.DataSet();
			this.gbCriteria = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.dateTimePickerMax = new System.Windows.Forms.DateTimePicker();
			this.cbNoFilter = new System.Windows.Forms.CheckBox();
			this.txtCustomerOrderId = new System.Windows.Forms.TextBox();
			this.txtCustomerId = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnQuery = new System.Windows.Forms.Button();
			this.txtMaterialId = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.dateTimePickerMin = new System.Windows.Forms.DateTimePicker();
			((System.ComponentModel.ISupportInitialize)(this.dgShipments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsShipments)).BeginInit();
			this.gbCriteria.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnShowReport
			// 
			this.btnShowReport.Location = new System.Drawing.Point(584, 8);
			this.btnShowReport.Name = "btnShowReport";
			this.btnShowReport.Size = new System.Drawing.Size(88, 23);
			this.btnShowReport.TabIndex = 8;
			this.btnShowReport.Text = "Show Report";
			this.btnShowReport.Click += new System.EventHandler(this.btnShowReport_Click);
			// 
			// dgShipments
			// 
			this.dgShipments.CaptionText = "Demand Shipments";
			this.dgShipments.DataMember = "";
			this.dgShipments.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgShipments.Location = new System.Drawing.Point(8, 128);
			this.dgShipments.Name = "dgShipments";
			this.dgShipments.ReadOnly = true;
			this.dgShipments.Size = new System.Drawing.Size(808, 336);
			this.dgShipments.TabIndex = 9;
			// 
			// lblRequestMessageID
			// 
			this.lblRequestMessageID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRequestMessageID.Location = new System.Drawing.Point(128, 8);
			this.lblRequestMessageID.Name = "lblRequestMessageID";
			this.lblRequestMessageID.Size = new System.Drawing.Size(432, 23);
			this.lblRequestMessageID.TabIndex = 10;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(114, 23);
			this.label1.TabIndex = 7;
			this.label1.Text = "Request Message ID:";
			// 
			// dsShipments
			// 
			this.dsShipments.DataSetName = "NewDataSet";
			this.dsShipments.Locale = new System.Globalization.CultureInfo("tr-TR");
			// 
			// gbCriteria
			// 
			this.gbCriteria.Controls.Add(this.label5);
			this.gbCriteria.Controls.Add(this.label4);
			this.gbCriteria.Controls.Add(this.dateTimePickerMax);
			this.gbCriteria.Controls.Add(this.cbNoFilter);
			this.gbCriteria.Controls.Add(this.txtCustomerOrderId);
			this.gbCriteria.Controls.Add(this.txtCustomerId);
			this.gbCriteria.Controls.Add(this.label3);
			this.gbCriteria.Controls.Add(this.btnQuery);
			this.gbCriteria.Controls.Add(this.txtMaterialId);
			this.gbCriteria.Controls.Add(this.label2);
			this.gbCriteria.Controls.Add(this.dateTimePickerMin);
			this.gbCriteria.Location = new System.Drawing.Point(8, 32);
			this.gbCriteria.Name = "gbCriteria";
			this.gbCriteria.Size = new System.Drawing.Size(672, 88);
			this.gbCriteria.TabIndex = 11;
			this.gbCriteria.TabStop = false;
			this.gbCriteria.Text = "Query Criteria";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(232, 40);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 16);
			this.label5.TabIndex = 10;
			this.label5.Text = "Order Id";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 16);
			this.label4.TabIndex = 9;
			this.label4.Text = "Date Range";
			// 
			// dateTimePickerMax
			// 
			this.dateTimePickerMax.CustomFormat = "dd/MM/yyyy";
			this.dateTimePickerMax.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerMax.Location = new System.Drawing.Point(288, 64);
			this.dateTimePickerMax.Name = "dateTimePickerMax";
			this.dateTimePickerMax.Size = new System.Drawing.Size(128, 20);
			this.dateTimePickerMax.TabIndex = 5;
			this.dateTimePickerMax.Value = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
			// 
			// cbNoFilter
			// 
			this.cbNoFilter.Location = new System.Drawing.Point(584, 16);
			this.cbNoFilter.Name = "cbNoFilter";
			this.cbNoFilter.Size = new System.Drawing.Size(80, 24);
			this.cbNoFilter.TabIndex = 7;
			this.cbNoFilter.Text = "No Filter";
			this.cbNoFilter.CheckedChanged += new System.EventHandler(this.cbNoFilter_CheckedChanged);
			// 
			// txtCustomerOrderId
			// 
			this.txtCustomerOrderId.Location = new System.Drawing.Point(288, 40);
			this.txtCustomerOrderId.Name = "txtCustomerOrderId";
			this.txtCustomerOrderId.Size = new System.Drawing.Size(128, 20);
			this.txtCustomerOrderId.TabIndex = 3;
			this.txtCustomerOrderId.Text = "";
			// 
			// txtCustomerId
			// 
			this.txtCustomerId.Location = new System.Drawing.Point(88, 40);
			this.txtCustomerId.Name = "txtCustomerId";
			this.txtCustomerId.Size = new System.Drawing.Size(128, 20);
			this.txtCustomerId.TabIndex = 2;
			this.txtCustomerId.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 16);
			this.label3.TabIndex = 3;
			this.label3.Text = "Customer Id";
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(576, 56);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(88, 23);
			this.btnQuery.TabIndex = 6;
			this.btnQuery.Text = "Query";
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// txtMaterialId
			// 
			this.txtMaterialId.Location = new System.Drawing.Point(88, 16);
			this.txtMaterialId.Name = "txtMaterialId";
			this.txtMaterialId.Size = new System.Drawing.Size(128, 20);
			this.txtMaterialId.TabIndex = 1;
			this.txtMaterialId.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Material Id";
			// 
			// dateTimePickerMin
			// 
			this.dateTimePickerMin.CustomFormat = "dd/MM/yyyy";
			this.dateTimePickerMin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerMin.Location = new System.Drawing.Point(88, 64);
			this.dateTimePickerMin.Name = "dateTimePickerMin";
			this.dateTimePickerMin.Size = new System.Drawing.Size(128, 20);
			this.dateTimePickerMin.TabIndex = 4;
			this.dateTimePickerMin.Value = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
			// 
			// FrmPlanOutputShipmentViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(832, 485);
			this.Controls.Add(this.gbCriteria);
			this.Controls.Add(this.btnShowReport);
			this.Controls.Add(this.dgShipments);
			this.Controls.Add(this.lblRequestMessageID);
			this.Controls.Add(this.label1);
			this.Name = "FrmPlanOutputShipmentViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Plan Output Viewer: Shipments";
			this.Resize += new System.EventHandler(this.FrmPlanOutputShipmentViewer_Resize);
			((System.ComponentModel.ISupportInitialize)(this.dgShipments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsShipments)).EndInit();
			this.gbCriteria.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnShowReport_Click(object sender, System.EventArgs e)
		{
			FrmCrystalReportViewer reportViewer = new FrmCrystalReportViewer();
			// The whole DataSet is passed, along with the displayed request message ID as the
			// pRequestMessageID parameter.
			reportViewer.ShowMe(REPORT_FILE_NAME, new string[]{"pRequestMessageID"}, new object[]{lblRequestMessageID.Text}, dsShipments);
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// Unbinding first makes the grid rebuild its rows when the same view is set again with
			// another filter; otherwise a grid left empty by one query stays empty after the next.
			dgShipments.DataSource = null;
			if (cbNoFilter.Checked) 
			{
				dsShipments.Tables["Shipment"].DefaultView.RowFilter = string.Empty;
				dgShipments.DataSource = dsShipments.Tables["Shipment"].DefaultView;
			} 
			else 
			{
				DataView view = dsShipments.Tables["Shipment"].DefaultView;	
				StringBuilder sb = new StringBuilder();

				// Each filled-in field adds one equality test ending in " and ". Single quotes are
				// doubled, so a value such as O'Neil stays one string literal inside the RowFilter
				// expression.
				if (!txtMaterialId.Text.Trim().Equals(string.Empty)) sb.Append("MaterialId='" + txtMaterialId.Text.Trim().Replace("'", "''") + "' and ");
				if (!txtCustomerId.Text.Trim().Equals(string.Empty))
				{
					sb.Append("CustomerId='");
					sb.Append(txtCustomerId.Text.Trim().Replace("'", "''"));
					sb.Append("' and ");
				}
				
				if (!txtCustomerOrderId.Text.Trim().Equals(string.Empty))
				{
					sb.Append("CustomerOrderId='");
					sb.Append(txtCustomerOrderId.Text.Trim().Replace("'", "''"));
					sb.Append("' and ");
				}

				// Dates are written in invariant MM/dd/yyyy form between # signs, which is how
				// DataView expressions read date literals, whatever the DataSet's own locale is.
				sb.Append(string.Format("ShipmentDate >= #{0}# and ", dateTimePickerMin.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)));
				// One day is added and the test is strict, so the whole last day is included: a
				// maximum of 31/12/2024 becomes ShipmentDate < #01/01/2025#.
				sb.Append(string.Format("ShipmentDate < #{0}#", dateTimePickerMax.Value.AddDays(1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)));

				if (sb.ToString().EndsWith(" and ")) sb.Remove(sb.Length-4, 4);

				view.RowFilter = sb.ToString();
				dgShipments.DataSource = view;
				sb = null;
			}

		}

		private void cbNoFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			// With No Filter checked, every criteria field is disabled, since btnQuery_Click
			// ignores them in that case.
			txtMaterialId.Enabled = txtCustomerId.Enabled = txtCustomerOrderId.Enabled = dateTimePickerMin.Enabled = dateTimePickerMax.Enabled = !cbNoFilter.Checked;
		}

		private void FrmPlanOutputShipmentViewer_Resize(object sender, System.EventArgs e)
		{
			// Keeps the grid's bottom edge 40 pixels above the form's outer height as the form is
			// resized.
			dgShipments.Height = this.Height - dgShipments.Top - 40;
		}


	}
}
