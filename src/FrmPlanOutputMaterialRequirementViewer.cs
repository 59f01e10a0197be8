/*
 * Loads the material requirements of one plan output into a DataSet and shows one of its tables in
 * a read-only grid, with filters and a report button. The constructor reads the DataSet schema
 * from the processor settings and sets default date ranges. ShowMe then binds the grid, builds the
 * column styles and shows the form. The Query button rebuilds a RowFilter on the MaterialReq
 * table's default view from the criteria. Show Report passes the whole DataSet and the request id
 * to the report viewer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MideVio.Neo.SharedLibrary;
using MideVio.Neo.SharedLibrary.Configuration;
using System.Globalization;
using System.Data;
using System.IO;

namespace NeoTestAdminConsole
{
	/// <summary>
	/// Viewer for material requirements of a plan output.
	/// </summary>
	public class FrmPlanOutputMaterialRequirementViewer : System.Windows.Forms.Form
	{
		#region Variables and Properties

		/// <summary>
		/// Report file handed to FrmCrystalReportViewer.ShowMe together with the loaded DataSet.
		/// </summary>
		private const String REPORT_FILE_NAME = "CRMaterialRequirements.rpt";

		private System.Windows.Forms.Label lblRequestMessageID;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dgMaterialRequirements;
		private System.Windows.Forms.Button btnShowReport;
		private System.Data.DataSet dsMaterialRequirements;
		private String outputFilePath;
		private String requestMessageID;
		private System.Windows.Forms.GroupBox gbCriteria;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker dtpickerRequiredDateMax;
		private System.Windows.Forms.CheckBox cbNoFilter;
		private System.Windows.Forms.Button btnQuery;
		private System.Windows.Forms.TextBox txtMaterialId;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dtpickerRequiredDateMin;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DateTimePicker dtpickerRequiredOrderDateMax;
		private System.Windows.Forms.DateTimePicker dtpickerRequiredOrderDateMin;
		private System.Windows.Forms.TextBox txtSupplierId;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// Contructor.
		/// </summary>
		public FrmPlanOutputMaterialRequirementViewer()
		{
			// Must run first, because it creates dsMaterialRequirements and the date pickers that
			// the next lines use.
			InitializeComponent();

			//
			// Dynamicaly Load Schema file
			//
			ProcessorSettings theProcessorSettings = ProcessorConfigurationView.GetProcessorSettings();
			string schemaFileNamePath = theProcessorSettings.SchemaUri;
			String dsSchemaPath = theProcessorSettings.Namespaces["MaterialRequirements"].Schema;
			// Both paths are joined with no separator added, so SchemaUri has to end with its own
			// separator. The schema is loaded before any data, so BindGrid's ReadXml fills these
			// tables.
			dsMaterialRequirements.ReadXmlSchema(schemaFileNamePath + dsSchemaPath);

			// These values replace the designer's fixed picker dates. The default range runs from
			// today to 31/12 of the current year, for both required date and required order date.
			dtpickerRequiredDateMin.Value = dtpickerRequiredOrderDateMin.Value = DateTime.Today;
			dtpickerRequiredDateMax.Value = dtpickerRequiredOrderDateMax.Value = new DateTime(System.DateTime.Today.Year, 12, 31);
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

		#region Public Methods

		/// <summary>
		/// Stores the arguments and shows the id in the label that btnShowReport_Click later reads.
		/// Binding, styling and showing run in that order; if any of them throws, the user sees the
		/// error and the form is closed and disposed, so this instance cannot be shown again.
		/// </summary>
		public void ShowMe(String outputFilePath, String requestMessageID)
		{
			this.outputFilePath = outputFilePath;
			this.requestMessageID = requestMessageID;
			this.lblRequestMessageID.Text = requestMessageID;

			try
			{
				BindGrid(outputFilePath);
				BuildGridStyle();
				this.Show();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error occured while trying to display Material Requirement Data. Error:" +
					ex.ToString());
				this.Close();
				this.Dispose();
			}
		}

		#endregion

		#region Private Methodss

		/// <summary>
		/// Opens the output file through DataFileReader and reads its "MaterialRequirements"
		/// section from a MemoryStream into the schema-loaded DataSet. The grid is bound to the
		/// table at index 1.
		/// </summary>
		private void BindGrid(String outputFilePath) //throws Exception
		{
			DataFileReader dfr = new DataFileReader();
			dfr.DataSourceName = outputFilePath;
			dfr.InitiateDataSource();

			MemoryStream memoryStream = dfr.GetData("MaterialRequirements");

			// ReadSchema mode also reads any schema inside the stream and then loads the rows into
			// the matching tables.
			dsMaterialRequirements.ReadXml(memoryStream, XmlReadMode.ReadSchema);

			// The grid is read-only. A view that allows new rows makes an empty grid start an edit
			// when it is entered, and that edit fails without a row.
			dsMaterialRequirements.Tables[1].DefaultView.AllowNew = false;
			dgMaterialRequirements.DataSource = dsMaterialRequirements.Tables[1].DefaultView;
		}

		/// <summary>
		/// Must run after BindGrid. A table style whose MappingName matches the bound table gets
		/// its column styles generated once it is added to the grid, which is why the lookups by
		/// column name below follow the Add call.
		/// </summary>
		private void BuildGridStyle()
		{
			DataGridTableStyle dgStyle = new DataGridTableStyle();
			dgStyle.MappingName = dsMaterialRequirements.Tables[1].TableName;
			dgStyle.AlternatingBackColor = Color.Lavender;

			// Clearing first leaves only one style mapped to this table.
			dgMaterialRequirements.TableStyles.Clear();

			dgMaterialRequirements.TableStyles.Add(dgStyle);

			DataGridTextBoxColumn dgMaterialId = (DataGridTextBoxColumn)(dgStyle.GridColumnStyles["MaterialId"]);
			dgMaterialId.MappingName = "MaterialId";
			dgMaterialId.HeaderText = "Material Id";
			dgMaterialId.Width = 100;

			DataGridTextBoxColumn dgQuantity = (DataGridTextBoxColumn)(dgStyle.GridColumnStyles["Quantity"]);
			dgQuantity.MappingName = "Quantity";
			dgQuantity.HeaderText = "Quantity";
			dgQuantity.Alignment = HorizontalAlignment.Right;
			// N2 shows the quantity with two decimal places.
			dgQuantity.Format = "N2";
			dgQuantity.Width = 90;

			DataGridTextBoxColumn dgReqQuantityDate = (DataGridTextBoxColumn)(dgStyle.GridColumnStyles["ReqDate"]);
			dgReqQuantityDate.Format = "dd-MM-yyyy HH:mm:ss";
			dgReqQuantityDate.MappingName = "ReqDate";
			dgReqQuantityDate.HeaderText = "Required Date";
			dgReqQuantityDate.Alignment = HorizontalAlignment.Center;
			dgReqQuantityDate.Width = 120;

			DataGridTextBoxColumn dgReqQuantityOrderDate = (DataGridTextBoxColumn)(dgStyle.GridColumnStyles["ReqOrderDate"]);
			dgReqQuantityOrderDate.Format = "dd-MM-yyyy HH:mm:ss";
			dgReqQuantityOrderDate.MappingName = "ReqOrderDate";
			dgReqQuantityOrderDate.HeaderText = "Required Order Date";
			dgReqQuantityOrderDate.Alignment = HorizontalAlignment.Center;
			dgReqQuantityOrderDate.Width = 120;

			DataGridTextBoxColumn dgSupplierOriginalShipDate = (DataGridTextBoxColumn)(dgStyle.GridColumnStyles["ReqSupplierShipDate"]);
			dgSupplierOriginalShipDate.Format = "dd-MM-yyyy HH:mm:ss";
			dgSupplierOriginalShipDate.MappingName = "ReqSupplierShipDate";
			dgSupplierOriginalShipDate.HeaderText = "Req. Supplier Ship Date";
			dgSupplierOriginalShipDate.Alignment = HorizontalAlignment.Center;
			dgSupplierOriginalShipDate.Width = 120;

			DataGridTextBoxColumn dgSupplierId = (DataGridTextBoxColumn)(dgStyle.GridColumnStyles["SupplierId"]);
			dgSupplierId.MappingName = "SupplierId";
			dgSupplierId.HeaderText = "Supplier Id";
			dgSupplierId.Width = 100;

			DataGridTextBoxColumn dgPurchaseOrderID = (DataGridTextBoxColumn)(dgStyle.GridColumnStyles["PurchaseOrderID"]);
			dgPurchaseOrderID.MappingName = "PurchaseOrderID";
			dgPurchaseOrderID.HeaderText = "Purchase Order ID";
			dgPurchaseOrderID.Width = 100;

			DataGridTextBoxColumn dgCustomerID = (DataGridTextBoxColumn)(dgStyle.GridColumnStyles["CustomerID"]);
			dgCustomerID.MappingName = "CustomerID";
			dgCustomerID.HeaderText = "Customer ID";
			dgCustomerID.Width = 100;

			DataGridTextBoxColumn dgCustomerOrderID = (DataGridTextBoxColumn)(dgStyle.GridColumnStyles["CustomerOrderID"]);
			dgCustomerOrderID.MappingName = "CustomerOrderID";
			dgCustomerOrderID.HeaderText = "Customer Order ID";
			dgCustomerOrderID.Width = 100;

			// The sum covers every generated column style, not only the eight set above. With only
			// those eight, it is 850, so the grid becomes 910 wide.
			int gridWidth = 0;
			foreach (DataGridColumnStyle cs in dgStyle.GridColumnStyles)
			{
				gridWidth += cs.Width;
			}

			dgMaterialRequirements.Width = gridWidth + 60;
		}

		#endregion

		#region Button Events


		/// <summary>
		/// The report receives the label's request id as the pRequestMessageID parameter, together
		/// with the full DataSet.
		/// </summary>
		private void btnShowReport_Click(object sender, System.EventArgs e)
		{
		    FrmCrystalReportViewer frm = new FrmCrystalReportViewer();

			frm.ShowMe(REPORT_FILE_NAME,
				new string[] {"pRequestMessageID"},
				new object[]{this.lblRequestMessageID.Text},
				dsMaterialRequirements);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblRequestMessageID = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dgMaterialRequirements = new System.Windows.Forms.DataGrid();
			this.dsMaterialRequirements = new System.Data.DataSet();
			this.btnShowReport = new System.Windows.Forms.Button();
			this.gbCriteria = new System.Windows.Forms.GroupBox();
			this.txtSupplierId = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.dtpickerRequiredOrderDateMax = new System.Windows.Forms.DateTimePicker();
			this.dtpickerRequiredOrderDateMin = new System.Windows.Forms.DateTimePicker();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.dtpickerRequiredDateMax = new System.Windows.Forms.DateTimePicker();
			this.cbNoFilter = new System.Windows.Forms.CheckBox();
			this.btnQuery = new System.Windows.Forms.Button();
			this.txtMaterialId = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.dtpickerRequiredDateMin = new System.Windows.Forms.DateTimePicker();
			((System.ComponentModel.ISupportInitialize)(this.dgMaterialRequirements)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsMaterialRequirements)).BeginInit();
			this.gbCriteria.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblRequestMessageID
			// 
			this.lblRequestMessageID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRequestMessageID.Location = new System.Drawing.Point(128, 16);
			this.lblRequestMessageID.Name = "lblRequestMessageID";
			this.lblRequestMessageID.Size = new System.Drawing.Size(432, 23);
			this.lblRequestMessageID.TabIndex = 11;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(114, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "Request Message ID:";
			// 
			// dgMaterialRequirements
			// 
			this.dgMaterialRequirements.CaptionText = "Material Requirements";
			this.dgMaterialRequirements.DataMember = "";
			this.dgMaterialRequirements.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgMaterialRequirements.Location = new System.Drawing.Point(8, 176);
			this.dgMaterialRequirements.Name = "dgMaterialRequirements";
			this.dgMaterialRequirements.ReadOnly = true;
			this.dgMaterialRequirements.Size = new System.Drawing.Size(808, 352);
			this.dgMaterialRequirements.TabIndex = 10;
			// 
			// dsMaterialRequirements
			// 
			this.dsMaterialRequirements.DataSetName = "NewDataSet";
			this.dsMaterialRequirements.Locale = new System.Globalization.CultureInfo("tr-TR");
			// 
			// btnShowReport
			// 
			this.btnShowReport.Location = new System.Drawing.Point(584, 16);
			this.btnShowReport.Name = "btnShowReport";
			this.btnShowReport.Size = new System.Drawing.Size(88, 23);
			this.btnShowReport.TabIndex = 9;
			this.btnShowReport.Text = "Show Report";
			this.btnShowReport.Click += new System.EventHandler(this.btnShowReport_Click);
			// 
			// gbCriteria
			// 
			this.gbCriteria.Controls.Add(this.txtSupplierId);
			this.gbCriteria.Controls.Add(this.label6);
			this.gbCriteria.Controls.Add(this.dtpickerRequiredOrderDateMax);
			this.gbCriteria.Controls.Add(this.dtpickerRequiredOrderDateMin);
			this.gbCriteria.Controls.Add(this.label5);
			this.gbCriteria.Controls.Add(this.label4);
			this.gbCriteria.Controls.Add(this.dtpickerRequiredDateMax);
			this.gbCriteria.Controls.Add(this.cbNoFilter);
			this.gbCriteria.Controls.Add(this.btnQuery);
			this.gbCriteria.Controls.Add(this.txtMaterialId);
			this.gbCriteria.Controls.Add(this.label2);
			this.gbCriteria.Controls.Add(this.dtpickerRequiredDateMin);
			this.gbCriteria.Location = new System.Drawing.Point(8, 48);
			this.gbCriteria.Name = "gbCriteria";
			this.gbCriteria.Size = new System.Drawing.Size(672, 120);
			this.gbCriteria.TabIndex = 11;
			this.gbCriteria.TabStop = false;
			this.gbCriteria.Text = "Query Criteria";
			// 
			// txtSupplierId
			// 
			this.txtSupplierId.Location = new System.Drawing.Point(152, 40);
			this.txtSupplierId.Name = "txtSupplierId";
			this.txtSupplierId.Size = new System.Drawing.Size(128, 20);
			this.txtSupplierId.TabIndex = 2;
			this.txtSupplierId.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 40);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(136, 16);
			this.label6.TabIndex = 13;
			this.label6.Text = "Supplier Id";
			// 
			// dtpickerRequiredOrderDateMax
			// 
			this.dtpickerRequiredOrderDateMax.CustomFormat = "dd/MM/yyyy";
			this.dtpickerRequiredOrderDateMax.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpickerRequiredOrderDateMax.Location = new System.Drawing.Point(288, 88);
			this.dtpickerRequiredOrderDateMax.Name = "dtpickerRequiredOrderDateMax";
			this.dtpickerRequiredOrderDateMax.Size = new System.Drawing.Size(128, 20);
			this.dtpickerRequiredOrderDateMax.TabIndex = 6;
			this.dtpickerRequiredOrderDateMax.Value = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
			// 
			// dtpickerRequiredOrderDateMin
			// 
			this.dtpickerRequiredOrderDateMin.CustomFormat = "dd/MM/yyyy";
			this.dtpickerRequiredOrderDateMin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpickerRequiredOrderDateMin.Location = new System.Drawing.Point(152, 88);
			this.dtpickerRequiredOrderDateMin.Name = "dtpickerRequiredOrderDateMin";
			this.dtpickerRequiredOrderDateMin.Size = new System.Drawing.Size(128, 20);
			this.dtpickerRequiredOrderDateMin.TabIndex = 5;
			this.dtpickerRequiredOrderDateMin.Value = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 88);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(152, 16);
			this.label5.TabIndex = 10;
			this.label5.Text = "Required Order Date Range";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(128, 16);
			this.label4.TabIndex = 9;
			this.label4.Text = "Required Date Range";
			// 
			// dtpickerRequiredDateMax
			// 
			this.dtpickerRequiredDateMax.CustomFormat = "dd/MM/yyyy";
			this.dtpickerRequiredDateMax.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpickerRequiredDateMax.Location = new System.Drawing.Point(288, 64);
			this.dtpickerRequiredDateMax.Name = "dtpickerRequiredDateMax";
			this.dtpickerRequiredDateMax.Size = new System.Drawing.Size(128, 20);
			this.dtpickerRequiredDateMax.TabIndex = 4;
			this.dtpickerRequiredDateMax.Value = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
			// 
			// cbNoFilter
			// 
			this.cbNoFilter.Location = new System.Drawing.Point(576, 8);
			this.cbNoFilter.Name = "cbNoFilter";
			this.cbNoFilter.Size = new System.Drawing.Size(80, 24);
			this.cbNoFilter.TabIndex = 8;
			this.cbNoFilter.Text = "No Filter";
			this.cbNoFilter.CheckedChanged += new System.EventHandler(this.cbNoFilter_CheckedChanged);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(576, 88);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(88, 23);
			this.btnQuery.TabIndex = 7;
			this.btnQuery.Text = "Query";
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// txtMaterialId
			// 
			this.txtMaterialId.Location = new System.Drawing.Point(152, 16);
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
			// dtpickerRequiredDateMin
			// 
			this.dtpickerRequiredDateMin.CustomFormat = "dd/MM/yyyy";
			this.dtpickerRequiredDateMin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpickerRequiredDateMin.Location = new System.Drawing.Point(152, 64);
			this.dtpickerRequiredDateMin.Name = "dtpickerRequiredDateMin";
			this.dtpickerRequiredDateMin.Size = new System.Drawing.Size(128, 20);
			this.dtpickerRequiredDateMin.TabIndex = 3;
			this.dtpickerRequiredDateMin.Value = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
			// 
			// FrmPlanOutputMaterialRequirementViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(824, 541);
			this.Controls.Add(this.gbCriteria);
			this.Controls.Add(this.btnShowReport);
			this.Controls.Add(this.dgMaterialRequirements);
			this.Controls.Add(this.lblRequestMessageID);
			this.Controls.Add(this.label1);
			this.MinimizeBox = false;
			this.Name = "FrmPlanOutputMaterialRequirementViewer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Plan Output Viewer: Material Requirements";
			this.Resize += new System.EventHandler(this.FrmPlanOutputMaterialRequirementViewer_Resize);
			((System.ComponentModel.ISupportInitialize)(this.dgMaterialRequirements)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsMaterialRequirements)).EndInit();
			this.gbCriteria.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmPlanOutputMaterialRequirementViewer_Resize(object sender, System.EventArgs e)
		{
			// Stretches the grid to the bottom of the form with a 40-pixel margin. For example, a
			// form 600 high with the grid at top 176 gives a grid 384 high.
			this.dgMaterialRequirements.Height = this.Height - dgMaterialRequirements.Top - 40;
		}

		/// <summary>
		/// Filters the MaterialReq default view in place, so every later binding of that view shows
		/// the same filter.
		/// </summary>
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// Unbinding first makes the grid rebuild its rows when the same view is set again with
			// another filter; otherwise a grid left empty by one query stays empty after the next.
			this.dgMaterialRequirements.DataSource = null;
			// An empty RowFilter shows every row again and ignores all the criteria fields.
			if (this.cbNoFilter.Checked)
			{
				this.dsMaterialRequirements.Tables["MaterialReq"].DefaultView.RowFilter = String.Empty;
				this.dgMaterialRequirements.DataSource = dsMaterialRequirements.Tables["MaterialReq"].DefaultView;

			}
			else
			{
				DataView dv = dsMaterialRequirements.Tables["MaterialReq"].DefaultView;

				System.Text.StringBuilder rowFilter = new System.Text.StringBuilder();

				// A blank or whitespace-only field adds no condition. Single quotes are doubled so
				// that the value stays one string literal; for example, a'b becomes 'a''b'.
				if (!this.txtMaterialId.Text.Trim().Equals(String.Empty))
					rowFilter.Append("MaterialId='" + this.txtMaterialId.Text.Trim().Replace("'", "''") + "' and ");

				if (! this.txtSupplierId.Text.Trim().Equals (String.Empty))
				{
					rowFilter.Append( @"SupplierId='" );
					rowFilter.Append( this.txtSupplierId.Text.Trim().Replace("'", "''") );
					rowFilter.Append( @"' and " );
				}

				// DataView filter literals between # are read as month/day/year whatever the
				// DataSet locale is, so the pickers' dd/MM display format cannot be reused here. The
				// invariant culture keeps "/" from becoming the culture's date separator.
				rowFilter.Append(String.Format(@"ReqDate >= #{0}# and ", dtpickerRequiredDateMin.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)));
				// Gets the same one-day shift as the order-date maximum below, so rows later on
				// the last chosen day are still included.
				rowFilter.Append(String.Format(@"ReqDate < #{0}# and ", dtpickerRequiredDateMax.Value.AddDays(1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)));
				// The lower bounds use the picked date at midnight with >=, so the first chosen
				// day is kept whole.
				rowFilter.Append(String.Format(@"ReqOrderDate >= #{0}# and ", dtpickerRequiredOrderDateMin.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)));
				// Each upper date bound is moved one day on and compared with a strict
				// less-than, so the whole chosen day is included. For example, a maximum of 31/12
				// becomes "< 01/01" of the next year, which keeps a row at 31/12 15:00.
				rowFilter.Append(String.Format(@"ReqOrderDate < #{0}#", dtpickerRequiredOrderDateMax.Value.AddDays(1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)));

				if (rowFilter.ToString().EndsWith(" and "))
					rowFilter.Remove(rowFilter.Length-4, 4);

				// The four date conditions are always present, so the filter is never empty here,
				// even with both id fields blank.
				dv.RowFilter = rowFilter.ToString();

				// Rebinding the same view after the unbinding at the start of this method shows
				// the newly filtered rows.
				this.dgMaterialRequirements.DataSource = dv;

				rowFilter = null;

			}
		}

		/// <summary>
		/// Checking No Filter disables every criteria input, because the query then ignores them;
		/// unchecking enables them again.
		/// </summary>
		private void cbNoFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			this.txtMaterialId.Enabled = this.txtSupplierId.Enabled = 
				this.dtpickerRequiredDateMin.Enabled = this.dtpickerRequiredDateMax.Enabled =
				this.dtpickerRequiredOrderDateMin.Enabled = this.dtpickerRequiredOrderDateMax.Enabled = !cbNoFilter.Checked;
		}
	}
}
