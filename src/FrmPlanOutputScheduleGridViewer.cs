/*
 * Shows one planned schedule from an output file in a read-only grid, with filtering and a report.
 * The constructor loads the data set's schema from configuration. ShowMe then stores the file path
 * and request message id, reads the file's "PlannedSchedule" data into that schema and applies the
 * column styles, in that order, before showing the form. Query replaces the row filter on the
 * Schedule table's default view, which is shared by everything bound to that view. The report
 * button passes the whole data set, with the message id from the label as its parameter.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using CrystalDecisions.Windows.Forms;
using MideVio.Neo.SharedLibrary;
using MideVio.Neo.SharedLibrary.Configuration;

#endregion

namespace NeoTestAdminConsole
{
    public class FrmPlanOutputScheduleGridViewer : System.Windows.Forms.Form
    {
        #region Constants

        /// <summary>
        /// Report file handed to FrmCrystalReportViewer by the report button.
        /// </summary>
        private const string REPORT_FILE_NAME = "CRSchedule.rpt";

        #endregion

        #region Fields

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGrid dgSchedule;
        private System.Data.DataColumn dgColMachineId;
        private System.Data.DataColumn dgColMaterialId;
        private System.Data.DataColumn dgColOpId;
        private System.Data.DataColumn dgColQuantity;
        private System.Data.DataColumn dgColSetupStartTime;
        private System.Data.DataColumn dgColSetupEndTime;
        private System.Data.DataColumn dgColOpStartTime;
        private System.Data.DataColumn dgColOpEndTime;
        private System.Data.DataColumn dgColCustomerOrderId;
        private System.Data.DataColumn dgColCustomerId;
        private System.Data.DataColumn dgColWorkOrderID;
        private System.Windows.Forms.Button btnShowReport;
        private System.Windows.Forms.Label lblRequestMsgID;
        private System.Windows.Forms.GroupBox gbCriteria;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTimePickerMax;
        private System.Windows.Forms.CheckBox cbNoFilter;
        private System.Windows.Forms.TextBox txtCustomerOrderId;
        private System.Windows.Forms.TextBox txtCustomerId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.TextBox txtMaterialId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickerMin;
        private System.Windows.Forms.TextBox txtMachineId;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtOperationId;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtWorkOrderId;

        private string outputFilePath;
        private string requestMessageID;
        /// <summary>
        /// Gets its schema in the constructor and its rows in BindGrid; the grid, the query and the
        /// report all read this one instance.
        /// </summary>
        private System.Data.DataSet dsSchedule;
        private System.Data.DataTable dtSchedule;

        private System.ComponentModel.Container components = null;

        #endregion

        #region Constructor/Destructor
        public FrmPlanOutputScheduleGridViewer()
        {
            InitializeComponent();

            ProcessorSettings adapterProcessorSettings = ProcessorConfigurationView.GetProcessorSettings();
            string schemaUri = adapterProcessorSettings.SchemaUri;
            // The schema path is the configured URI joined to the "PlannedSchedule" schema name by
            // plain concatenation, so SchemaUri has to end with its own separator.
            string schemaName = adapterProcessorSettings.Namespaces["PlannedSchedule"].Schema;
            // The schema must be in place before ShowMe runs: BindGrid needs the "Schedule" table,
            // and BuildGridStyle and the navigation handler use the "OpMaterial" table and
            // relation names it defines.
            dsSchedule.ReadXmlSchema(schemaUri + schemaName);

            // Replaces the designer's fixed dates with a default range from today through 31
            // December of the current year.
            dateTimePickerMin.Value = DateTime.Today;
            dateTimePickerMax.Value = new DateTime(DateTime.Today.Year, 12, 31);
        }

        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);

        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Call once after construction. If loading or styling fails, the error is shown, and the
        /// form is closed and disposed instead of shown.
        /// </summary>
        public void ShowMe(string outputFilePath, string requestMessageID)
        {
            this.outputFilePath = outputFilePath;
            this.requestMessageID = requestMessageID;

            this.lblRequestMsgID.Text = requestMessageID;

            try
            {
                // BindGrid runs first because BuildGridStyle maps its style to a loaded table and
                // looks up column styles on the grid once it is bound.
                BindGrid(outputFilePath);

                BuildGridStyle();

                // The form takes the full width of the primary screen, and the grid is kept 30
                // pixels narrower than the form.
                this.Width = Screen.PrimaryScreen.Bounds.Width;
                this.dgSchedule.Width = this.Width - 30;                

                this.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error occured while trying to display Schedule Data. Error:" + ex.ToString());
                this.Close();
                this.Dispose();
            }
        }

        #endregion

        #region Private Methods
        private void BindGrid(string outputFilePath)
        {
            DataFileReader myDataReader = new DataFileReader();
            myDataReader.DataSourceName = outputFilePath;
            // The reader is pointed at the output file before InitiateDataSource; GetData then
            // returns the named section as a stream.
            myDataReader.InitiateDataSource();

            MemoryStream ms = myDataReader.GetData("PlannedSchedule");
            // Rows go into the tables the constructor's schema created; with ReadSchema, any
            // inline schema in the stream is applied as well.
            dsSchedule.ReadXml(ms, XmlReadMode.ReadSchema);

            // The grid is read-only. A view that allows new rows makes an empty grid start an edit
            // when it is entered, and that edit fails without a row.
            dsSchedule.Tables["Schedule"].DefaultView.AllowNew = false;
            // Binding by data set plus member makes "Schedule" the top level. While the user
            // drills into related rows, DataMember becomes a relation path, which
            // dgSchedule_Navigate compares against.
            this.dgSchedule.SetDataBinding(this.dsSchedule, "Schedule");
            this.dgSchedule.AllowNavigation = true;
        }

        private void BuildGridStyle()
        {
            DataGridTableStyle myGridStyle = new DataGridTableStyle();
            // The mapping name must match the bound list, so this takes the first table in the
            // data set to be "Schedule".
            myGridStyle.MappingName = dsSchedule.Tables[0].TableName;
            myGridStyle.AlternatingBackColor = Color.Lavender;

            this.dgSchedule.TableStyles.Clear();
            this.dgSchedule.TableStyles.Add(myGridStyle);

            // Each lookup fetches a column style by column name from the styles present once the
            // table style is added to the bound grid, and then overrides its header and width.
            DataGridTextBoxColumn tbMachineId = (DataGridTextBoxColumn) myGridStyle.GridColumnStyles["MachineId"];
            tbMachineId.MappingName = "MachineId";
            tbMachineId.HeaderText = "Machine Id";
            tbMachineId.Width = 100;
            
            DataGridTextBoxColumn tbMaterialId = (DataGridTextBoxColumn) myGridStyle.GridColumnStyles["MaterialId"];
            tbMaterialId.MappingName = "MaterialId";
            tbMaterialId.HeaderText = "Material Id";
            tbMaterialId.Width = 110;

            DataGridTextBoxColumn tbOpId = (DataGridTextBoxColumn) myGridStyle.GridColumnStyles["OpId"];
            tbOpId.MappingName = "OpId";
            tbOpId.HeaderText = "Operation Id";
            tbOpId.Width = 100;

            DataGridTextBoxColumn tbQuantity = (DataGridTextBoxColumn) myGridStyle.GridColumnStyles["Quantity"];
            tbQuantity.MappingName = "Quantity";
            tbQuantity.HeaderText = "Quantity";
            tbQuantity.Alignment = HorizontalAlignment.Right;
            // "N2" shows quantities with two decimals, right-aligned.
            tbQuantity.Format = "N2";
            tbQuantity.Width = 70;
            
            DataGridTextBoxColumn tbSetupStartTime = (DataGridTextBoxColumn) myGridStyle.GridColumnStyles["SetupStartTime"];
            tbSetupStartTime.MappingName = "SetupStartTime";
            tbSetupStartTime.HeaderText = "Setup Start Time";
            // Shows day-month-year with a 24-hour time and seconds, which differs from the
            // pickers' "dd/MM/yyyy" display.
            tbSetupStartTime.Format = "dd-MM-yyyy HH:mm:ss";
            tbSetupStartTime.Width = 120;
            
            DataGridTextBoxColumn tbSetupEndTime = (DataGridTextBoxColumn) myGridStyle.GridColumnStyles["SetupEndTime"];
            tbSetupEndTime.MappingName = "SetupEndTime";
            tbSetupEndTime.HeaderText = "Setup End Time";
            tbSetupEndTime.Format = "dd-MM-yyyy HH:mm:ss";
            tbSetupEndTime.Width = 120;

            DataGridTextBoxColumn tbOpStartTime = (DataGridTextBoxColumn) myGridStyle.GridColumnStyles["OpStartTime"];
            tbOpStartTime.MappingName = "OpStartTime";
            tbOpStartTime.HeaderText = "Op. Start Time";
            tbOpStartTime.Format = "dd-MM-yyyy HH:mm:ss";
            tbOpStartTime.Width = 120;

            DataGridTextBoxColumn tbOpEndTime = (DataGridTextBoxColumn) myGridStyle.GridColumnStyles["OpEndTime"];
            tbOpEndTime.MappingName = "OpEndTime";
            tbOpEndTime.HeaderText = "Op. End Time";
            tbOpEndTime.Format = "dd-MM-yyyy HH:mm:ss";
            tbOpEndTime.Width = 120;

            DataGridTextBoxColumn tbCustOrderId = (DataGridTextBoxColumn) myGridStyle.GridColumnStyles["CustomerOrderId"];
            tbCustOrderId.MappingName = "CustomerOrderId";
            tbCustOrderId.HeaderText = "Customer Order Id";
            tbCustOrderId.Width = 100;
            
            DataGridTextBoxColumn tbCustId = (DataGridTextBoxColumn) myGridStyle.GridColumnStyles["CustomerId"];
            tbCustId.MappingName = "CustomerId";
            tbCustId.HeaderText = "Customer Id";
            tbCustId.Width = 100;

            DataGridTextBoxColumn tbWorkOrderId = (DataGridTextBoxColumn)myGridStyle.GridColumnStyles["WorkOrderID"];
            tbWorkOrderId.MappingName = "WorkOrderID";
            tbWorkOrderId.HeaderText = "Work Order Id";
            tbWorkOrderId.Width = 100;

            int gridWidth = 0;

            foreach (DataGridColumnStyle dgcs in  myGridStyle.GridColumnStyles)
                gridWidth += dgcs.Width;
            
            // A second style, for child rows of the "OpMaterial" table, which appear when
            // navigation reaches that level.
            DataGridTableStyle myDetailGridStyle = new DataGridTableStyle();
            myDetailGridStyle.MappingName = dsSchedule.Tables["OpMaterial"].TableName;
            myDetailGridStyle.AlternatingBackColor = Color.Lavender;

            this.dgSchedule.TableStyles.Add(myDetailGridStyle);

            DataGridTextBoxColumn opMatItemID = (DataGridTextBoxColumn) myDetailGridStyle.GridColumnStyles["MaterialID"];
            // Unlike the Schedule columns, this style adds the column itself when no style for it
            // exists.
            if (opMatItemID == null)
            {
                opMatItemID = new DataGridTextBoxColumn();
                opMatItemID.MappingName = "MaterialID";
                myDetailGridStyle.GridColumnStyles.Add(opMatItemID);
            }
            opMatItemID.HeaderText = "Input Material ID";
            opMatItemID.Width = 110;

            DataGridTextBoxColumn opMatQuantity = (DataGridTextBoxColumn)myDetailGridStyle.GridColumnStyles["Qty"];
            if (opMatQuantity == null)
            {
                opMatQuantity = new DataGridTextBoxColumn();
                opMatQuantity.MappingName = "Qty";
                myDetailGridStyle.GridColumnStyles.Add(opMatQuantity);
            }
            opMatQuantity.HeaderText = "Quantity";
            opMatQuantity.Alignment = HorizontalAlignment.Right;
            opMatQuantity.Width = 100;
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblRequestMsgID = new System.Windows.Forms.Label();
            this.dgSchedule = new System.Windows.Forms.DataGrid();
            this.dtSchedule = new System.Data.DataTable();
            this.dgColMachineId = new System.Data.DataColumn();
            this.dgColMaterialId = new System.Data.DataColumn();
            this.dgColOpId = new System.Data.DataColumn();
            this.dgColQuantity = new System.Data.DataColumn();
            this.dgColSetupStartTime = new System.Data.DataColumn();
            this.dgColSetupEndTime = new System.Data.DataColumn();
            this.dgColOpStartTime = new System.Data.DataColumn();
            this.dgColOpEndTime = new System.Data.DataColumn();
            this.dgColCustomerOrderId = new System.Data.DataColumn();
            this.dgColCustomerId = new System.Data.DataColumn();
            this.dgColWorkOrderID = new System.Data.DataColumn();
            this.dsSchedule = new System.Data.DataSet();
            this.btnShowReport = new System.Windows.Forms.Button();
            this.gbCriteria = new System.Windows.Forms.GroupBox();
            this.dateTimePickerMin = new System.Windows.Forms.DateTimePicker();
            this.txtWorkOrderId = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCustomerOrderId = new System.Windows.Forms.TextBox();
            this.txtOperationId = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMachineId = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePickerMax = new System.Windows.Forms.DateTimePicker();
            this.cbNoFilter = new System.Windows.Forms.CheckBox();
            this.txtCustomerId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.txtMaterialId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSchedule)).BeginInit();
            this.gbCriteria.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Request Message Id";
            // 
            // lblRequestMsgID
            // 
            this.lblRequestMsgID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRequestMsgID.Location = new System.Drawing.Point(128, 16);
            this.lblRequestMsgID.Name = "lblRequestMsgID";
            this.lblRequestMsgID.Size = new System.Drawing.Size(416, 23);
            this.lblRequestMsgID.TabIndex = 13;
            // 
            // dgSchedule
            // 
            this.dgSchedule.CaptionText = "Schedule";
            this.dgSchedule.DataMember = "";
            this.dgSchedule.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgSchedule.Location = new System.Drawing.Point(8, 184);
            this.dgSchedule.Name = "dgSchedule";
            this.dgSchedule.ReadOnly = true;
            this.dgSchedule.Size = new System.Drawing.Size(976, 352);
            this.dgSchedule.TabIndex = 12;
            this.dgSchedule.Navigate += new System.Windows.Forms.NavigateEventHandler(this.dgSchedule_Navigate);
            // 
            // dtSchedule
            // 
            this.dtSchedule.Columns.AddRange(new System.Data.DataColumn[] {
                this.dgColMachineId,
                this.dgColMaterialId,
                this.dgColOpId,
                this.dgColQuantity,
                this.dgColSetupStartTime,
                this.dgColSetupEndTime,
                this.dgColOpStartTime,
                this.dgColOpEndTime,
                this.dgColCustomerOrderId,
                this.dgColCustomerId,
                this.dgColWorkOrderID});
            this.dtSchedule.TableName = "Table1";
            // 
            // dgColMachineId
            // 
            this.dgColMachineId.Caption = "Machine Id";
            this.dgColMachineId.ColumnMapping = System.Data.MappingType.Attribute;
            this.dgColMachineId.ColumnName = "MachineId";
            // 
            // dgColMaterialId
            // 
            this.dgColMaterialId.Caption = "Material Id";
            this.dgColMaterialId.ColumnMapping = System.Data.MappingType.Attribute;
            this.dgColMaterialId.ColumnName = "MaterialId";
            // 
            // dgColOpId
            // 
            this.dgColOpId.Caption = "Operation Id";
            this.dgColOpId.ColumnMapping = System.Data.MappingType.Attribute;
            this.dgColOpId.ColumnName = "OpId";
            // 
            // dgColQuantity
            // 
            this.dgColQuantity.ColumnMapping = System.Data.MappingType.Attribute;
            this.dgColQuantity.ColumnName = "Quantity";
            // 
            // dgColSetupStartTime
            // 
            this.dgColSetupStartTime.Caption = "Setup StartTime";
            this.dgColSetupStartTime.ColumnMapping = System.Data.MappingType.Attribute;
            this.dgColSetupStartTime.ColumnName = "SetupStartTime";
            // 
            // dgColSetupEndTime
            // 
            this.dgColSetupEndTime.Caption = "Setup EndTime";
            this.dgColSetupEndTime.ColumnMapping = System.Data.MappingType.Attribute;
            this.dgColSetupEndTime.ColumnName = "SetupEndTime";
            // 
            // dgColOpStartTime
            // 
            this.dgColOpStartTime.Caption = "Operation StartTime";
            this.dgColOpStartTime.ColumnMapping = System.Data.MappingType.Attribute;
            this.dgColOpStartTime.ColumnName = "OpStartTime";
            // 
            // dgColOpEndTime
            // 
            this.dgColOpEndTime.Caption = "Operation EndTime";
            this.dgColOpEndTime.ColumnMapping = System.Data.MappingType.Attribute;
            this.dgColOpEndTime.ColumnName = "OpEndTime";
            // 
            // dgColCustomerOrderId
            // 
            this.dgColCustomerOrderId.Caption = "Customer OrderId";
            this.dgColCustomerOrderId.ColumnMapping = System.Data.MappingType.Attribute;
            this.dgColCustomerOrderId.ColumnName = "CustomerOrderId";
            // 
            // dgColCustomerId
            // 
            this.dgColCustomerId.Caption = "Customer Id";
            this.dgColCustomerId.ColumnMapping = System.Data.MappingType.Attribute;
            this.dgColCustomerId.ColumnName = "CustomerId";
            // 
            // dgColWorkOrderID
            // 
            this.dgColWorkOrderID.Caption = "Work OrderID";
            this.dgColWorkOrderID.ColumnMapping = System.Data.MappingType.Attribute;
            this.dgColWorkOrderID.ColumnName = "WorkOrderID";
            // 
            // dsSchedule
            // 
            this.dsSchedule.DataSetName = "NewDataSet";
            this.dsSchedule.Locale = new System.Globalization.CultureInfo("tr-TR");
            // 
            // btnShowReport
            // 
            this.btnShowReport.Location = new System.Drawing.Point(552, 16);
            this.btnShowReport.Name = "btnShowReport";
            this.btnShowReport.Size = new System.Drawing.Size(88, 23);
            this.btnShowReport.TabIndex = 11;
            this.btnShowReport.Text = "Show Report";
            this.btnShowReport.Click += new System.EventHandler(this.btnShowReport_Click);
            // 
            // gbCriteria
            // 
            this.gbCriteria.Controls.Add(this.dateTimePickerMin);
            this.gbCriteria.Controls.Add(this.txtWorkOrderId);
            this.gbCriteria.Controls.Add(this.label8);
            this.gbCriteria.Controls.Add(this.txtCustomerOrderId);
            this.gbCriteria.Controls.Add(this.txtOperationId);
            this.gbCriteria.Controls.Add(this.label7);
            this.gbCriteria.Controls.Add(this.txtMachineId);
            this.gbCriteria.Controls.Add(this.label6);
            this.gbCriteria.Controls.Add(this.label5);
            this.gbCriteria.Controls.Add(this.label4);
            this.gbCriteria.Controls.Add(this.dateTimePickerMax);
            this.gbCriteria.Controls.Add(this.cbNoFilter);
            this.gbCriteria.Controls.Add(this.txtCustomerId);
            this.gbCriteria.Controls.Add(this.label3);
            this.gbCriteria.Controls.Add(this.btnQuery);
            this.gbCriteria.Controls.Add(this.txtMaterialId);
            this.gbCriteria.Controls.Add(this.label2);
            this.gbCriteria.Location = new System.Drawing.Point(8, 48);
            this.gbCriteria.Name = "gbCriteria";
            this.gbCriteria.Size = new System.Drawing.Size(648, 120);
            this.gbCriteria.TabIndex = 12;
            this.gbCriteria.TabStop = false;
            this.gbCriteria.Text = "Query Criteria";
            // 
            // dateTimePickerMin
            // 
            this.dateTimePickerMin.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerMin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerMin.Location = new System.Drawing.Point(128, 88);
            this.dateTimePickerMin.Name = "dateTimePickerMin";
            this.dateTimePickerMin.Size = new System.Drawing.Size(128, 20);
            this.dateTimePickerMin.TabIndex = 7;
            this.dateTimePickerMin.Value = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            // 
            // txtWorkOrderId
            // 
            this.txtWorkOrderId.Location = new System.Drawing.Point(360, 64);
            this.txtWorkOrderId.Name = "txtWorkOrderId";
            this.txtWorkOrderId.Size = new System.Drawing.Size(128, 20);
            this.txtWorkOrderId.TabIndex = 6;
            this.txtWorkOrderId.Text = "";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(280, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 16);
            this.label8.TabIndex = 16;
            this.label8.Text = "Work Order Id";
            // 
            // txtCustomerOrderId
            // 
            this.txtCustomerOrderId.Location = new System.Drawing.Point(128, 64);
            this.txtCustomerOrderId.Name = "txtCustomerOrderId";
            this.txtCustomerOrderId.Size = new System.Drawing.Size(128, 20);
            this.txtCustomerOrderId.TabIndex = 5;
            this.txtCustomerOrderId.Text = "";
            // 
            // txtOperationId
            // 
            this.txtOperationId.Location = new System.Drawing.Point(128, 40);
            this.txtOperationId.Name = "txtOperationId";
            this.txtOperationId.Size = new System.Drawing.Size(128, 20);
            this.txtOperationId.TabIndex = 3;
            this.txtOperationId.Text = "";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 16);
            this.label7.TabIndex = 13;
            this.label7.Text = "Operation Id";
            // 
            // txtMachineId
            // 
            this.txtMachineId.Location = new System.Drawing.Point(128, 16);
            this.txtMachineId.Name = "txtMachineId";
            this.txtMachineId.Size = new System.Drawing.Size(128, 20);
            this.txtMachineId.TabIndex = 1;
            this.txtMachineId.Text = "";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 16);
            this.label6.TabIndex = 11;
            this.label6.Text = "Machine Id";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 16);
            this.label5.TabIndex = 10;
            this.label5.Text = "Customer Order Id";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "Operation Date Range";
            // 
            // dateTimePickerMax
            // 
            this.dateTimePickerMax.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerMax.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerMax.Location = new System.Drawing.Point(360, 88);
            this.dateTimePickerMax.Name = "dateTimePickerMax";
            this.dateTimePickerMax.Size = new System.Drawing.Size(128, 20);
            this.dateTimePickerMax.TabIndex = 8;
            this.dateTimePickerMax.Value = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            // 
            // cbNoFilter
            // 
            this.cbNoFilter.Location = new System.Drawing.Point(552, 16);
            this.cbNoFilter.Name = "cbNoFilter";
            this.cbNoFilter.Size = new System.Drawing.Size(80, 24);
            this.cbNoFilter.TabIndex = 10;
            this.cbNoFilter.Text = "No Filter";
            this.cbNoFilter.CheckedChanged += new System.EventHandler(this.cbNoFilter_CheckedChanged);
            // 
            // txtCustomerId
            // 
            this.txtCustomerId.Location = new System.Drawing.Point(360, 40);
            this.txtCustomerId.Name = "txtCustomerId";
            this.txtCustomerId.Size = new System.Drawing.Size(128, 20);
            this.txtCustomerId.TabIndex = 4;
            this.txtCustomerId.Text = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(280, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Customer Id";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(544, 88);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(88, 23);
            this.btnQuery.TabIndex = 9;
            this.btnQuery.Text = "Query";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtMaterialId
            // 
            this.txtMaterialId.Location = new System.Drawing.Point(360, 16);
            this.txtMaterialId.Name = "txtMaterialId";
            this.txtMaterialId.Size = new System.Drawing.Size(128, 20);
            this.txtMaterialId.TabIndex = 2;
            this.txtMaterialId.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(280, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Material Id";
            // 
            // FrmPlanOutputScheduleGridViewer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(992, 549);
            this.Controls.Add(this.gbCriteria);
            this.Controls.Add(this.btnShowReport);
            this.Controls.Add(this.lblRequestMsgID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgSchedule);
            this.Name = "FrmPlanOutputScheduleGridViewer";
            this.Text = "Plan Output Viewer: Schedule Grid";
            this.Resize += new System.EventHandler(this.FrmPlanOutputScheduleGridViewer_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSchedule)).EndInit();
            this.gbCriteria.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Implemenations

        private void dgSchedule_BackClick(object sender, EventArgs e)
        {
            string temp = "BackButtonClick event raised, showing parent table";
        }

        private void btnShowReport_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // The two section names and the single parameter name/value pair are passed as
            // parallel arrays. The value is the message id shown in the label.
            string[] sectionNames = { "SubRptResources", "SubRptInputMaterials" };
            string[] parameterNames = { "pRequestMessageID" };
            object[] parameterValues = { lblRequestMsgID.Text };

            // The viewer receives the whole data set, so the report is not limited by any row
            // filter set in the grid.
            new FrmCrystalReportViewer().ShowMe(REPORT_FILE_NAME, sectionNames, parameterNames, parameterValues, dsSchedule);

            this.Cursor = Cursors.Default;
        }
        private void FrmPlanOutputScheduleGridViewer_Resize(object sender, System.EventArgs e)
        {
            // Stretches the grid to 40 pixels above the form's bottom edge. For example, a form
            // height of 600 with the grid top at 184 gives a grid height of 376.
            this.dgSchedule.Height = this.Height - this.dgSchedule.Top - 40;
        }

        /// <summary>
        /// When the user opens the Resources or OpMaterials relation, the handler goes one level
        /// further, to the first row's detail relation, so the wrapper level is never shown on the
        /// way down. Going back from that level steps back again, so the wrapper is passed over on
        /// the way up as well.
        /// </summary>
        private void dgSchedule_Navigate(object sender, NavigateEventArgs ne)
        {
            // The DataMember is checked both with and without the "Schedule." prefix, so either
            // form of the path matches.
            if (dgSchedule.DataMember == "Schedule.Schedule_Resources"
                || dgSchedule.DataMember == "Schedule_Resources")
            {
                //if child grid is expanding
                if (ne.Forward)
                {
                    try
                    {
                        // Row 0 of the wrapper table is used. If that navigation throws, for
                        // example because there is no such row or relation, the grid returns to
                        // the parent instead of staying on the wrapper.
                        this.dgSchedule.NavigateTo(0, "Resources_ResDetail");
                    }
                    catch
                    {
                        dgSchedule.NavigateBack();
                    }
                }
                else
                    dgSchedule.NavigateBack();
            }
            else if (dgSchedule.DataMember == "Schedule.Schedule_OpMaterials"
                || dgSchedule.DataMember == "Schedule_OpMaterials")
            {
                //if child grid is expanding
                if (ne.Forward)
                {
                    try
                    {
                        this.dgSchedule.NavigateTo(0, "OpMaterials_OpMaterial");
                    }
                    catch
                    {
                        dgSchedule.NavigateBack();
                    }
                }
                else
                    dgSchedule.NavigateBack();
            }
        }
        #endregion

        /// <summary>
        /// Builds a RowFilter from the criteria box and rebinds the grid to the Schedule table's
        /// default view.
        /// </summary>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // Unbinding first makes the grid rebuild its rows when the same view is set again with
            // another filter; otherwise a grid left empty by one query stays empty after the next.
            dgSchedule.DataSource = null;
            if (cbNoFilter.Checked)
            {
                // With no filter, clearing RowFilter brings back every row of the table, including
                // rows hidden by a previous query.
                dsSchedule.Tables["Schedule"].DefaultView.RowFilter = string.Empty;
                dgSchedule.DataSource = dsSchedule.Tables["Schedule"].DefaultView;
            }
            else
            {
                DataView myView = dsSchedule.Tables["Schedule"].DefaultView;
                System.Text.StringBuilder filter = new System.Text.StringBuilder();

                // Each non-empty, trimmed box adds an exact-match clause ending in " and ". Single
                // quotes are doubled, so ab'c becomes 'ab''c' and stays inside the string literal.
                if (!txtMachineId.Text.Trim().Equals(string.Empty))
                    filter.Append("MachineId='" + txtMachineId.Text.Trim().Replace("'", "''") + "' and ");    
        
                if (!txtMaterialId.Text.Trim().Equals(string.Empty))
                    filter.Append("MaterialId='" + txtMaterialId.Text.Trim().Replace("'", "''") + "' and ");    
        
                if (!txtOperationId.Text.Trim().Equals(string.Empty))
                    filter.Append("OpId='" + txtOperationId.Text.Trim().Replace("'", "''") + "' and ");    
        
                if (!txtCustomerId.Text.Trim().Equals(string.Empty))
                    filter.Append("CustomerId='" + txtCustomerId.Text.Trim().Replace("'", "''") + "' and ");
        
                if (!txtCustomerOrderId.Text.Trim().Equals(string.Empty))
                    filter.Append("CustomerOrderId='" + txtCustomerOrderId.Text.Trim().Replace("'", "''") + "' and ");

                if (!txtWorkOrderId.Text.Trim().Equals(string.Empty))
                    filter.Append("WorkOrderID='" + txtWorkOrderId.Text.Trim().Replace("'", "''") + "' and ");

                // Dates in a DataView filter go between # signs, read as month/day/year; the
                // invariant culture keeps "/" from becoming the culture's date separator. The two
                // date clauses are always added, even when every text box is empty, so the filter
                // is never empty here.
                filter.Append(string.Format("OpStartTime >= #{0}# and ", dateTimePickerMin.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)));
                // The upper bound is midnight at the start of the day after the maximum date,
                // compared with "<", so an operation ending at any time on the chosen day still
                // passes. Together with the lower bound, the filter keeps only operations that lie
                // wholly inside the range.
                filter.Append(string.Format("OpEndTime < #{0}#", dateTimePickerMax.Value.AddDays(1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)));

                if (filter.ToString().EndsWith(" and "))
                    filter.Remove(filter.Length - 4, 4);
        
                // This sets the filter on the table's shared default view, so every other binding
                // to that view sees the same filtered rows.
                myView.RowFilter = filter.ToString();
        
                dgSchedule.DataSource = myView;

                filter = null;
            }
        }

        private void cbNoFilter_CheckedChanged(object sender, System.EventArgs e)
        {
        // Checking "No Filter" disables every criterion input, and unchecking it enables them
        // again. The grid changes only when Query is clicked.
        this.txtMachineId.Enabled = this.txtMaterialId.Enabled = this.txtOperationId.Enabled = this.txtCustomerId.Enabled = this.txtCustomerOrderId.Enabled = this.txtWorkOrderId.Enabled =
        this.dateTimePickerMin.Enabled = this.dateTimePickerMax.Enabled = !this.cbNoFilter.Checked;
        }	
    }
}
