/*
 * Edits the processor settings of the middleware and manages its message queues. The constructor
 * builds the controls and then loads the stored settings into them through
 * btnReadConfiguration_Click. The Save button first runs CheckValidity. If that passes, it copies
 * every tab into a Configuration.ProcessorSettings object and passes that object to
 * Common.SaveConfigurationData. The read and save handlers must use the same string keys for
 * queues, namespaces and timers ("AbortQueuePath", "Customers", "RequestProcessorTimerInterval"
 * and so on). The queue buttons create or delete local MSMQ queues by the path from
 * BuildFriendlyQueuePath, and QueueNameChanged keeps each path box in step with its name and
 * private flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using System.Messaging;

using MideVio.Neo.SharedLibrary;
using Configuration = MideVio.Neo.SharedLibrary.Configuration;

namespace NeoTestAdminConsole
{
	public partial class FrmConfigurator : System.Windows.Forms.Form
	{
        #region Member Variables

        /// <summary>
        /// Every control field below is created and laid out in InitializeComponent, so none can be
        /// used before the constructor has called it.
        /// </summary>
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TextBox txtVersion;

        private System.Windows.Forms.Label lblAppLanguage;
        private System.Windows.Forms.Label lblSchemaUri;
        private System.Windows.Forms.Label lblDataSource;
        private System.Windows.Forms.TextBox txtSchemaUri;
        private System.Windows.Forms.ComboBox cmbDataSource;
        private System.Windows.Forms.Label lblLogFilePath;
        private System.Windows.Forms.TextBox txtLogFilePath;
        private System.Windows.Forms.Label lblXmlDataSourcePath;
        private System.Windows.Forms.TextBox txtXmlDataSourcePath;
        private System.Windows.Forms.Label lblXmlDataDestinationPath;
        private System.Windows.Forms.TextBox txtXmlDataDestPath;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label lblCompanyCode;
        private System.Windows.Forms.Label lblOrderFulfillmentRule;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.CheckBox cbTraceableOrders;
        private System.Windows.Forms.ComboBox cmbOrderFulfillmentRule;
        private System.Windows.Forms.ComboBox cmbPriority;
        private System.Windows.Forms.TextBox txtTimerIntervalPlanProcessor;
        private System.Windows.Forms.TextBox txtTimerIntervalInfoProcessor;
        private System.Windows.Forms.TextBox txtTimerIntervalAbortProcessor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblInfoQueuePath;
        private System.Windows.Forms.Label lblAbortQueuePath;
        private System.Windows.Forms.Label lblProcessQueuePath;
        private System.Windows.Forms.Label lblResponseQueuePath;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtOfftimeCalendars;
        private System.Windows.Forms.Label lblOffTimeCalendars;
        private System.Windows.Forms.TextBox txtCustomers;
        private System.Windows.Forms.Label lblCustomers;
        private System.Windows.Forms.TextBox txtMaterials;
        private System.Windows.Forms.Label lblMaterials;
        private System.Windows.Forms.TextBox txtInterlocationLinks;
        private System.Windows.Forms.Label lblInterlocationLinks;
        private System.Windows.Forms.TextBox txtDemands;
        private System.Windows.Forms.Label lblDemands;
        private System.Windows.Forms.TextBox txtResources;
        private System.Windows.Forms.Label lblResources;
        private System.Windows.Forms.TextBox txtOperations;
        private System.Windows.Forms.Label lblOperations;
        private System.Windows.Forms.TextBox txtFixedProdOrders;
        private System.Windows.Forms.Label lblFixedProdOrders;
        private System.Windows.Forms.TextBox txtSuppliers;
        private System.Windows.Forms.Label lblSuppliers;
        private System.Windows.Forms.TextBox txtWorkstations;
        private System.Windows.Forms.Label lblWorkstations;
        private System.Windows.Forms.TextBox txtShifts;
        private System.Windows.Forms.Label lblShifts;
        private System.Windows.Forms.TextBox txtRoutes;
        private System.Windows.Forms.Label lblRoutes;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtStockForecasts;
        private System.Windows.Forms.Label lblStockForecasts;
        private System.Windows.Forms.TextBox txtPlannedSchedule;
        private System.Windows.Forms.Label lblPlannedSchedule;
        private System.Windows.Forms.TextBox txtPerformanceMeasures;
        private System.Windows.Forms.Label lblPerformanceMeasures;
        private System.Windows.Forms.TextBox txtPlanAlerts;
        private System.Windows.Forms.Label lblPlanAlerts;
        private System.Windows.Forms.TextBox txtMaterialReqs;
        private System.Windows.Forms.Label lblMaterialReqs;
        private System.Windows.Forms.Button btnSaveConfiguration;
		private System.Windows.Forms.TextBox txtIdleSetupGroupId;
		private System.Windows.Forms.Label lblIdleSetupGroupId;
        private System.Windows.Forms.ComboBox cmbAppLanguage;
 		private System.Windows.Forms.Button btnReadConfiguration;
        private System.Windows.Forms.TextBox txtCompanyCode;
        /// <summary>
        /// The five queue name boxes are wired to QueueNameChanged, so any change to their text
        /// rebuilds the matching path box.
        /// </summary>
        private System.Windows.Forms.TextBox txtResponseQueueName;
        private System.Windows.Forms.TextBox txtProcessQueueName;
        private System.Windows.Forms.TextBox txtAbortQueueName;
        private System.Windows.Forms.TextBox txtInfoQueueName;
        private System.Windows.Forms.Label lblRequestQueue;
        private System.Windows.Forms.TextBox txtRequestQueueName;
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// The private checkboxes start checked, and their CheckedChanged events also go to
        /// QueueNameChanged, so toggling one rebuilds the path with or without the Private$
        /// segment.
        /// </summary>
        private System.Windows.Forms.CheckBox cbReqQueuePrivate;
        private System.Windows.Forms.Label lblPrivate;
        /// <summary>
        /// The path boxes are filled by QueueNameChanged or by the stored settings, and they are
        /// saved as the MsmqData path. Editing one by hand lasts only until the next name or
        /// private-flag change for that queue.
        /// </summary>
        private System.Windows.Forms.TextBox txtRequestQueuePath;
        private System.Windows.Forms.TextBox txtInfoQueuePath;
        private System.Windows.Forms.TextBox txtAbortQueuePath;
        private System.Windows.Forms.TextBox txtProcessQueuePath;
        private System.Windows.Forms.TextBox txtResponseQueuePath;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.CheckBox cbInfoQueuePrivate;
        private System.Windows.Forms.CheckBox cbAbortQueuePrivate;
        private System.Windows.Forms.CheckBox cbProcessQueuePrivate;
        private System.Windows.Forms.CheckBox cbResponseQueuePrivate;
        private System.Windows.Forms.Button btnCreateRequestQueue;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnCreateInfoQueue;
        private System.Windows.Forms.Button btnCreateAbortQueue;
        private System.Windows.Forms.Button btnCreateProcessQueue;
        private System.Windows.Forms.Button btnCreateResponseQueue;
        private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.TabPage tabPgGeneral;
		private System.Windows.Forms.TabPage tabPgCompany;
		private System.Windows.Forms.TabPage tabPgTimers;
		private System.Windows.Forms.TabPage tabPgNamespaces;
		private System.Windows.Forms.TabPage tabPgMsgQueues;
		/// <summary>
		/// Both journal-queue fields have MaxLength 4, so the typed value can be at most 9999.
		/// CheckValidity still checks that the text parses as an integer.
		/// </summary>
		private System.Windows.Forms.TextBox txtProcessJournalQCleanupInterval;
		private System.Windows.Forms.TextBox txtMaxNumOfMsgs2KeepInQueue;
		private System.Windows.Forms.Label lblProcessJournalQCleanupInterval;
		private System.Windows.Forms.Label lblMaxNumOfMsgs2KeepInQueue;
		/// <summary>
		/// Shows the validation text next to the Save button. btnSaveConfiguration_Click sets it on
		/// failure and clears it on success.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider;
		/// <summary>
		/// Container that owns toolTip1, because the tooltip is constructed with this.components.
		/// Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Matches the position of tabPgMsgQueues, which is the fifth page added to tabControl1
        /// (zero-based 4). Pass it to ShowMe to open the form on the queue page.
        /// </summary>
        public static readonly int MESSAGEQUEUE_TAB_INDEX = 4;
        /// <summary>
        /// The service-name boxes are read-only. Their text comes from the stored TimerIntervalData
        /// and is written back with the matching interval on save.
        /// </summary>
        private System.Windows.Forms.TextBox txtServiceNameAbortProcessor;
		private System.Windows.Forms.TextBox txtServiceNameInfoProcessor;
		private System.Windows.Forms.TextBox txtServiceNamePlanProcessor;
		private System.Windows.Forms.Label lblAbortProcessor;
		private System.Windows.Forms.Label lblInfoProcessor;
		private System.Windows.Forms.Label lblPlanProcessor;
        private System.Windows.Forms.Label lblServiceName;
        private System.Windows.Forms.Label lblTimerInterval;
		private System.Windows.Forms.Button btnDeleteRequestQueue;
		private System.Windows.Forms.Button btnDeleteInfoQueue;
		private System.Windows.Forms.Button btnDeleteAbortQueue;
		private System.Windows.Forms.Button btnDeleteProcessQueue;
		private System.Windows.Forms.Button btnDeleteResponseQueue;
		private System.Windows.Forms.TabPage tabPgCplex;
        private System.Windows.Forms.Label lblCplexTempFilePath;
        private System.Windows.Forms.Button btnCplexBrowseTempFilePath;
		/// <summary>
		/// One dialog instance is reused for every Browse click. btnCplexBrowseTempFilePath_Click
		/// resets its SelectedPath each time.
		/// </summary>
		private FolderBrowserDialog folderBrowserDialog;
		private CheckBox cbCplexUseTempFileCompression;
		private TextBox txtCplexIntegralityTolerance;
		private Label lblCplexIntegralityTolerance;
		private Label lblCplexIntegralityToleranceDescription;
		private TextBox txtCplexNumberOfCpus;
		private Label lblCplexNumberOfCpus;
		private Label lblCplexSolverEmphasis;
		private ComboBox cmbCplexSolverEmphasis;
		private TextBox txtCplexTempFilePath;
		private TextBox txtCplexMaxMemoryLimit;
		private Label lblCplexMaxMemoryLimit;
		private TextBox txtDemandShipments;
		private Label lblDemandShipments;
		private TextBox txtDataIntegrityAlerts;
		private Label lblDataIntegrityAlerts;
		/// <summary>
		/// Holds the make-to-stock order id. It is trimmed and saved as OrderIdForMakeToStock, with
		/// no validation.
		/// </summary>
		private TextBox txtOderIdForMakeToStock;
		private Label lblOrderIdForMakeToStock;
	    #endregion
		/// <summary>
		/// Builds the controls, prepares them, and immediately loads the stored configuration, so
		/// the form opens showing the current settings rather than the designer defaults.
		/// </summary>
		public FrmConfigurator()
		{
			// Must run first, because every later call touches control fields that do not exist
			// until this creates them.
			InitializeComponent();
            InitializeUIControls();
            // The read handler ignores sender and e, so nulls are fine here. It must run after the
            // controls are prepared: it selects combo entries with FindStringExact, and
            // cmbPriority, cmbOrderFulfillmentRule and cmbCplexSolverEmphasis get no items from
            // the designer. On an empty list, FindStringExact returns -1 and leaves nothing
            // selected.
            btnReadConfiguration_Click(null, null);
		}

		/// <summary>
		/// Releases the components container (and with it toolTip1) only on an explicit dispose,
		/// then lets the base form release the controls.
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

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmConfigurator));
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.lblSchemaUri = new System.Windows.Forms.Label();
            this.lblDataSource = new System.Windows.Forms.Label();
            this.lblAppLanguage = new System.Windows.Forms.Label();
            this.txtSchemaUri = new System.Windows.Forms.TextBox();
            this.cmbDataSource = new System.Windows.Forms.ComboBox();
            this.lblXmlDataSourcePath = new System.Windows.Forms.Label();
            this.lblXmlDataDestinationPath = new System.Windows.Forms.Label();
            this.lblLogFilePath = new System.Windows.Forms.Label();
            this.txtLogFilePath = new System.Windows.Forms.TextBox();
            this.txtXmlDataSourcePath = new System.Windows.Forms.TextBox();
            this.txtXmlDataDestPath = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPgGeneral = new System.Windows.Forms.TabPage();
            this.txtProcessJournalQCleanupInterval = new System.Windows.Forms.TextBox();
            this.txtMaxNumOfMsgs2KeepInQueue = new System.Windows.Forms.TextBox();
            this.lblProcessJournalQCleanupInterval = new System.Windows.Forms.Label();
            this.lblMaxNumOfMsgs2KeepInQueue = new System.Windows.Forms.Label();
            this.cmbAppLanguage = new System.Windows.Forms.ComboBox();
            this.txtIdleSetupGroupId = new System.Windows.Forms.TextBox();
            this.lblIdleSetupGroupId = new System.Windows.Forms.Label();
            this.tabPgCompany = new System.Windows.Forms.TabPage();
            this.cmbPriority = new System.Windows.Forms.ComboBox();
            this.cmbOrderFulfillmentRule = new System.Windows.Forms.ComboBox();
            this.cbTraceableOrders = new System.Windows.Forms.CheckBox();
            this.txtCompanyCode = new System.Windows.Forms.TextBox();
            this.lblPriority = new System.Windows.Forms.Label();
            this.lblOrderFulfillmentRule = new System.Windows.Forms.Label();
            this.lblCompanyCode = new System.Windows.Forms.Label();
            this.tabPgTimers = new System.Windows.Forms.TabPage();
            this.txtServiceNameAbortProcessor = new System.Windows.Forms.TextBox();
            this.txtServiceNameInfoProcessor = new System.Windows.Forms.TextBox();
            this.txtServiceNamePlanProcessor = new System.Windows.Forms.TextBox();
            this.lblServiceName = new System.Windows.Forms.Label();
            this.lblTimerInterval = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAbortProcessor = new System.Windows.Forms.Label();
            this.txtTimerIntervalAbortProcessor = new System.Windows.Forms.TextBox();
            this.lblInfoProcessor = new System.Windows.Forms.Label();
            this.txtTimerIntervalInfoProcessor = new System.Windows.Forms.TextBox();
            this.lblPlanProcessor = new System.Windows.Forms.Label();
            this.txtTimerIntervalPlanProcessor = new System.Windows.Forms.TextBox();
            this.tabPgNamespaces = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtDataIntegrityAlerts = new System.Windows.Forms.TextBox();
            this.lblDataIntegrityAlerts = new System.Windows.Forms.Label();
            this.txtDemandShipments = new System.Windows.Forms.TextBox();
            this.lblDemandShipments = new System.Windows.Forms.Label();
            this.txtStockForecasts = new System.Windows.Forms.TextBox();
            this.lblStockForecasts = new System.Windows.Forms.Label();
            this.txtPlannedSchedule = new System.Windows.Forms.TextBox();
            this.lblPlannedSchedule = new System.Windows.Forms.Label();
            this.txtPerformanceMeasures = new System.Windows.Forms.TextBox();
            this.lblPerformanceMeasures = new System.Windows.Forms.Label();
            this.txtPlanAlerts = new System.Windows.Forms.TextBox();
            this.lblPlanAlerts = new System.Windows.Forms.Label();
            this.txtMaterialReqs = new System.Windows.Forms.TextBox();
            this.lblMaterialReqs = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFixedProdOrders = new System.Windows.Forms.TextBox();
            this.lblFixedProdOrders = new System.Windows.Forms.Label();
            this.txtSuppliers = new System.Windows.Forms.TextBox();
            this.lblSuppliers = new System.Windows.Forms.Label();
            this.txtWorkstations = new System.Windows.Forms.TextBox();
            this.lblWorkstations = new System.Windows.Forms.Label();
            this.txtShifts = new System.Windows.Forms.TextBox();
            this.lblShifts = new System.Windows.Forms.Label();
            this.txtRoutes = new System.Windows.Forms.TextBox();
            this.lblRoutes = new System.Windows.Forms.Label();
            this.txtOperations = new System.Windows.Forms.TextBox();
            this.lblOperations = new System.Windows.Forms.Label();
            this.txtResources = new System.Windows.Forms.TextBox();
            this.lblResources = new System.Windows.Forms.Label();
            this.txtDemands = new System.Windows.Forms.TextBox();
            this.lblDemands = new System.Windows.Forms.Label();
            this.txtInterlocationLinks = new System.Windows.Forms.TextBox();
            this.lblInterlocationLinks = new System.Windows.Forms.Label();
            this.txtMaterials = new System.Windows.Forms.TextBox();
            this.lblMaterials = new System.Windows.Forms.Label();
            this.txtCustomers = new System.Windows.Forms.TextBox();
            this.lblCustomers = new System.Windows.Forms.Label();
            this.txtOfftimeCalendars = new System.Windows.Forms.TextBox();
            this.lblOffTimeCalendars = new System.Windows.Forms.Label();
            this.tabPgMsgQueues = new System.Windows.Forms.TabPage();
            this.btnDeleteResponseQueue = new System.Windows.Forms.Button();
            this.btnDeleteProcessQueue = new System.Windows.Forms.Button();
            this.btnDeleteAbortQueue = new System.Windows.Forms.Button();
            this.btnDeleteInfoQueue = new System.Windows.Forms.Button();
            this.btnDeleteRequestQueue = new System.Windows.Forms.Button();
            this.btnCreateResponseQueue = new System.Windows.Forms.Button();
            this.btnCreateProcessQueue = new System.Windows.Forms.Button();
            this.btnCreateAbortQueue = new System.Windows.Forms.Button();
            this.btnCreateInfoQueue = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnCreateRequestQueue = new System.Windows.Forms.Button();
            this.lblPath = new System.Windows.Forms.Label();
            this.txtResponseQueuePath = new System.Windows.Forms.TextBox();
            this.txtProcessQueuePath = new System.Windows.Forms.TextBox();
            this.txtAbortQueuePath = new System.Windows.Forms.TextBox();
            this.txtInfoQueuePath = new System.Windows.Forms.TextBox();
            this.txtRequestQueuePath = new System.Windows.Forms.TextBox();
            this.cbResponseQueuePrivate = new System.Windows.Forms.CheckBox();
            this.cbProcessQueuePrivate = new System.Windows.Forms.CheckBox();
            this.cbAbortQueuePrivate = new System.Windows.Forms.CheckBox();
            this.cbInfoQueuePrivate = new System.Windows.Forms.CheckBox();
            this.lblPrivate = new System.Windows.Forms.Label();
            this.cbReqQueuePrivate = new System.Windows.Forms.CheckBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblResponseQueuePath = new System.Windows.Forms.Label();
            this.txtResponseQueueName = new System.Windows.Forms.TextBox();
            this.lblProcessQueuePath = new System.Windows.Forms.Label();
            this.txtProcessQueueName = new System.Windows.Forms.TextBox();
            this.lblAbortQueuePath = new System.Windows.Forms.Label();
            this.txtAbortQueueName = new System.Windows.Forms.TextBox();
            this.lblInfoQueuePath = new System.Windows.Forms.Label();
            this.txtInfoQueueName = new System.Windows.Forms.TextBox();
            this.lblRequestQueue = new System.Windows.Forms.Label();
            this.txtRequestQueueName = new System.Windows.Forms.TextBox();
            this.tabPgCplex = new System.Windows.Forms.TabPage();
            this.cmbCplexSolverEmphasis = new System.Windows.Forms.ComboBox();
            this.lblCplexSolverEmphasis = new System.Windows.Forms.Label();
            this.txtCplexNumberOfCpus = new System.Windows.Forms.TextBox();
            this.lblCplexNumberOfCpus = new System.Windows.Forms.Label();
            this.lblCplexIntegralityToleranceDescription = new System.Windows.Forms.Label();
            this.txtCplexIntegralityTolerance = new System.Windows.Forms.TextBox();
            this.lblCplexIntegralityTolerance = new System.Windows.Forms.Label();
            this.txtCplexMaxMemoryLimit = new System.Windows.Forms.TextBox();
            this.lblCplexMaxMemoryLimit = new System.Windows.Forms.Label();
            this.cbCplexUseTempFileCompression = new System.Windows.Forms.CheckBox();
            this.btnCplexBrowseTempFilePath = new System.Windows.Forms.Button();
            this.txtCplexTempFilePath = new System.Windows.Forms.TextBox();
            this.lblCplexTempFilePath = new System.Windows.Forms.Label();
            this.btnSaveConfiguration = new System.Windows.Forms.Button();
            this.btnReadConfiguration = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.txtOderIdForMakeToStock = new System.Windows.Forms.TextBox();
            this.lblOrderIdForMakeToStock = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPgGeneral.SuspendLayout();
            this.tabPgCompany.SuspendLayout();
            this.tabPgTimers.SuspendLayout();
            this.tabPgNamespaces.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPgMsgQueues.SuspendLayout();
            this.tabPgCplex.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(8, 24);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "Version";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(152, 24);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.TabIndex = 1;
            this.txtVersion.Text = "10";
            // 
            // lblSchemaUri
            // 
            this.lblSchemaUri.Location = new System.Drawing.Point(8, 96);
            this.lblSchemaUri.Name = "lblSchemaUri";
            this.lblSchemaUri.TabIndex = 2;
            this.lblSchemaUri.Text = "Schema Uri";
            // 
            // lblDataSource
            // 
            this.lblDataSource.Location = new System.Drawing.Point(8, 72);
            this.lblDataSource.Name = "lblDataSource";
            this.lblDataSource.TabIndex = 3;
            this.lblDataSource.Text = "Data Source";
            // 
            // lblAppLanguage
            // 
            this.lblAppLanguage.Location = new System.Drawing.Point(8, 48);
            this.lblAppLanguage.Name = "lblAppLanguage";
            this.lblAppLanguage.TabIndex = 4;
            this.lblAppLanguage.Text = "App. Language";
            // 
            // txtSchemaUri
            // 
            this.txtSchemaUri.Location = new System.Drawing.Point(152, 96);
            this.txtSchemaUri.Name = "txtSchemaUri";
            this.txtSchemaUri.Size = new System.Drawing.Size(424, 20);
            this.txtSchemaUri.TabIndex = 4;
            this.txtSchemaUri.Text = "C:\\Program Files\\MideVio\\NEO Middleware 1.0\\Resource\\Schema\\";
            // 
            // cmbDataSource
            // 
            this.cmbDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataSource.Items.AddRange(new object[] {
            "XMLFile",
            "DB"});
            this.cmbDataSource.Location = new System.Drawing.Point(152, 72);
            this.cmbDataSource.Name = "cmbDataSource";
            this.cmbDataSource.Size = new System.Drawing.Size(121, 21);
            this.cmbDataSource.TabIndex = 3;
            // 
            // lblXmlDataSourcePath
            // 
            this.lblXmlDataSourcePath.Location = new System.Drawing.Point(8, 144);
            this.lblXmlDataSourcePath.Name = "lblXmlDataSourcePath";
            this.lblXmlDataSourcePath.Size = new System.Drawing.Size(128, 23);
            this.lblXmlDataSourcePath.TabIndex = 9;
            this.lblXmlDataSourcePath.Text = "Xml Data Source Path";
            // 
            // lblXmlDataDestinationPath
            // 
            this.lblXmlDataDestinationPath.Location = new System.Drawing.Point(8, 168);
            this.lblXmlDataDestinationPath.Name = "lblXmlDataDestinationPath";
            this.lblXmlDataDestinationPath.Size = new System.Drawing.Size(138, 23);
            this.lblXmlDataDestinationPath.TabIndex = 14;
            this.lblXmlDataDestinationPath.Text = "Xml Data Destination Path";
            // 
            // lblLogFilePath
            // 
            this.lblLogFilePath.Location = new System.Drawing.Point(8, 120);
            this.lblLogFilePath.Name = "lblLogFilePath";
            this.lblLogFilePath.TabIndex = 15;
            this.lblLogFilePath.Text = "Log File Path";
            // 
            // txtLogFilePath
            // 
            this.txtLogFilePath.Location = new System.Drawing.Point(152, 120);
            this.txtLogFilePath.Name = "txtLogFilePath";
            this.txtLogFilePath.Size = new System.Drawing.Size(424, 20);
            this.txtLogFilePath.TabIndex = 5;
            this.txtLogFilePath.Text = "C:\\Program Files\\MideVio\\NEO Middleware 1.0\\Repository\\Log Files\\";
            // 
            // txtXmlDataSourcePath
            // 
            this.txtXmlDataSourcePath.Location = new System.Drawing.Point(152, 144);
            this.txtXmlDataSourcePath.Name = "txtXmlDataSourcePath";
            this.txtXmlDataSourcePath.Size = new System.Drawing.Size(424, 20);
            this.txtXmlDataSourcePath.TabIndex = 6;
            this.txtXmlDataSourcePath.Text = "C:\\Program Files\\MideVio\\NEO Middleware 1.0\\Repository\\Input Files\\";
            // 
            // txtXmlDataDestPath
            // 
            this.txtXmlDataDestPath.Location = new System.Drawing.Point(152, 168);
            this.txtXmlDataDestPath.Name = "txtXmlDataDestPath";
            this.txtXmlDataDestPath.Size = new System.Drawing.Size(424, 20);
            this.txtXmlDataDestPath.TabIndex = 7;
            this.txtXmlDataDestPath.Text = "C:\\Program Files\\MideVio\\NEO Middleware 1.0\\Repository\\Output Files\\";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPgGeneral);
            this.tabControl1.Controls.Add(this.tabPgCompany);
            this.tabControl1.Controls.Add(this.tabPgTimers);
            this.tabControl1.Controls.Add(this.tabPgNamespaces);
            this.tabControl1.Controls.Add(this.tabPgMsgQueues);
            this.tabControl1.Controls.Add(this.tabPgCplex);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(640, 384);
            this.tabControl1.TabIndex = 19;
            // 
            // tabPgGeneral
            // 
            this.tabPgGeneral.Controls.Add(this.txtOderIdForMakeToStock);
            this.tabPgGeneral.Controls.Add(this.lblOrderIdForMakeToStock);
            this.tabPgGeneral.Controls.Add(this.txtProcessJournalQCleanupInterval);
            this.tabPgGeneral.Controls.Add(this.txtMaxNumOfMsgs2KeepInQueue);
            this.tabPgGeneral.Controls.Add(this.lblProcessJournalQCleanupInterval);
            this.tabPgGeneral.Controls.Add(this.lblMaxNumOfMsgs2KeepInQueue);
            this.tabPgGeneral.Controls.Add(this.cmbAppLanguage);
            this.tabPgGeneral.Controls.Add(this.txtIdleSetupGroupId);
            this.tabPgGeneral.Controls.Add(this.lblIdleSetupGroupId);
            this.tabPgGeneral.Controls.Add(this.cmbDataSource);
            this.tabPgGeneral.Controls.Add(this.lblVersion);
            this.tabPgGeneral.Controls.Add(this.txtSchemaUri);
            this.tabPgGeneral.Controls.Add(this.lblXmlDataDestinationPath);
            this.tabPgGeneral.Controls.Add(this.txtLogFilePath);
            this.tabPgGeneral.Controls.Add(this.txtVersion);
            this.tabPgGeneral.Controls.Add(this.lblAppLanguage);
            this.tabPgGeneral.Controls.Add(this.txtXmlDataSourcePath);
            this.tabPgGeneral.Controls.Add(this.lblLogFilePath);
            this.tabPgGeneral.Controls.Add(this.lblXmlDataSourcePath);
            this.tabPgGeneral.Controls.Add(this.lblDataSource);
            this.tabPgGeneral.Controls.Add(this.lblSchemaUri);
            this.tabPgGeneral.Controls.Add(this.txtXmlDataDestPath);
            this.tabPgGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPgGeneral.Name = "tabPgGeneral";
            this.tabPgGeneral.Size = new System.Drawing.Size(632, 358);
            this.tabPgGeneral.TabIndex = 0;
            this.tabPgGeneral.Text = "General Settings";
            // 
            // txtProcessJournalQCleanupInterval
            // 
            this.txtProcessJournalQCleanupInterval.Location = new System.Drawing.Point(416, 224);
            this.txtProcessJournalQCleanupInterval.MaxLength = 4;
            this.txtProcessJournalQCleanupInterval.Name = "txtProcessJournalQCleanupInterval";
            this.txtProcessJournalQCleanupInterval.Size = new System.Drawing.Size(32, 20);
            this.txtProcessJournalQCleanupInterval.TabIndex = 29;
            this.txtProcessJournalQCleanupInterval.Text = "60";
            // 
            // txtMaxNumOfMsgs2KeepInQueue
            // 
            this.txtMaxNumOfMsgs2KeepInQueue.Location = new System.Drawing.Point(152, 224);
            this.txtMaxNumOfMsgs2KeepInQueue.MaxLength = 4;
            this.txtMaxNumOfMsgs2KeepInQueue.Name = "txtMaxNumOfMsgs2KeepInQueue";
            this.txtMaxNumOfMsgs2KeepInQueue.TabIndex = 28;
            this.txtMaxNumOfMsgs2KeepInQueue.Text = "200";
            // 
            // lblProcessJournalQCleanupInterval
            // 
            this.lblProcessJournalQCleanupInterval.Location = new System.Drawing.Point(264, 224);
            this.lblProcessJournalQCleanupInterval.Name = "lblProcessJournalQCleanupInterval";
            this.lblProcessJournalQCleanupInterval.Size = new System.Drawing.Size(149, 30);
            this.lblProcessJournalQCleanupInterval.TabIndex = 27;
            this.lblProcessJournalQCleanupInterval.Text = "Process Journal Queue Cleanup Interval (in minutes)";
            // 
            // lblMaxNumOfMsgs2KeepInQueue
            // 
            this.lblMaxNumOfMsgs2KeepInQueue.Location = new System.Drawing.Point(8, 216);
            this.lblMaxNumOfMsgs2KeepInQueue.Name = "lblMaxNumOfMsgs2KeepInQueue";
            this.lblMaxNumOfMsgs2KeepInQueue.Size = new System.Drawing.Size(144, 40);
            this.lblMaxNumOfMsgs2KeepInQueue.TabIndex = 26;
            this.lblMaxNumOfMsgs2KeepInQueue.Text = "Max. Number of Messages To Keep in Process Journal Message Queue";
            // 
            // cmbAppLanguage
            // 
            this.cmbAppLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAppLanguage.Items.AddRange(new object[] {
            "XMLFile",
            "DB"});
            this.cmbAppLanguage.Location = new System.Drawing.Point(152, 48);
            this.cmbAppLanguage.Name = "cmbAppLanguage";
            this.cmbAppLanguage.Size = new System.Drawing.Size(121, 21);
            this.cmbAppLanguage.TabIndex = 2;
            // 
            // txtIdleSetupGroupId
            // 
            this.txtIdleSetupGroupId.Location = new System.Drawing.Point(152, 192);
            this.txtIdleSetupGroupId.Name = "txtIdleSetupGroupId";
            this.txtIdleSetupGroupId.TabIndex = 8;
            this.txtIdleSetupGroupId.Text = "0";
            // 
            // lblIdleSetupGroupId
            // 
            this.lblIdleSetupGroupId.Location = new System.Drawing.Point(8, 192);
            this.lblIdleSetupGroupId.Name = "lblIdleSetupGroupId";
            this.lblIdleSetupGroupId.Size = new System.Drawing.Size(112, 23);
            this.lblIdleSetupGroupId.TabIndex = 19;
            this.lblIdleSetupGroupId.Text = "Idle Setup Group Id";
            // 
            // tabPgCompany
            // 
            this.tabPgCompany.Controls.Add(this.cmbPriority);
            this.tabPgCompany.Controls.Add(this.cmbOrderFulfillmentRule);
            this.tabPgCompany.Controls.Add(this.cbTraceableOrders);
            this.tabPgCompany.Controls.Add(this.txtCompanyCode);
            this.tabPgCompany.Controls.Add(this.lblPriority);
            this.tabPgCompany.Controls.Add(this.lblOrderFulfillmentRule);
            this.tabPgCompany.Controls.Add(this.lblCompanyCode);
            this.tabPgCompany.Location = new System.Drawing.Point(4, 22);
            this.tabPgCompany.Name = "tabPgCompany";
            this.tabPgCompany.Size = new System.Drawing.Size(632, 358);
            this.tabPgCompany.TabIndex = 1;
            this.tabPgCompany.Text = "Company Settings";
            // 
            // cmbPriority
            // 
            this.cmbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriority.Location = new System.Drawing.Point(128, 64);
            this.cmbPriority.Name = "cmbPriority";
            this.cmbPriority.Size = new System.Drawing.Size(136, 21);
            this.cmbPriority.TabIndex = 11;
            // 
            // cmbOrderFulfillmentRule
            // 
            this.cmbOrderFulfillmentRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderFulfillmentRule.Location = new System.Drawing.Point(128, 40);
            this.cmbOrderFulfillmentRule.Name = "cmbOrderFulfillmentRule";
            this.cmbOrderFulfillmentRule.Size = new System.Drawing.Size(136, 21);
            this.cmbOrderFulfillmentRule.TabIndex = 10;
            // 
            // cbTraceableOrders
            // 
            this.cbTraceableOrders.Location = new System.Drawing.Point(8, 96);
            this.cbTraceableOrders.Name = "cbTraceableOrders";
            this.cbTraceableOrders.Size = new System.Drawing.Size(128, 24);
            this.cbTraceableOrders.TabIndex = 12;
            this.cbTraceableOrders.Text = "Traceable Orders";
            // 
            // txtCompanyCode
            // 
            this.txtCompanyCode.Location = new System.Drawing.Point(128, 16);
            this.txtCompanyCode.Name = "txtCompanyCode";
            this.txtCompanyCode.Size = new System.Drawing.Size(128, 20);
            this.txtCompanyCode.TabIndex = 9;
            this.txtCompanyCode.Text = "0";
            // 
            // lblPriority
            // 
            this.lblPriority.Location = new System.Drawing.Point(8, 64);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.TabIndex = 2;
            this.lblPriority.Text = "Priority";
            // 
            // lblOrderFulfillmentRule
            // 
            this.lblOrderFulfillmentRule.Location = new System.Drawing.Point(8, 40);
            this.lblOrderFulfillmentRule.Name = "lblOrderFulfillmentRule";
            this.lblOrderFulfillmentRule.Size = new System.Drawing.Size(120, 23);
            this.lblOrderFulfillmentRule.TabIndex = 1;
            this.lblOrderFulfillmentRule.Text = "Order Fulfillment Rule";
            // 
            // lblCompanyCode
            // 
            this.lblCompanyCode.Location = new System.Drawing.Point(8, 16);
            this.lblCompanyCode.Name = "lblCompanyCode";
            this.lblCompanyCode.TabIndex = 0;
            this.lblCompanyCode.Text = "Company Code";
            // 
            // tabPgTimers
            // 
            this.tabPgTimers.Controls.Add(this.txtServiceNameAbortProcessor);
            this.tabPgTimers.Controls.Add(this.txtServiceNameInfoProcessor);
            this.tabPgTimers.Controls.Add(this.txtServiceNamePlanProcessor);
            this.tabPgTimers.Controls.Add(this.lblServiceName);
            this.tabPgTimers.Controls.Add(this.lblTimerInterval);
            this.tabPgTimers.Controls.Add(this.label1);
            this.tabPgTimers.Controls.Add(this.lblAbortProcessor);
            this.tabPgTimers.Controls.Add(this.txtTimerIntervalAbortProcessor);
            this.tabPgTimers.Controls.Add(this.lblInfoProcessor);
            this.tabPgTimers.Controls.Add(this.txtTimerIntervalInfoProcessor);
            this.tabPgTimers.Controls.Add(this.lblPlanProcessor);
            this.tabPgTimers.Controls.Add(this.txtTimerIntervalPlanProcessor);
            this.tabPgTimers.Location = new System.Drawing.Point(4, 22);
            this.tabPgTimers.Name = "tabPgTimers";
            this.tabPgTimers.Size = new System.Drawing.Size(632, 358);
            this.tabPgTimers.TabIndex = 2;
            this.tabPgTimers.Text = "Timer Intervals";
            // 
            // txtServiceNameAbortProcessor
            // 
            this.txtServiceNameAbortProcessor.Location = new System.Drawing.Point(232, 88);
            this.txtServiceNameAbortProcessor.Name = "txtServiceNameAbortProcessor";
            this.txtServiceNameAbortProcessor.ReadOnly = true;
            this.txtServiceNameAbortProcessor.Size = new System.Drawing.Size(152, 20);
            this.txtServiceNameAbortProcessor.TabIndex = 20;
            this.txtServiceNameAbortProcessor.Text = "NeoAbortRequestProcessor";
            // 
            // txtServiceNameInfoProcessor
            // 
            this.txtServiceNameInfoProcessor.Location = new System.Drawing.Point(232, 64);
            this.txtServiceNameInfoProcessor.Name = "txtServiceNameInfoProcessor";
            this.txtServiceNameInfoProcessor.ReadOnly = true;
            this.txtServiceNameInfoProcessor.Size = new System.Drawing.Size(152, 20);
            this.txtServiceNameInfoProcessor.TabIndex = 19;
            this.txtServiceNameInfoProcessor.Text = "NeoInfoRequestProcessor";
            // 
            // txtServiceNamePlanProcessor
            // 
            this.txtServiceNamePlanProcessor.Location = new System.Drawing.Point(232, 40);
            this.txtServiceNamePlanProcessor.Name = "txtServiceNamePlanProcessor";
            this.txtServiceNamePlanProcessor.ReadOnly = true;
            this.txtServiceNamePlanProcessor.Size = new System.Drawing.Size(152, 20);
            this.txtServiceNamePlanProcessor.TabIndex = 18;
            this.txtServiceNamePlanProcessor.Text = "NeoPlanRequestProcessor";
            // 
            // lblServiceName
            // 
            this.lblServiceName.Location = new System.Drawing.Point(232, 16);
            this.lblServiceName.Name = "lblServiceName";
            this.lblServiceName.Size = new System.Drawing.Size(84, 16);
            this.lblServiceName.TabIndex = 17;
            this.lblServiceName.Text = "Service Name";
            // 
            // lblTimerInterval
            // 
            this.lblTimerInterval.Location = new System.Drawing.Point(120, 16);
            this.lblTimerInterval.Name = "lblTimerInterval";
            this.lblTimerInterval.Size = new System.Drawing.Size(84, 16);
            this.lblTimerInterval.TabIndex = 16;
            this.lblTimerInterval.Text = "Timer Interval";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label1.Location = new System.Drawing.Point(16, 136);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(408, 40);
            this.label1.TabIndex = 8;
            this.label1.Text = "Enter timer intervals in milliseconds. For example: enter 15000 for 15 seconds.";
            // 
            // lblAbortProcessor
            // 
            this.lblAbortProcessor.Location = new System.Drawing.Point(16, 88);
            this.lblAbortProcessor.Name = "lblAbortProcessor";
            this.lblAbortProcessor.Size = new System.Drawing.Size(96, 23);
            this.lblAbortProcessor.TabIndex = 6;
            this.lblAbortProcessor.Text = "Abort Processor";
            // 
            // txtTimerIntervalAbortProcessor
            // 
            this.txtTimerIntervalAbortProcessor.Location = new System.Drawing.Point(120, 88);
            this.txtTimerIntervalAbortProcessor.Name = "txtTimerIntervalAbortProcessor";
            this.txtTimerIntervalAbortProcessor.TabIndex = 15;
            this.txtTimerIntervalAbortProcessor.Text = "20000";
            // 
            // lblInfoProcessor
            // 
            this.lblInfoProcessor.Location = new System.Drawing.Point(16, 64);
            this.lblInfoProcessor.Name = "lblInfoProcessor";
            this.lblInfoProcessor.Size = new System.Drawing.Size(96, 23);
            this.lblInfoProcessor.TabIndex = 4;
            this.lblInfoProcessor.Text = "Info Processor";
            // 
            // txtTimerIntervalInfoProcessor
            // 
            this.txtTimerIntervalInfoProcessor.Location = new System.Drawing.Point(120, 64);
            this.txtTimerIntervalInfoProcessor.Name = "txtTimerIntervalInfoProcessor";
            this.txtTimerIntervalInfoProcessor.TabIndex = 14;
            this.txtTimerIntervalInfoProcessor.Text = "20000";
            // 
            // lblPlanProcessor
            // 
            this.lblPlanProcessor.Location = new System.Drawing.Point(16, 40);
            this.lblPlanProcessor.Name = "lblPlanProcessor";
            this.lblPlanProcessor.Size = new System.Drawing.Size(96, 23);
            this.lblPlanProcessor.TabIndex = 2;
            this.lblPlanProcessor.Text = "Plan Processor";
            // 
            // txtTimerIntervalPlanProcessor
            // 
            this.txtTimerIntervalPlanProcessor.Location = new System.Drawing.Point(120, 40);
            this.txtTimerIntervalPlanProcessor.Name = "txtTimerIntervalPlanProcessor";
            this.txtTimerIntervalPlanProcessor.TabIndex = 13;
            this.txtTimerIntervalPlanProcessor.Text = "15000";
            // 
            // tabPgNamespaces
            // 
            this.tabPgNamespaces.Controls.Add(this.panel1);
            this.tabPgNamespaces.Controls.Add(this.groupBox2);
            this.tabPgNamespaces.Controls.Add(this.groupBox1);
            this.tabPgNamespaces.Location = new System.Drawing.Point(4, 22);
            this.tabPgNamespaces.Name = "tabPgNamespaces";
            this.tabPgNamespaces.Size = new System.Drawing.Size(632, 358);
            this.tabPgNamespaces.TabIndex = 3;
            this.tabPgNamespaces.Text = "Namespaces";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.Location = new System.Drawing.Point(8, 192);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(576, 8);
            this.panel1.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtDataIntegrityAlerts);
            this.groupBox2.Controls.Add(this.lblDataIntegrityAlerts);
            this.groupBox2.Controls.Add(this.txtDemandShipments);
            this.groupBox2.Controls.Add(this.lblDemandShipments);
            this.groupBox2.Controls.Add(this.txtStockForecasts);
            this.groupBox2.Controls.Add(this.lblStockForecasts);
            this.groupBox2.Controls.Add(this.txtPlannedSchedule);
            this.groupBox2.Controls.Add(this.lblPlannedSchedule);
            this.groupBox2.Controls.Add(this.txtPerformanceMeasures);
            this.groupBox2.Controls.Add(this.lblPerformanceMeasures);
            this.groupBox2.Controls.Add(this.txtPlanAlerts);
            this.groupBox2.Controls.Add(this.lblPlanAlerts);
            this.groupBox2.Controls.Add(this.txtMaterialReqs);
            this.groupBox2.Controls.Add(this.lblMaterialReqs);
            this.groupBox2.Location = new System.Drawing.Point(8, 208);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(600, 136);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Output Xml File Namespaces";
            // 
            // txtDataIntegrityAlerts
            // 
            this.txtDataIntegrityAlerts.Location = new System.Drawing.Point(120, 96);
            this.txtDataIntegrityAlerts.Name = "txtDataIntegrityAlerts";
            this.txtDataIntegrityAlerts.Size = new System.Drawing.Size(168, 20);
            this.txtDataIntegrityAlerts.TabIndex = 35;
            this.txtDataIntegrityAlerts.Text = "NeoDataIntegrityAlertSchema.xsd";
            // 
            // lblDataIntegrityAlerts
            // 
            this.lblDataIntegrityAlerts.Location = new System.Drawing.Point(10, 96);
            this.lblDataIntegrityAlerts.Name = "lblDataIntegrityAlerts";
            this.lblDataIntegrityAlerts.Size = new System.Drawing.Size(150, 23);
            this.lblDataIntegrityAlerts.TabIndex = 36;
            this.lblDataIntegrityAlerts.Text = "DataIntegrityAlerts";
            // 
            // txtDemandShipments
            // 
            this.txtDemandShipments.Location = new System.Drawing.Point(408, 72);
            this.txtDemandShipments.Name = "txtDemandShipments";
            this.txtDemandShipments.Size = new System.Drawing.Size(168, 20);
            this.txtDemandShipments.TabIndex = 33;
            this.txtDemandShipments.Text = "NeoDemandShipmentSchema.xsd";
            // 
            // lblDemandShipments
            // 
            this.lblDemandShipments.Location = new System.Drawing.Point(296, 72);
            this.lblDemandShipments.Name = "lblDemandShipments";
            this.lblDemandShipments.Size = new System.Drawing.Size(104, 23);
            this.lblDemandShipments.TabIndex = 34;
            this.lblDemandShipments.Text = "DemandShipments";
            // 
            // txtStockForecasts
            // 
            this.txtStockForecasts.Location = new System.Drawing.Point(408, 48);
            this.txtStockForecasts.Name = "txtStockForecasts";
            this.txtStockForecasts.Size = new System.Drawing.Size(168, 20);
            this.txtStockForecasts.TabIndex = 31;
            this.txtStockForecasts.Text = "NeoStockForecastSchema.xsd";
            // 
            // lblStockForecasts
            // 
            this.lblStockForecasts.Location = new System.Drawing.Point(296, 48);
            this.lblStockForecasts.Name = "lblStockForecasts";
            this.lblStockForecasts.Size = new System.Drawing.Size(93, 23);
            this.lblStockForecasts.TabIndex = 32;
            this.lblStockForecasts.Text = "StockForecasts";
            // 
            // txtPlannedSchedule
            // 
            this.txtPlannedSchedule.Location = new System.Drawing.Point(408, 24);
            this.txtPlannedSchedule.Name = "txtPlannedSchedule";
            this.txtPlannedSchedule.Size = new System.Drawing.Size(168, 20);
            this.txtPlannedSchedule.TabIndex = 30;
            this.txtPlannedSchedule.Text = "NeoScheduleSchema.xsd";
            // 
            // lblPlannedSchedule
            // 
            this.lblPlannedSchedule.Location = new System.Drawing.Point(296, 24);
            this.lblPlannedSchedule.Name = "lblPlannedSchedule";
            this.lblPlannedSchedule.Size = new System.Drawing.Size(96, 23);
            this.lblPlannedSchedule.TabIndex = 30;
            this.lblPlannedSchedule.Text = "PlannedSchedule";
            // 
            // txtPerformanceMeasures
            // 
            this.txtPerformanceMeasures.Location = new System.Drawing.Point(120, 72);
            this.txtPerformanceMeasures.Name = "txtPerformanceMeasures";
            this.txtPerformanceMeasures.Size = new System.Drawing.Size(168, 20);
            this.txtPerformanceMeasures.TabIndex = 29;
            this.txtPerformanceMeasures.Text = "NeoPlanPerformanceMeasuresSchema.xsd";
            // 
            // lblPerformanceMeasures
            // 
            this.lblPerformanceMeasures.Location = new System.Drawing.Point(10, 72);
            this.lblPerformanceMeasures.Name = "lblPerformanceMeasures";
            this.lblPerformanceMeasures.Size = new System.Drawing.Size(150, 23);
            this.lblPerformanceMeasures.TabIndex = 28;
            this.lblPerformanceMeasures.Text = "PerformanceMeasures";
            // 
            // txtPlanAlerts
            // 
            this.txtPlanAlerts.Location = new System.Drawing.Point(120, 48);
            this.txtPlanAlerts.Name = "txtPlanAlerts";
            this.txtPlanAlerts.Size = new System.Drawing.Size(168, 20);
            this.txtPlanAlerts.TabIndex = 28;
            this.txtPlanAlerts.Text = "NeoPlanAlertSchema.xsd";
            // 
            // lblPlanAlerts
            // 
            this.lblPlanAlerts.Location = new System.Drawing.Point(10, 48);
            this.lblPlanAlerts.Name = "lblPlanAlerts";
            this.lblPlanAlerts.Size = new System.Drawing.Size(93, 23);
            this.lblPlanAlerts.TabIndex = 26;
            this.lblPlanAlerts.Text = "PlanAlerts";
            // 
            // txtMaterialReqs
            // 
            this.txtMaterialReqs.Location = new System.Drawing.Point(120, 24);
            this.txtMaterialReqs.Name = "txtMaterialReqs";
            this.txtMaterialReqs.Size = new System.Drawing.Size(168, 20);
            this.txtMaterialReqs.TabIndex = 27;
            this.txtMaterialReqs.Text = "NeoMaterialRequirementSchema.xsd";
            // 
            // lblMaterialReqs
            // 
            this.lblMaterialReqs.Location = new System.Drawing.Point(10, 24);
            this.lblMaterialReqs.Name = "lblMaterialReqs";
            this.lblMaterialReqs.Size = new System.Drawing.Size(96, 23);
            this.lblMaterialReqs.TabIndex = 24;
            this.lblMaterialReqs.Text = "MaterialReqs";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtFixedProdOrders);
            this.groupBox1.Controls.Add(this.lblFixedProdOrders);
            this.groupBox1.Controls.Add(this.txtSuppliers);
            this.groupBox1.Controls.Add(this.lblSuppliers);
            this.groupBox1.Controls.Add(this.txtWorkstations);
            this.groupBox1.Controls.Add(this.lblWorkstations);
            this.groupBox1.Controls.Add(this.txtShifts);
            this.groupBox1.Controls.Add(this.lblShifts);
            this.groupBox1.Controls.Add(this.txtRoutes);
            this.groupBox1.Controls.Add(this.lblRoutes);
            this.groupBox1.Controls.Add(this.txtOperations);
            this.groupBox1.Controls.Add(this.lblOperations);
            this.groupBox1.Controls.Add(this.txtResources);
            this.groupBox1.Controls.Add(this.lblResources);
            this.groupBox1.Controls.Add(this.txtDemands);
            this.groupBox1.Controls.Add(this.lblDemands);
            this.groupBox1.Controls.Add(this.txtInterlocationLinks);
            this.groupBox1.Controls.Add(this.lblInterlocationLinks);
            this.groupBox1.Controls.Add(this.txtMaterials);
            this.groupBox1.Controls.Add(this.lblMaterials);
            this.groupBox1.Controls.Add(this.txtCustomers);
            this.groupBox1.Controls.Add(this.lblCustomers);
            this.groupBox1.Controls.Add(this.txtOfftimeCalendars);
            this.groupBox1.Controls.Add(this.lblOffTimeCalendars);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 176);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Input Xml File Namespaces";
            // 
            // txtFixedProdOrders
            // 
            this.txtFixedProdOrders.Location = new System.Drawing.Point(408, 144);
            this.txtFixedProdOrders.Name = "txtFixedProdOrders";
            this.txtFixedProdOrders.Size = new System.Drawing.Size(168, 20);
            this.txtFixedProdOrders.TabIndex = 26;
            this.txtFixedProdOrders.Text = "NeoPlannedProductionOrderSchema.xsd";
            // 
            // lblFixedProdOrders
            // 
            this.lblFixedProdOrders.Location = new System.Drawing.Point(296, 144);
            this.lblFixedProdOrders.Name = "lblFixedProdOrders";
            this.lblFixedProdOrders.Size = new System.Drawing.Size(93, 23);
            this.lblFixedProdOrders.TabIndex = 28;
            this.lblFixedProdOrders.Text = "FixedProdOrders";
            // 
            // txtSuppliers
            // 
            this.txtSuppliers.Location = new System.Drawing.Point(408, 120);
            this.txtSuppliers.Name = "txtSuppliers";
            this.txtSuppliers.Size = new System.Drawing.Size(168, 20);
            this.txtSuppliers.TabIndex = 25;
            this.txtSuppliers.Text = "NeoSupplierSchema.xsd";
            // 
            // lblSuppliers
            // 
            this.lblSuppliers.Location = new System.Drawing.Point(296, 120);
            this.lblSuppliers.Name = "lblSuppliers";
            this.lblSuppliers.Size = new System.Drawing.Size(93, 23);
            this.lblSuppliers.TabIndex = 26;
            this.lblSuppliers.Text = "Suppliers";
            // 
            // txtWorkstations
            // 
            this.txtWorkstations.Location = new System.Drawing.Point(408, 96);
            this.txtWorkstations.Name = "txtWorkstations";
            this.txtWorkstations.Size = new System.Drawing.Size(168, 20);
            this.txtWorkstations.TabIndex = 24;
            this.txtWorkstations.Text = "NeoWorkstationSchema.xsd";
            // 
            // lblWorkstations
            // 
            this.lblWorkstations.Location = new System.Drawing.Point(296, 96);
            this.lblWorkstations.Name = "lblWorkstations";
            this.lblWorkstations.Size = new System.Drawing.Size(93, 23);
            this.lblWorkstations.TabIndex = 24;
            this.lblWorkstations.Text = "Workstations";
            // 
            // txtShifts
            // 
            this.txtShifts.Location = new System.Drawing.Point(408, 72);
            this.txtShifts.Name = "txtShifts";
            this.txtShifts.Size = new System.Drawing.Size(168, 20);
            this.txtShifts.TabIndex = 23;
            this.txtShifts.Text = "NeoShiftSchema.xsd";
            // 
            // lblShifts
            // 
            this.lblShifts.Location = new System.Drawing.Point(296, 72);
            this.lblShifts.Name = "lblShifts";
            this.lblShifts.Size = new System.Drawing.Size(93, 23);
            this.lblShifts.TabIndex = 22;
            this.lblShifts.Text = "Shifts";
            // 
            // txtRoutes
            // 
            this.txtRoutes.Location = new System.Drawing.Point(408, 48);
            this.txtRoutes.Name = "txtRoutes";
            this.txtRoutes.Size = new System.Drawing.Size(168, 20);
            this.txtRoutes.TabIndex = 22;
            this.txtRoutes.Text = "NeoRouteSchema.xsd";
            // 
            // lblRoutes
            // 
            this.lblRoutes.Location = new System.Drawing.Point(296, 48);
            this.lblRoutes.Name = "lblRoutes";
            this.lblRoutes.Size = new System.Drawing.Size(93, 23);
            this.lblRoutes.TabIndex = 20;
            this.lblRoutes.Text = "Routes";
            // 
            // txtOperations
            // 
            this.txtOperations.Location = new System.Drawing.Point(408, 24);
            this.txtOperations.Name = "txtOperations";
            this.txtOperations.Size = new System.Drawing.Size(168, 20);
            this.txtOperations.TabIndex = 21;
            this.txtOperations.Text = "NeoOperationSchema.xsd";
            // 
            // lblOperations
            // 
            this.lblOperations.Location = new System.Drawing.Point(296, 24);
            this.lblOperations.Name = "lblOperations";
            this.lblOperations.Size = new System.Drawing.Size(96, 23);
            this.lblOperations.TabIndex = 18;
            this.lblOperations.Text = "Operations";
            // 
            // txtResources
            // 
            this.txtResources.Location = new System.Drawing.Point(120, 144);
            this.txtResources.Name = "txtResources";
            this.txtResources.Size = new System.Drawing.Size(168, 20);
            this.txtResources.TabIndex = 20;
            this.txtResources.Text = "NeoResourceSchema.xsd";
            // 
            // lblResources
            // 
            this.lblResources.Location = new System.Drawing.Point(8, 144);
            this.lblResources.Name = "lblResources";
            this.lblResources.Size = new System.Drawing.Size(93, 23);
            this.lblResources.TabIndex = 16;
            this.lblResources.Text = "Resources";
            // 
            // txtDemands
            // 
            this.txtDemands.Location = new System.Drawing.Point(120, 120);
            this.txtDemands.Name = "txtDemands";
            this.txtDemands.Size = new System.Drawing.Size(168, 20);
            this.txtDemands.TabIndex = 19;
            this.txtDemands.Text = "NeoDemandSchema.xsd";
            // 
            // lblDemands
            // 
            this.lblDemands.Location = new System.Drawing.Point(8, 120);
            this.lblDemands.Name = "lblDemands";
            this.lblDemands.Size = new System.Drawing.Size(93, 23);
            this.lblDemands.TabIndex = 14;
            this.lblDemands.Text = "Demands";
            // 
            // txtInterlocationLinks
            // 
            this.txtInterlocationLinks.Location = new System.Drawing.Point(120, 96);
            this.txtInterlocationLinks.Name = "txtInterlocationLinks";
            this.txtInterlocationLinks.Size = new System.Drawing.Size(168, 20);
            this.txtInterlocationLinks.TabIndex = 13;
            this.txtInterlocationLinks.Text = "NeoInterlocationLinkSchema.xsd";
            // 
            // lblInterlocationLinks
            // 
            this.lblInterlocationLinks.Location = new System.Drawing.Point(8, 96);
            this.lblInterlocationLinks.Name = "lblInterlocationLinks";
            this.lblInterlocationLinks.Size = new System.Drawing.Size(93, 23);
            this.lblInterlocationLinks.TabIndex = 12;
            this.lblInterlocationLinks.Text = "InterlocationLinks";
            // 
            // txtMaterials
            // 
            this.txtMaterials.Location = new System.Drawing.Point(120, 72);
            this.txtMaterials.Name = "txtMaterials";
            this.txtMaterials.Size = new System.Drawing.Size(168, 20);
            this.txtMaterials.TabIndex = 18;
            this.txtMaterials.Text = "NeoMaterialSchema.xsd";
            // 
            // lblMaterials
            // 
            this.lblMaterials.Location = new System.Drawing.Point(8, 72);
            this.lblMaterials.Name = "lblMaterials";
            this.lblMaterials.Size = new System.Drawing.Size(93, 23);
            this.lblMaterials.TabIndex = 10;
            this.lblMaterials.Text = "Materials";
            // 
            // txtCustomers
            // 
            this.txtCustomers.Location = new System.Drawing.Point(120, 48);
            this.txtCustomers.Name = "txtCustomers";
            this.txtCustomers.Size = new System.Drawing.Size(168, 20);
            this.txtCustomers.TabIndex = 17;
            this.txtCustomers.Text = "NeoCustomerSchema.xsd";
            // 
            // lblCustomers
            // 
            this.lblCustomers.Location = new System.Drawing.Point(8, 48);
            this.lblCustomers.Name = "lblCustomers";
            this.lblCustomers.Size = new System.Drawing.Size(93, 23);
            this.lblCustomers.TabIndex = 8;
            this.lblCustomers.Text = "Customers";
            // 
            // txtOfftimeCalendars
            // 
            this.txtOfftimeCalendars.Location = new System.Drawing.Point(120, 24);
            this.txtOfftimeCalendars.Name = "txtOfftimeCalendars";
            this.txtOfftimeCalendars.Size = new System.Drawing.Size(168, 20);
            this.txtOfftimeCalendars.TabIndex = 16;
            this.txtOfftimeCalendars.Text = "NeoOffTimeCalendarSchema.xsd";
            // 
            // lblOffTimeCalendars
            // 
            this.lblOffTimeCalendars.Location = new System.Drawing.Point(8, 24);
            this.lblOffTimeCalendars.Name = "lblOffTimeCalendars";
            this.lblOffTimeCalendars.Size = new System.Drawing.Size(96, 23);
            this.lblOffTimeCalendars.TabIndex = 6;
            this.lblOffTimeCalendars.Text = "OffTimeCalendars";
            // 
            // tabPgMsgQueues
            // 
            this.tabPgMsgQueues.Controls.Add(this.btnDeleteResponseQueue);
            this.tabPgMsgQueues.Controls.Add(this.btnDeleteProcessQueue);
            this.tabPgMsgQueues.Controls.Add(this.btnDeleteAbortQueue);
            this.tabPgMsgQueues.Controls.Add(this.btnDeleteInfoQueue);
            this.tabPgMsgQueues.Controls.Add(this.btnDeleteRequestQueue);
            this.tabPgMsgQueues.Controls.Add(this.btnCreateResponseQueue);
            this.tabPgMsgQueues.Controls.Add(this.btnCreateProcessQueue);
            this.tabPgMsgQueues.Controls.Add(this.btnCreateAbortQueue);
            this.tabPgMsgQueues.Controls.Add(this.btnCreateInfoQueue);
            this.tabPgMsgQueues.Controls.Add(this.lblMessage);
            this.tabPgMsgQueues.Controls.Add(this.btnCreateRequestQueue);
            this.tabPgMsgQueues.Controls.Add(this.lblPath);
            this.tabPgMsgQueues.Controls.Add(this.txtResponseQueuePath);
            this.tabPgMsgQueues.Controls.Add(this.txtProcessQueuePath);
            this.tabPgMsgQueues.Controls.Add(this.txtAbortQueuePath);
            this.tabPgMsgQueues.Controls.Add(this.txtInfoQueuePath);
            this.tabPgMsgQueues.Controls.Add(this.txtRequestQueuePath);
            this.tabPgMsgQueues.Controls.Add(this.cbResponseQueuePrivate);
            this.tabPgMsgQueues.Controls.Add(this.cbProcessQueuePrivate);
            this.tabPgMsgQueues.Controls.Add(this.cbAbortQueuePrivate);
            this.tabPgMsgQueues.Controls.Add(this.cbInfoQueuePrivate);
            this.tabPgMsgQueues.Controls.Add(this.lblPrivate);
            this.tabPgMsgQueues.Controls.Add(this.cbReqQueuePrivate);
            this.tabPgMsgQueues.Controls.Add(this.lblName);
            this.tabPgMsgQueues.Controls.Add(this.lblResponseQueuePath);
            this.tabPgMsgQueues.Controls.Add(this.txtResponseQueueName);
            this.tabPgMsgQueues.Controls.Add(this.lblProcessQueuePath);
            this.tabPgMsgQueues.Controls.Add(this.txtProcessQueueName);
            this.tabPgMsgQueues.Controls.Add(this.lblAbortQueuePath);
            this.tabPgMsgQueues.Controls.Add(this.txtAbortQueueName);
            this.tabPgMsgQueues.Controls.Add(this.lblInfoQueuePath);
            this.tabPgMsgQueues.Controls.Add(this.txtInfoQueueName);
            this.tabPgMsgQueues.Controls.Add(this.lblRequestQueue);
            this.tabPgMsgQueues.Controls.Add(this.txtRequestQueueName);
            this.tabPgMsgQueues.Location = new System.Drawing.Point(4, 22);
            this.tabPgMsgQueues.Name = "tabPgMsgQueues";
            this.tabPgMsgQueues.Size = new System.Drawing.Size(632, 358);
            this.tabPgMsgQueues.TabIndex = 4;
            this.tabPgMsgQueues.Text = "Message Queues";
            // 
            // btnDeleteResponseQueue
            // 
            this.btnDeleteResponseQueue.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteResponseQueue.Image")));
            this.btnDeleteResponseQueue.Location = new System.Drawing.Point(584, 160);
            this.btnDeleteResponseQueue.Name = "btnDeleteResponseQueue";
            this.btnDeleteResponseQueue.Size = new System.Drawing.Size(40, 23);
            this.btnDeleteResponseQueue.TabIndex = 56;
            this.btnDeleteResponseQueue.Click += new System.EventHandler(this.btnDeleteResponseQueue_Click);
            // 
            // btnDeleteProcessQueue
            // 
            this.btnDeleteProcessQueue.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteProcessQueue.Image")));
            this.btnDeleteProcessQueue.Location = new System.Drawing.Point(584, 136);
            this.btnDeleteProcessQueue.Name = "btnDeleteProcessQueue";
            this.btnDeleteProcessQueue.Size = new System.Drawing.Size(40, 23);
            this.btnDeleteProcessQueue.TabIndex = 55;
            this.btnDeleteProcessQueue.Click += new System.EventHandler(this.btnDeleteProcessQueue_Click);
            // 
            // btnDeleteAbortQueue
            // 
            this.btnDeleteAbortQueue.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAbortQueue.Image")));
            this.btnDeleteAbortQueue.Location = new System.Drawing.Point(584, 112);
            this.btnDeleteAbortQueue.Name = "btnDeleteAbortQueue";
            this.btnDeleteAbortQueue.Size = new System.Drawing.Size(40, 23);
            this.btnDeleteAbortQueue.TabIndex = 54;
            this.btnDeleteAbortQueue.Click += new System.EventHandler(this.btnDeleteAbortQueue_Click);
            // 
            // btnDeleteInfoQueue
            // 
            this.btnDeleteInfoQueue.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteInfoQueue.Image")));
            this.btnDeleteInfoQueue.Location = new System.Drawing.Point(584, 88);
            this.btnDeleteInfoQueue.Name = "btnDeleteInfoQueue";
            this.btnDeleteInfoQueue.Size = new System.Drawing.Size(40, 23);
            this.btnDeleteInfoQueue.TabIndex = 53;
            this.btnDeleteInfoQueue.Click += new System.EventHandler(this.btnDeleteInfoQueue_Click);
            // 
            // btnDeleteRequestQueue
            // 
            this.btnDeleteRequestQueue.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteRequestQueue.Image")));
            this.btnDeleteRequestQueue.Location = new System.Drawing.Point(584, 64);
            this.btnDeleteRequestQueue.Name = "btnDeleteRequestQueue";
            this.btnDeleteRequestQueue.Size = new System.Drawing.Size(40, 23);
            this.btnDeleteRequestQueue.TabIndex = 52;
            this.btnDeleteRequestQueue.Click += new System.EventHandler(this.btnDeleteRequestQueue_Click);
            // 
            // btnCreateResponseQueue
            // 
            this.btnCreateResponseQueue.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateResponseQueue.Image")));
            this.btnCreateResponseQueue.Location = new System.Drawing.Point(536, 160);
            this.btnCreateResponseQueue.Name = "btnCreateResponseQueue";
            this.btnCreateResponseQueue.Size = new System.Drawing.Size(40, 23);
            this.btnCreateResponseQueue.TabIndex = 51;
            this.btnCreateResponseQueue.Click += new System.EventHandler(this.btnCreateResponseQueue_Click);
            // 
            // btnCreateProcessQueue
            // 
            this.btnCreateProcessQueue.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateProcessQueue.Image")));
            this.btnCreateProcessQueue.Location = new System.Drawing.Point(536, 136);
            this.btnCreateProcessQueue.Name = "btnCreateProcessQueue";
            this.btnCreateProcessQueue.Size = new System.Drawing.Size(40, 23);
            this.btnCreateProcessQueue.TabIndex = 47;
            this.btnCreateProcessQueue.Click += new System.EventHandler(this.btnCreateProcessQueue_Click);
            // 
            // btnCreateAbortQueue
            // 
            this.btnCreateAbortQueue.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateAbortQueue.Image")));
            this.btnCreateAbortQueue.Location = new System.Drawing.Point(536, 112);
            this.btnCreateAbortQueue.Name = "btnCreateAbortQueue";
            this.btnCreateAbortQueue.Size = new System.Drawing.Size(40, 23);
            this.btnCreateAbortQueue.TabIndex = 43;
            this.btnCreateAbortQueue.Click += new System.EventHandler(this.btnCreateAbortQueue_Click);
            // 
            // btnCreateInfoQueue
            // 
            this.btnCreateInfoQueue.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateInfoQueue.Image")));
            this.btnCreateInfoQueue.Location = new System.Drawing.Point(536, 88);
            this.btnCreateInfoQueue.Name = "btnCreateInfoQueue";
            this.btnCreateInfoQueue.Size = new System.Drawing.Size(40, 23);
            this.btnCreateInfoQueue.TabIndex = 39;
            this.btnCreateInfoQueue.Click += new System.EventHandler(this.btnCreateInfoQueue_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblMessage.Location = new System.Drawing.Point(8, 208);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(528, 40);
            this.lblMessage.TabIndex = 28;
            // 
            // btnCreateRequestQueue
            // 
            this.btnCreateRequestQueue.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateRequestQueue.Image")));
            this.btnCreateRequestQueue.Location = new System.Drawing.Point(536, 64);
            this.btnCreateRequestQueue.Name = "btnCreateRequestQueue";
            this.btnCreateRequestQueue.Size = new System.Drawing.Size(40, 23);
            this.btnCreateRequestQueue.TabIndex = 35;
            this.btnCreateRequestQueue.Click += new System.EventHandler(this.btnCreateRequestQueue_Click);
            // 
            // lblPath
            // 
            this.lblPath.Location = new System.Drawing.Point(248, 32);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(56, 23);
            this.lblPath.TabIndex = 26;
            this.lblPath.Text = "Path";
            // 
            // txtResponseQueuePath
            // 
            this.txtResponseQueuePath.Location = new System.Drawing.Point(248, 160);
            this.txtResponseQueuePath.Name = "txtResponseQueuePath";
            this.txtResponseQueuePath.Size = new System.Drawing.Size(288, 20);
            this.txtResponseQueuePath.TabIndex = 50;
            this.txtResponseQueuePath.Text = "";
            // 
            // txtProcessQueuePath
            // 
            this.txtProcessQueuePath.Location = new System.Drawing.Point(248, 136);
            this.txtProcessQueuePath.Name = "txtProcessQueuePath";
            this.txtProcessQueuePath.Size = new System.Drawing.Size(288, 20);
            this.txtProcessQueuePath.TabIndex = 46;
            this.txtProcessQueuePath.Text = "";
            // 
            // txtAbortQueuePath
            // 
            this.txtAbortQueuePath.Location = new System.Drawing.Point(248, 112);
            this.txtAbortQueuePath.Name = "txtAbortQueuePath";
            this.txtAbortQueuePath.Size = new System.Drawing.Size(288, 20);
            this.txtAbortQueuePath.TabIndex = 42;
            this.txtAbortQueuePath.Text = "";
            // 
            // txtInfoQueuePath
            // 
            this.txtInfoQueuePath.Location = new System.Drawing.Point(248, 88);
            this.txtInfoQueuePath.Name = "txtInfoQueuePath";
            this.txtInfoQueuePath.Size = new System.Drawing.Size(288, 20);
            this.txtInfoQueuePath.TabIndex = 38;
            this.txtInfoQueuePath.Text = "";
            // 
            // txtRequestQueuePath
            // 
            this.txtRequestQueuePath.Location = new System.Drawing.Point(248, 64);
            this.txtRequestQueuePath.Name = "txtRequestQueuePath";
            this.txtRequestQueuePath.Size = new System.Drawing.Size(288, 20);
            this.txtRequestQueuePath.TabIndex = 34;
            this.txtRequestQueuePath.Text = "";
            // 
            // cbResponseQueuePrivate
            // 
            this.cbResponseQueuePrivate.Checked = true;
            this.cbResponseQueuePrivate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbResponseQueuePrivate.Location = new System.Drawing.Point(224, 160);
            this.cbResponseQueuePrivate.Name = "cbResponseQueuePrivate";
            this.cbResponseQueuePrivate.Size = new System.Drawing.Size(16, 24);
            this.cbResponseQueuePrivate.TabIndex = 49;
            this.cbResponseQueuePrivate.CheckedChanged += new System.EventHandler(this.QueueNameChanged);
            // 
            // cbProcessQueuePrivate
            // 
            this.cbProcessQueuePrivate.Checked = true;
            this.cbProcessQueuePrivate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbProcessQueuePrivate.Location = new System.Drawing.Point(224, 136);
            this.cbProcessQueuePrivate.Name = "cbProcessQueuePrivate";
            this.cbProcessQueuePrivate.Size = new System.Drawing.Size(16, 24);
            this.cbProcessQueuePrivate.TabIndex = 45;
            this.cbProcessQueuePrivate.CheckedChanged += new System.EventHandler(this.QueueNameChanged);
            // 
            // cbAbortQueuePrivate
            // 
            this.cbAbortQueuePrivate.Checked = true;
            this.cbAbortQueuePrivate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAbortQueuePrivate.Location = new System.Drawing.Point(224, 112);
            this.cbAbortQueuePrivate.Name = "cbAbortQueuePrivate";
            this.cbAbortQueuePrivate.Size = new System.Drawing.Size(16, 24);
            this.cbAbortQueuePrivate.TabIndex = 41;
            this.cbAbortQueuePrivate.CheckedChanged += new System.EventHandler(this.QueueNameChanged);
            // 
            // cbInfoQueuePrivate
            // 
            this.cbInfoQueuePrivate.Checked = true;
            this.cbInfoQueuePrivate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbInfoQueuePrivate.Location = new System.Drawing.Point(224, 88);
            this.cbInfoQueuePrivate.Name = "cbInfoQueuePrivate";
            this.cbInfoQueuePrivate.Size = new System.Drawing.Size(16, 24);
            this.cbInfoQueuePrivate.TabIndex = 37;
            this.cbInfoQueuePrivate.CheckedChanged += new System.EventHandler(this.QueueNameChanged);
            // 
            // lblPrivate
            // 
            this.lblPrivate.Location = new System.Drawing.Point(208, 32);
            this.lblPrivate.Name = "lblPrivate";
            this.lblPrivate.Size = new System.Drawing.Size(40, 32);
            this.lblPrivate.TabIndex = 16;
            this.lblPrivate.Text = "Private Queue";
            // 
            // cbReqQueuePrivate
            // 
            this.cbReqQueuePrivate.Checked = true;
            this.cbReqQueuePrivate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbReqQueuePrivate.Location = new System.Drawing.Point(224, 64);
            this.cbReqQueuePrivate.Name = "cbReqQueuePrivate";
            this.cbReqQueuePrivate.Size = new System.Drawing.Size(16, 24);
            this.cbReqQueuePrivate.TabIndex = 33;
            this.cbReqQueuePrivate.CheckedChanged += new System.EventHandler(this.QueueNameChanged);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(104, 32);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(56, 23);
            this.lblName.TabIndex = 14;
            this.lblName.Text = "Name";
            // 
            // lblResponseQueuePath
            // 
            this.lblResponseQueuePath.Location = new System.Drawing.Point(8, 160);
            this.lblResponseQueuePath.Name = "lblResponseQueuePath";
            this.lblResponseQueuePath.Size = new System.Drawing.Size(96, 23);
            this.lblResponseQueuePath.TabIndex = 12;
            this.lblResponseQueuePath.Text = "Response Queue";
            // 
            // txtResponseQueueName
            // 
            this.txtResponseQueueName.Location = new System.Drawing.Point(104, 160);
            this.txtResponseQueueName.Name = "txtResponseQueueName";
            this.txtResponseQueueName.Size = new System.Drawing.Size(112, 20);
            this.txtResponseQueueName.TabIndex = 48;
            this.txtResponseQueueName.Text = "NeoResponseQueue";
            this.txtResponseQueueName.TextChanged += new System.EventHandler(this.QueueNameChanged);
            // 
            // lblProcessQueuePath
            // 
            this.lblProcessQueuePath.Location = new System.Drawing.Point(8, 136);
            this.lblProcessQueuePath.Name = "lblProcessQueuePath";
            this.lblProcessQueuePath.Size = new System.Drawing.Size(96, 23);
            this.lblProcessQueuePath.TabIndex = 10;
            this.lblProcessQueuePath.Text = "Process Queue";
            // 
            // txtProcessQueueName
            // 
            this.txtProcessQueueName.Location = new System.Drawing.Point(104, 136);
            this.txtProcessQueueName.Name = "txtProcessQueueName";
            this.txtProcessQueueName.Size = new System.Drawing.Size(112, 20);
            this.txtProcessQueueName.TabIndex = 44;
            this.txtProcessQueueName.Text = "NeoProcessQueue";
            this.txtProcessQueueName.TextChanged += new System.EventHandler(this.QueueNameChanged);
            // 
            // lblAbortQueuePath
            // 
            this.lblAbortQueuePath.Location = new System.Drawing.Point(8, 112);
            this.lblAbortQueuePath.Name = "lblAbortQueuePath";
            this.lblAbortQueuePath.Size = new System.Drawing.Size(96, 23);
            this.lblAbortQueuePath.TabIndex = 8;
            this.lblAbortQueuePath.Text = "Abort Queue";
            // 
            // txtAbortQueueName
            // 
            this.txtAbortQueueName.Location = new System.Drawing.Point(104, 112);
            this.txtAbortQueueName.Name = "txtAbortQueueName";
            this.txtAbortQueueName.Size = new System.Drawing.Size(112, 20);
            this.txtAbortQueueName.TabIndex = 40;
            this.txtAbortQueueName.Text = "NeoAbortQueue";
            this.txtAbortQueueName.TextChanged += new System.EventHandler(this.QueueNameChanged);
            // 
            // lblInfoQueuePath
            // 
            this.lblInfoQueuePath.Location = new System.Drawing.Point(8, 88);
            this.lblInfoQueuePath.Name = "lblInfoQueuePath";
            this.lblInfoQueuePath.Size = new System.Drawing.Size(96, 23);
            this.lblInfoQueuePath.TabIndex = 6;
            this.lblInfoQueuePath.Text = "Info Queue";
            // 
            // txtInfoQueueName
            // 
            this.txtInfoQueueName.Location = new System.Drawing.Point(104, 88);
            this.txtInfoQueueName.Name = "txtInfoQueueName";
            this.txtInfoQueueName.Size = new System.Drawing.Size(112, 20);
            this.txtInfoQueueName.TabIndex = 36;
            this.txtInfoQueueName.Text = "NeoInfoQueue";
            this.txtInfoQueueName.TextChanged += new System.EventHandler(this.QueueNameChanged);
            // 
            // lblRequestQueue
            // 
            this.lblRequestQueue.Location = new System.Drawing.Point(8, 64);
            this.lblRequestQueue.Name = "lblRequestQueue";
            this.lblRequestQueue.Size = new System.Drawing.Size(96, 23);
            this.lblRequestQueue.TabIndex = 4;
            this.lblRequestQueue.Text = "Request Queue";
            // 
            // txtRequestQueueName
            // 
            this.txtRequestQueueName.Location = new System.Drawing.Point(104, 64);
            this.txtRequestQueueName.Name = "txtRequestQueueName";
            this.txtRequestQueueName.Size = new System.Drawing.Size(112, 20);
            this.txtRequestQueueName.TabIndex = 32;
            this.txtRequestQueueName.Text = "NeoRequestQueue";
            this.txtRequestQueueName.TextChanged += new System.EventHandler(this.QueueNameChanged);
            // 
            // tabPgCplex
            // 
            this.tabPgCplex.Controls.Add(this.cmbCplexSolverEmphasis);
            this.tabPgCplex.Controls.Add(this.lblCplexSolverEmphasis);
            this.tabPgCplex.Controls.Add(this.txtCplexNumberOfCpus);
            this.tabPgCplex.Controls.Add(this.lblCplexNumberOfCpus);
            this.tabPgCplex.Controls.Add(this.lblCplexIntegralityToleranceDescription);
            this.tabPgCplex.Controls.Add(this.txtCplexIntegralityTolerance);
            this.tabPgCplex.Controls.Add(this.lblCplexIntegralityTolerance);
            this.tabPgCplex.Controls.Add(this.txtCplexMaxMemoryLimit);
            this.tabPgCplex.Controls.Add(this.lblCplexMaxMemoryLimit);
            this.tabPgCplex.Controls.Add(this.cbCplexUseTempFileCompression);
            this.tabPgCplex.Controls.Add(this.btnCplexBrowseTempFilePath);
            this.tabPgCplex.Controls.Add(this.txtCplexTempFilePath);
            this.tabPgCplex.Controls.Add(this.lblCplexTempFilePath);
            this.tabPgCplex.Location = new System.Drawing.Point(4, 22);
            this.tabPgCplex.Name = "tabPgCplex";
            this.tabPgCplex.Size = new System.Drawing.Size(632, 358);
            this.tabPgCplex.TabIndex = 5;
            this.tabPgCplex.Text = "C-Plex Parameters";
            // 
            // cmbCplexSolverEmphasis
            // 
            this.cmbCplexSolverEmphasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCplexSolverEmphasis.Location = new System.Drawing.Point(128, 152);
            this.cmbCplexSolverEmphasis.Name = "cmbCplexSolverEmphasis";
            this.cmbCplexSolverEmphasis.Size = new System.Drawing.Size(176, 21);
            this.cmbCplexSolverEmphasis.TabIndex = 22;
            // 
            // lblCplexSolverEmphasis
            // 
            this.lblCplexSolverEmphasis.Location = new System.Drawing.Point(8, 152);
            this.lblCplexSolverEmphasis.Name = "lblCplexSolverEmphasis";
            this.lblCplexSolverEmphasis.Size = new System.Drawing.Size(120, 23);
            this.lblCplexSolverEmphasis.TabIndex = 21;
            this.lblCplexSolverEmphasis.Text = "SolverEmphasis";
            // 
            // txtCplexNumberOfCpus
            // 
            this.txtCplexNumberOfCpus.Location = new System.Drawing.Point(128, 128);
            this.txtCplexNumberOfCpus.Name = "txtCplexNumberOfCpus";
            this.txtCplexNumberOfCpus.TabIndex = 20;
            this.txtCplexNumberOfCpus.Text = "1";
            // 
            // lblCplexNumberOfCpus
            // 
            this.lblCplexNumberOfCpus.Location = new System.Drawing.Point(8, 128);
            this.lblCplexNumberOfCpus.Name = "lblCplexNumberOfCpus";
            this.lblCplexNumberOfCpus.Size = new System.Drawing.Size(120, 23);
            this.lblCplexNumberOfCpus.TabIndex = 19;
            this.lblCplexNumberOfCpus.Text = "Number of CPUs";
            // 
            // lblCplexIntegralityToleranceDescription
            // 
            this.lblCplexIntegralityToleranceDescription.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblCplexIntegralityToleranceDescription.Location = new System.Drawing.Point(232, 104);
            this.lblCplexIntegralityToleranceDescription.Name = "lblCplexIntegralityToleranceDescription";
            this.lblCplexIntegralityToleranceDescription.Size = new System.Drawing.Size(192, 17);
            this.lblCplexIntegralityToleranceDescription.TabIndex = 18;
            this.lblCplexIntegralityToleranceDescription.Text = "Value must be between {0} and {1}.";
            // 
            // txtCplexIntegralityTolerance
            // 
            this.txtCplexIntegralityTolerance.Location = new System.Drawing.Point(128, 104);
            this.txtCplexIntegralityTolerance.Name = "txtCplexIntegralityTolerance";
            this.txtCplexIntegralityTolerance.TabIndex = 17;
            this.txtCplexIntegralityTolerance.Text = "";
            // 
            // lblCplexIntegralityTolerance
            // 
            this.lblCplexIntegralityTolerance.Location = new System.Drawing.Point(8, 104);
            this.lblCplexIntegralityTolerance.Name = "lblCplexIntegralityTolerance";
            this.lblCplexIntegralityTolerance.Size = new System.Drawing.Size(120, 23);
            this.lblCplexIntegralityTolerance.TabIndex = 16;
            this.lblCplexIntegralityTolerance.Text = "Integrality Tolerance";
            // 
            // txtCplexMaxMemoryLimit
            // 
            this.txtCplexMaxMemoryLimit.Location = new System.Drawing.Point(128, 80);
            this.txtCplexMaxMemoryLimit.Name = "txtCplexMaxMemoryLimit";
            this.txtCplexMaxMemoryLimit.TabIndex = 15;
            this.txtCplexMaxMemoryLimit.Text = "100";
            // 
            // lblCplexMaxMemoryLimit
            // 
            this.lblCplexMaxMemoryLimit.Location = new System.Drawing.Point(8, 80);
            this.lblCplexMaxMemoryLimit.Name = "lblCplexMaxMemoryLimit";
            this.lblCplexMaxMemoryLimit.Size = new System.Drawing.Size(120, 23);
            this.lblCplexMaxMemoryLimit.TabIndex = 14;
            this.lblCplexMaxMemoryLimit.Text = "Memory Limit (MB)";
            // 
            // cbCplexUseTempFileCompression
            // 
            this.cbCplexUseTempFileCompression.Location = new System.Drawing.Point(8, 48);
            this.cbCplexUseTempFileCompression.Name = "cbCplexUseTempFileCompression";
            this.cbCplexUseTempFileCompression.Size = new System.Drawing.Size(160, 20);
            this.cbCplexUseTempFileCompression.TabIndex = 13;
            this.cbCplexUseTempFileCompression.Text = "Compress Temporary Files";
            // 
            // btnCplexBrowseTempFilePath
            // 
            this.btnCplexBrowseTempFilePath.Location = new System.Drawing.Point(480, 24);
            this.btnCplexBrowseTempFilePath.Name = "btnCplexBrowseTempFilePath";
            this.btnCplexBrowseTempFilePath.TabIndex = 7;
            this.btnCplexBrowseTempFilePath.Text = "Browse...";
            this.btnCplexBrowseTempFilePath.Click += new System.EventHandler(this.btnCplexBrowseTempFilePath_Click);
            // 
            // txtCplexTempFilePath
            // 
            this.txtCplexTempFilePath.Location = new System.Drawing.Point(128, 24);
            this.txtCplexTempFilePath.Name = "txtCplexTempFilePath";
            this.txtCplexTempFilePath.Size = new System.Drawing.Size(344, 20);
            this.txtCplexTempFilePath.TabIndex = 6;
            this.txtCplexTempFilePath.Text = "";
            // 
            // lblCplexTempFilePath
            // 
            this.lblCplexTempFilePath.Location = new System.Drawing.Point(8, 24);
            this.lblCplexTempFilePath.Name = "lblCplexTempFilePath";
            this.lblCplexTempFilePath.Size = new System.Drawing.Size(120, 23);
            this.lblCplexTempFilePath.TabIndex = 5;
            this.lblCplexTempFilePath.Text = "Temporary File Path";
            // 
            // btnSaveConfiguration
            // 
            this.btnSaveConfiguration.Location = new System.Drawing.Point(16, 408);
            this.btnSaveConfiguration.Name = "btnSaveConfiguration";
            this.btnSaveConfiguration.Size = new System.Drawing.Size(160, 23);
            this.btnSaveConfiguration.TabIndex = 70;
            this.btnSaveConfiguration.Text = "Save Configuration";
            this.btnSaveConfiguration.Click += new System.EventHandler(this.btnSaveConfiguration_Click);
            // 
            // btnReadConfiguration
            // 
            this.btnReadConfiguration.Location = new System.Drawing.Point(208, 408);
            this.btnReadConfiguration.Name = "btnReadConfiguration";
            this.btnReadConfiguration.Size = new System.Drawing.Size(160, 23);
            this.btnReadConfiguration.TabIndex = 71;
            this.btnReadConfiguration.Text = "Read Configuration";
            this.btnReadConfiguration.Click += new System.EventHandler(this.btnReadConfiguration_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // txtOderIdForMakeToStock
            // 
            this.txtOderIdForMakeToStock.Location = new System.Drawing.Point(416, 192);
            this.txtOderIdForMakeToStock.Name = "txtOderIdForMakeToStock";
            this.txtOderIdForMakeToStock.TabIndex = 30;
            this.txtOderIdForMakeToStock.Text = "00000000";
            // 
            // lblOrderIdForMakeToStock
            // 
            this.lblOrderIdForMakeToStock.Location = new System.Drawing.Point(264, 192);
            this.lblOrderIdForMakeToStock.Name = "lblOrderIdForMakeToStock";
            this.lblOrderIdForMakeToStock.Size = new System.Drawing.Size(152, 23);
            this.lblOrderIdForMakeToStock.TabIndex = 31;
            this.lblOrderIdForMakeToStock.Text = "Order ID For Make-To-Stock";
            // 
            // FrmConfigurator
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(656, 454);
            this.Controls.Add(this.btnReadConfiguration);
            this.Controls.Add(this.btnSaveConfiguration);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmConfigurator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Neo Middleware Configuration";
            this.Load += new System.EventHandler(this.FrmConfigurator_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPgGeneral.ResumeLayout(false);
            this.tabPgCompany.ResumeLayout(false);
            this.tabPgTimers.ResumeLayout(false);
            this.tabPgNamespaces.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPgMsgQueues.ResumeLayout(false);
            this.tabPgCplex.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Validates, converts every tab's controls into a ProcessorSettings object and persists
		/// it. Any parse or lookup failure after validation lands in the catch and is reported in a
		/// message box; nothing is saved in that case.
		/// </summary>
		private void btnSaveConfiguration_Click(object sender, System.EventArgs e)
		{
            // CheckValidity returns null when every numeric field passes. Otherwise it returns all
            // the problem lines joined with \r\n, so the user sees every bad field at once.
            string strInValidFields = CheckValidity();

            if (strInValidFields != null)
            {
                MessageBox.Show(strInValidFields, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Leaves an error icon on the Save button carrying the same text until a later
                // save passes validation.
                errorProvider.SetError(btnSaveConfiguration, strInValidFields);
                return;
            }

            // An empty string removes the error icon set by an earlier failed attempt.
            errorProvider.SetError(btnSaveConfiguration, "");

            try
            {
				this.Cursor = Cursors.WaitCursor;

                Configuration.ProcessorSettings prcrSettings = new Configuration.ProcessorSettings();

                prcrSettings.AppLanguage = cmbAppLanguage.SelectedValue.ToString();
                prcrSettings.LogFilePath = txtLogFilePath.Text.Trim();
                // The selected item text is parsed as a DataSourceType member name, so the combo
                // entries ("XMLFile", "DB") must spell the enum members exactly. With no
                // selection, SelectedIndex is -1 and the Items indexer throws, which the catch
                // reports.
                prcrSettings.DataSource = (DataSourceType)Enum.Parse(typeof(DataSourceType), cmbDataSource.Items[cmbDataSource.SelectedIndex].ToString());
                prcrSettings.VersionInfo = txtVersion.Text.Trim();
                prcrSettings.XmlDataDestinationPath = txtXmlDataDestPath.Text.Trim();
                prcrSettings.XmlDataSourcePath = txtXmlDataSourcePath.Text.Trim();
                prcrSettings.SchemaUri = txtSchemaUri.Text.Trim();
				prcrSettings.IdleSetupGroupId = txtIdleSetupGroupId.Text.Trim();
				// int.Parse cannot fail here for format reasons, because CheckValidity already ran
				// IsInteger on this text. The default integer style also accepts the surrounding
				// spaces that IsInteger allowed, so the untrimmed parse on the next line is
				// covered the same way.
				prcrSettings.MaxNumberOfMessagesToKeepInQueue = int.Parse(txtMaxNumOfMsgs2KeepInQueue.Text.Trim());
				prcrSettings.QueueCleanupInterval = int.Parse(txtProcessJournalQCleanupInterval.Text);
				prcrSettings.OrderIdForMakeToStock = txtOderIdForMakeToStock.Text.Trim();
			
                prcrSettings.CompanyInfo.CompanyCode = txtCompanyCode.Text.Trim();
                prcrSettings.CompanyInfo.IsTraceableOrders = cbTraceableOrders.Checked;
                // Same pattern as the data source: the item text must be a member name of the
                // enum. An empty or unselected combo throws and the save is abandoned through the
                // catch.
                prcrSettings.CompanyInfo.OrderFulfillmentRule = (Configuration.OrderFulfillmentRuleType)Enum.Parse(typeof(Configuration.OrderFulfillmentRuleType), cmbOrderFulfillmentRule.Items[cmbOrderFulfillmentRule.SelectedIndex].ToString());
                prcrSettings.CompanyInfo.Priority = (Configuration.PriorityType)Enum.Parse(typeof(Configuration.PriorityType), cmbPriority.Items[cmbPriority.SelectedIndex].ToString());

                // MsmqData takes the lookup key, the full path text, the trimmed name and the
                // friendly path. The keys here must match the ones btnReadConfiguration_Click
                // looks up, or a later read throws on the missing entry.
                Configuration.MsmqData requestQueueData		 = new Configuration.MsmqData("RequestQueuePath",  txtRequestQueuePath.Text.Trim(),  txtRequestQueueName.Text.Trim(), BuildFriendlyQueuePath(txtRequestQueueName.Text, cbReqQueuePrivate.Checked));
                Configuration.MsmqData processQueueData		 = new Configuration.MsmqData("ProcessQueuePath",  txtProcessQueuePath.Text.Trim(),  txtProcessQueueName.Text.Trim(), BuildFriendlyQueuePath(txtProcessQueueName.Text, cbProcessQueuePrivate.Checked));
                Configuration.MsmqData responseQueueData	 = new Configuration.MsmqData("ResponseQueuePath", txtResponseQueuePath.Text.Trim(), txtResponseQueueName.Text.Trim(), BuildFriendlyQueuePath(txtResponseQueueName.Text, cbResponseQueuePrivate.Checked));
                Configuration.MsmqData infoQueueData		 = new Configuration.MsmqData("InfoQueuePath",     txtInfoQueuePath.Text.Trim(),     txtInfoQueueName.Text.Trim(),    BuildFriendlyQueuePath(txtInfoQueueName.Text, cbInfoQueuePrivate.Checked));
                Configuration.MsmqData abortQueueData		 = new Configuration.MsmqData("AbortQueuePath",    txtAbortQueuePath.Text.Trim(),    txtAbortQueueName.Text.Trim(),   BuildFriendlyQueuePath(txtAbortQueueName.Text, cbAbortQueuePrivate.Checked));

				// Adds all five queues so that the read handler finds every key it indexes.
				prcrSettings.MessageQueues.Add(requestQueueData);
				prcrSettings.MessageQueues.Add(processQueueData);
				prcrSettings.MessageQueues.Add(responseQueueData);
				prcrSettings.MessageQueues.Add(infoQueueData);
				prcrSettings.MessageQueues.Add(abortQueueData);

                // Each namespace key must equal the key used on read. For example, txtMaterialReqs
                // is stored under "MaterialRequirements", not under its label text.
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("Customers", txtCustomers.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("Demands", txtDemands.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("FixedProdOrders", txtFixedProdOrders.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("InterlocationLinks", txtInterlocationLinks.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("MaterialRequirements", txtMaterialReqs.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("Materials", txtMaterials.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("OffTimeCalendars", txtOfftimeCalendars.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("Operations", txtOperations.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("PerformanceMeasures", txtPerformanceMeasures.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("PlanAlerts", txtPlanAlerts.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("PlannedSchedule", txtPlannedSchedule.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("Resources", txtResources.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("Routes", txtRoutes.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("Shifts", txtShifts.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("StockForecasts", txtStockForecasts.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("Suppliers", txtSuppliers.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("Workstations", txtWorkstations.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("DemandShipments", txtDemandShipments.Text.Trim()));
                prcrSettings.Namespaces.Add(new Configuration.NamespaceData("DataIntegrityAlerts", txtDataIntegrityAlerts.Text.Trim()));

                // The plan processor's interval and service name are stored under
                // "RequestProcessorTimerInterval", which is also the key the read handler uses for
                // the plan fields. Intervals are in milliseconds, as label1 tells the user.
                prcrSettings.TimerIntervals.Add(new Configuration.TimerIntervalData("RequestProcessorTimerInterval", double.Parse(txtTimerIntervalPlanProcessor.Text.Trim()), txtServiceNamePlanProcessor.Text.Trim()));
                prcrSettings.TimerIntervals.Add(new Configuration.TimerIntervalData("InfoProcessorTimerInterval", double.Parse(txtTimerIntervalInfoProcessor.Text.Trim()), txtServiceNameInfoProcessor.Text.Trim()));
                prcrSettings.TimerIntervals.Add(new Configuration.TimerIntervalData("AbortProcessorTimerInterval", double.Parse(txtTimerIntervalAbortProcessor.Text.Trim()), txtServiceNameAbortProcessor.Text.Trim()));

                // GetDoubleValue parses with the same Float style that IsDouble checked, so text
                // that passed validation parses here too.
                prcrSettings.CplexParameters.IntegralityTolerance = GetDoubleValue(txtCplexIntegralityTolerance.Text);
                prcrSettings.CplexParameters.MaxMemoryLimit = int.Parse(txtCplexMaxMemoryLimit.Text);
                // The solver emphasis item text is parsed as a SolverEmphasis member name. With no
                // selection, the indexer throws and the catch reports it.
                prcrSettings.CplexParameters.MipEmphasis = (Configuration.SolverEmphasis)Enum.Parse(typeof(Configuration.SolverEmphasis), cmbCplexSolverEmphasis.Items[cmbCplexSolverEmphasis.SelectedIndex].ToString());
                prcrSettings.CplexParameters.NumberOfCPUs = int.Parse(txtCplexNumberOfCpus.Text);
                // Stored exactly as typed, without trimming or a check that the folder exists.
                prcrSettings.CplexParameters.TempFilePath = txtCplexTempFilePath.Text;
                prcrSettings.CplexParameters.UseTempFileCompression = cbCplexUseTempFileCompression.Checked;

                // Persisting is done entirely by Common.SaveConfigurationData. Any exception from
                // it is shown with the full exception text.
                Common.SaveConfigurationData(prcrSettings);
	
                MessageBox.Show("Configuration data saved successfully.");
            }
            catch(Exception ex)
            {
                MessageBox.Show("Error occurred trying to save configuration data. Error: " + ex.ToString());
            }
            finally
			{
				// Restores the normal cursor whether the save succeeded or failed.
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Copies the stored settings into every tab. Assignments happen in order, so if any lookup
		/// or conversion throws, the fields already set keep their new values, the rest keep what
		/// they had, and the error is shown in a message box.
		/// </summary>
		private void btnReadConfiguration_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Fetches a fresh settings object on every click, so the form reflects whatever
                // was last persisted, including edits made outside this form.
                Configuration.ProcessorSettings prcrSettings = ProcessorConfigurationView.GetProcessorSettings();

                cmbAppLanguage.SelectedValue		= prcrSettings.AppLanguage;
                // FindStringExact matches the enum name against the item text. A name not in the
                // list gives -1, which clears the selection instead of throwing.
                cmbDataSource.SelectedIndex			= cmbDataSource.FindStringExact(prcrSettings.DataSource.ToString());
				txtIdleSetupGroupId.Text			= prcrSettings.IdleSetupGroupId;
                txtLogFilePath.Text					= prcrSettings.LogFilePath;
                txtSchemaUri.Text					= prcrSettings.SchemaUri;
                txtVersion.Text						= prcrSettings.VersionInfo;
                txtXmlDataDestPath.Text				= prcrSettings.XmlDataDestinationPath;
                txtXmlDataSourcePath.Text			= prcrSettings.XmlDataSourcePath;
				txtMaxNumOfMsgs2KeepInQueue.Text	= prcrSettings.MaxNumberOfMessagesToKeepInQueue.ToString();
				txtProcessJournalQCleanupInterval.Text = prcrSettings.QueueCleanupInterval.ToString();
				txtOderIdForMakeToStock.Text		= prcrSettings.OrderIdForMakeToStock;
				
				txtCompanyCode.Text					= prcrSettings.CompanyInfo.CompanyCode;
                cbTraceableOrders.Checked			= prcrSettings.CompanyInfo.IsTraceableOrders;
                cmbOrderFulfillmentRule.SelectedIndex = cmbOrderFulfillmentRule.FindStringExact(prcrSettings.CompanyInfo.OrderFulfillmentRule.ToString());
                cmbPriority.SelectedIndex			= cmbPriority.FindStringExact(prcrSettings.CompanyInfo.Priority.ToString());

                //---------------------------------------------------------------
                Configuration.TimerIntervalData timerIntervalData;

                // Indexing by key assumes the entry exists. A missing key aborts the rest of the
                // read through the catch, leaving the queue, namespace and CPLEX fields unchanged.
                timerIntervalData = prcrSettings.TimerIntervals["AbortProcessorTimerInterval"];
                txtTimerIntervalAbortProcessor.Text = timerIntervalData.Interval.ToString();
                txtServiceNameAbortProcessor.Text = timerIntervalData.ServiceName;

                timerIntervalData = prcrSettings.TimerIntervals["InfoProcessorTimerInterval"];
                txtTimerIntervalInfoProcessor.Text = timerIntervalData.Interval.ToString();
                txtServiceNameInfoProcessor.Text = timerIntervalData.ServiceName;

                timerIntervalData = prcrSettings.TimerIntervals["RequestProcessorTimerInterval"];
                txtTimerIntervalPlanProcessor.Text  = timerIntervalData.Interval.ToString();
                txtServiceNamePlanProcessor.Text = timerIntervalData.ServiceName;

                //---------------------------------------------------------------
                Configuration.MsmqData msgQueueData;

                // The stored path is assigned before the name. If the new name differs from the
                // box's current text, TextChanged fires QueueNameChanged, which replaces the
                // loaded path with one rebuilt from the name and the not-yet-updated checkbox. A
                // change to the checkbox on the next line rebuilds it once more.
                msgQueueData = prcrSettings.MessageQueues["AbortQueuePath"];
                txtAbortQueuePath.Text = msgQueueData.Path;
                txtAbortQueueName.Text = msgQueueData.QueueName;
				// The private flag is not stored separately. It is recovered by a case-insensitive
				// search for "private$" in FriendlyPath. For example, ".\Private$\NeoAbortQueue"
				// lowers to ".\private$\neoabortqueue", the search finds it and the box is
				// checked, while ".\NeoAbortQueue" leaves it unchecked.
				cbAbortQueuePrivate.Checked = msgQueueData.FriendlyPath.ToLower().IndexOf(@"private$") != -1;

				msgQueueData = prcrSettings.MessageQueues["InfoQueuePath"];
                txtInfoQueuePath.Text = msgQueueData.Path;
                txtInfoQueueName.Text = msgQueueData.QueueName;
				cbInfoQueuePrivate.Checked = msgQueueData.FriendlyPath.ToLower().IndexOf(@"private$") != -1;

				msgQueueData = prcrSettings.MessageQueues["ProcessQueuePath"];
                txtProcessQueuePath.Text = msgQueueData.Path;
                txtProcessQueueName.Text = msgQueueData.QueueName;
				cbProcessQueuePrivate.Checked = msgQueueData.FriendlyPath.ToLower().IndexOf(@"private$") != -1;

                msgQueueData = prcrSettings.MessageQueues["RequestQueuePath"];
                txtRequestQueuePath.Text = msgQueueData.Path;
                txtRequestQueueName.Text = msgQueueData.QueueName;
				cbReqQueuePrivate.Checked = msgQueueData.FriendlyPath.ToLower().IndexOf(@"private$") != -1;

				msgQueueData = prcrSettings.MessageQueues["ResponseQueuePath"];
                txtResponseQueuePath.Text = msgQueueData.Path;
                txtResponseQueueName.Text = msgQueueData.QueueName;
				cbResponseQueuePrivate.Checked = msgQueueData.FriendlyPath.ToLower().IndexOf(@"private$") != -1;
	
                //---------------------------------------------------------------
                txtCustomers.Text = prcrSettings.Namespaces["Customers"].Schema;
                // Each Schema value goes straight into its text box. The key list mirrors the one
                // used when saving.
                txtDemands.Text = prcrSettings.Namespaces["Demands"].Schema;
                txtFixedProdOrders.Text = prcrSettings.Namespaces["FixedProdOrders"].Schema;
                txtInterlocationLinks.Text = prcrSettings.Namespaces["InterlocationLinks"].Schema;
                txtMaterialReqs.Text = prcrSettings.Namespaces["MaterialRequirements"].Schema;
                txtMaterials.Text = prcrSettings.Namespaces["Materials"].Schema;
                txtOfftimeCalendars.Text = prcrSettings.Namespaces["OffTimeCalendars"].Schema;
                txtOperations.Text = prcrSettings.Namespaces["Operations"].Schema;
                txtPerformanceMeasures.Text = prcrSettings.Namespaces["PerformanceMeasures"].Schema;
                txtPlanAlerts.Text = prcrSettings.Namespaces["PlanAlerts"].Schema;
                txtPlannedSchedule.Text = prcrSettings.Namespaces["PlannedSchedule"].Schema;
                txtResources.Text = prcrSettings.Namespaces["Resources"].Schema;
                txtRoutes.Text = prcrSettings.Namespaces["Routes"].Schema;
                txtShifts.Text = prcrSettings.Namespaces["Shifts"].Schema;
                txtStockForecasts.Text = prcrSettings.Namespaces["StockForecasts"].Schema;
                txtSuppliers.Text = prcrSettings.Namespaces["Suppliers"].Schema;
                txtWorkstations.Text = prcrSettings.Namespaces["Workstations"].Schema;
                txtDemandShipments.Text = prcrSettings.Namespaces["DemandShipments"].Schema;
                txtDataIntegrityAlerts.Text = prcrSettings.Namespaces["DataIntegrityAlerts"].Schema;

                //---------------------------------------------------------------
				txtCplexTempFilePath.Text			= prcrSettings.CplexParameters.TempFilePath;
				cbCplexUseTempFileCompression.Checked = prcrSettings.CplexParameters.UseTempFileCompression;
				txtCplexMaxMemoryLimit.Text			= prcrSettings.CplexParameters.MaxMemoryLimit.ToString();
				// The tolerance is written with the default double formatting of the current
				// culture. IsDouble parses with the current culture too, so the text round-trips
				// through validation.
				txtCplexIntegralityTolerance.Text	= prcrSettings.CplexParameters.IntegralityTolerance.ToString();
				txtCplexNumberOfCpus.Text			= prcrSettings.CplexParameters.NumberOfCPUs.ToString();
				// A stored emphasis missing from the combo's items gives -1 and leaves the combo
				// unselected. A save in that state then fails in the catch.
				cmbCplexSolverEmphasis.SelectedIndex = cmbCplexSolverEmphasis.FindStringExact(prcrSettings.CplexParameters.MipEmphasis.ToString());

			}
            catch(Exception ex)
            {
                MessageBox.Show("Error occurred trying to read configuration data. Error: " + ex.ToString());
            }
		}

        /// <summary>
        /// Shared handler for the five name boxes' TextChanged and the five private checkboxes'
        /// CheckedChanged. It finds the queue by comparing the sender's Name with each control's
        /// Name, then rebuilds only that queue's path box. A sender that matches none of the ten
        /// controls changes nothing.
        /// </summary>
        private void QueueNameChanged(object sender, System.EventArgs e)
        {
            // Prefix of a direct format name. For name "NeoRequestQueue" with private checked, the
            // path becomes "FormatName:DIRECT=OS:.\Private$\NeoRequestQueue".
            const string uriFormatPrefix = @"FormatName:DIRECT=OS:";

             // The name box and the private checkbox of the same queue lead to the same branch,
             // and both branches read the current name and flag. The result is therefore the same
             // whichever of the two controls changed.
             if ((sender is TextBox && ((TextBox)sender).Name.Equals(txtRequestQueueName.Name)) ||
                (sender is CheckBox && ((CheckBox)sender).Name.Equals(cbReqQueuePrivate.Name)))
             {
                txtRequestQueuePath.Text = string.Format("{0}{1}", uriFormatPrefix, BuildFriendlyQueuePath(txtRequestQueueName.Text.Trim(), cbReqQueuePrivate.Checked));
             }
             else if ((sender is TextBox && ((TextBox)sender).Name.Equals(txtAbortQueueName.Name)) ||
                 (sender is CheckBox && ((CheckBox)sender).Name.Equals(cbAbortQueuePrivate.Name)))
             {
                 txtAbortQueuePath.Text = string.Format("{0}{1}", uriFormatPrefix, BuildFriendlyQueuePath(txtAbortQueueName.Text.Trim(), cbAbortQueuePrivate.Checked));
             }
             else if ((sender is TextBox && ((TextBox)sender).Name.Equals(txtInfoQueueName.Name)) ||
                 (sender is CheckBox && ((CheckBox)sender).Name.Equals(cbInfoQueuePrivate.Name)))
             {
                 txtInfoQueuePath.Text = string.Format("{0}{1}", uriFormatPrefix, BuildFriendlyQueuePath(txtInfoQueueName.Text.Trim(), cbInfoQueuePrivate.Checked));
             }
             else if ((sender is TextBox && ((TextBox)sender).Name.Equals(txtProcessQueueName.Name)) ||
                 (sender is CheckBox && ((CheckBox)sender).Name.Equals(cbProcessQueuePrivate.Name)))
             {
                 txtProcessQueuePath.Text = string.Format("{0}{1}", uriFormatPrefix, BuildFriendlyQueuePath(txtProcessQueueName.Text.Trim(), cbProcessQueuePrivate.Checked));
             }
             else if ((sender is TextBox && ((TextBox)sender).Name.Equals(txtResponseQueueName.Name)) ||
                 (sender is CheckBox && ((CheckBox)sender).Name.Equals(cbResponseQueuePrivate.Name)))
             {
                 txtResponseQueuePath.Text = string.Format("{0}{1}", uriFormatPrefix, BuildFriendlyQueuePath(txtResponseQueueName.Text.Trim(), cbResponseQueuePrivate.Checked));
             }
        }

        /// <summary>
        /// Runs when the form is first shown, after the constructor has already loaded the
        /// settings. It only adds tooltips to the icon-only create and delete buttons, whose images
        /// carry no text.
        /// </summary>
        private void FrmConfigurator_Load(object sender, System.EventArgs e)
        {
            //Attach tooltips to the buttons
            toolTip1.SetToolTip(btnCreateAbortQueue, "Create Abort Queue");
            // toolTip1 has ShowAlways set, so these tips appear even when the form is not the
            // active window.
            toolTip1.SetToolTip(btnCreateInfoQueue, "Create Info Queue");
            toolTip1.SetToolTip(btnCreateProcessQueue, "Create Process Queue");
            toolTip1.SetToolTip(btnCreateRequestQueue, "Create Request Queue");
            toolTip1.SetToolTip(btnCreateResponseQueue, "Create Response Queue");

            toolTip1.SetToolTip(btnDeleteAbortQueue, "Delete Abort Queue");
            toolTip1.SetToolTip(btnDeleteInfoQueue, "Delete Info Queue");
            toolTip1.SetToolTip(btnDeleteProcessQueue, "Delete Process Queue");
            toolTip1.SetToolTip(btnDeleteRequestQueue, "Delete Request Queue");
            toolTip1.SetToolTip(btnDeleteResponseQueue, "Delete Response Queue");
        }

		/// <summary>
		/// Lets the user pick the CPLEX temporary folder. The dialog starts at the current text
		/// when that text is not blank.
		/// </summary>
		private void btnCplexBrowseTempFilePath_Click(object sender, System.EventArgs e)
		{
			// Because the dialog field is reused, SelectedPath is reset to empty when the box is
			// blank. Otherwise the folder chosen on a previous click would be preselected.
			if (!txtCplexTempFilePath.Text.Trim().Equals(string.Empty))
				folderBrowserDialog.SelectedPath = txtCplexTempFilePath.Text;
			else
				folderBrowserDialog.SelectedPath = string.Empty;

			// Cancel leaves the text box untouched. Only OK copies the chosen folder back.
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
				txtCplexTempFilePath.Text = folderBrowserDialog.SelectedPath;
		}

        /// <summary>
        /// Creates a local queue by its friendly path and reports the outcome in lblMessage. It
        /// returns the path in every case: when the queue already existed, when it was just
        /// created, and when creation threw.
        /// </summary>
        private String CreateQueue(string mqName, bool isPrivate, System.Messaging.MessageQueueAccessRights rights)
        {
            this.Cursor = Cursors.WaitCursor;

            String newMQPath = BuildFriendlyQueuePath(mqName, isPrivate);
            bool newQCreated = false;

            try
            {
                // An existing queue is left as it is, and its permissions are not changed, because
                // newQCreated stays false.
                if (MessageQueue.Exists(newMQPath))
                {
                    lblMessage.Text = string.Format("The message queue named '{0}' already exists.", newMQPath);
                }
                else
                {
                    // MessageQueue.Create with only a path creates a non-transactional queue.
                    MessageQueue.Create(newMQPath);

                    newQCreated = true;

                    lblMessage.Text = string.Format("The message queue named '{0}' is successfully created.", newMQPath); 
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format("Error Creating Message Queueu: {0}", ex.ToString()));
            }
            // Permissions are applied only to a queue this call created. Both this try and
            // SetQueueRights catch their own exceptions, so execution always reaches the cursor
            // reset below.
            if (newQCreated)
                SetQueueRights(newMQPath, rights);

            this.Cursor = Cursors.Default;
            return newMQPath;
        }

        /// <summary>
        /// Grants the current Windows user full control and grants "SYSTEM" the caller's rights on
        /// the queue at mqPath. Each create handler picks those rights by the queue's role.
        /// </summary>
        private void SetQueueRights(string mqPath, System.Messaging.MessageQueueAccessRights rights)
        {
            MessageQueue messageQueue = null;

            try
            {
                messageQueue = new MessageQueue(mqPath);

				WindowsIdentity identity = WindowsIdentity.GetCurrent();

				// The interactive user gets FullControl, so whoever created the queue can still
				// manage or delete it afterwards.
				messageQueue.SetPermissions(identity.Name, MessageQueueAccessRights.FullControl, AccessControlEntryType.Allow);
				messageQueue.SetPermissions("SYSTEM", rights, AccessControlEntryType.Allow);
			}
            catch (System.Exception ex)
            {
                // A failure replaces the success text that CreateQueue has just written in
                // lblMessage. The queue itself stays created.
                lblMessage.Text = string.Format("Error occured while setting permissions for the Message Queue {0} Error: {1}", mqPath, ex.Message);
            }
            finally
            {
                // Close releases the handle opened by the constructor. The null check covers a
                // constructor that threw before assignment.
                if (messageQueue != null)
                    messageQueue.Close();
                messageQueue = null;
            }
        }

        /// <summary>
        /// Deletes the local queue for a name and private flag if it exists. A missing queue is
        /// reported in lblMessage rather than treated as an error.
        /// </summary>
        private void DeleteQueue(string mqName, bool isPrivate)
        {
            this.Cursor = Cursors.WaitCursor;

            // The path is rebuilt from the current name and checkbox, not taken from the path box.
            // The delete therefore targets whatever the name fields say at click time.
            string mqPath = BuildFriendlyQueuePath(mqName, isPrivate);

            try
            {
                if (MessageQueue.Exists(mqPath))
                {
                    MessageQueue.Delete(mqPath);

                    lblMessage.Text = string.Format("The message queue named '{0}' is successfully deleted.", mqPath);
                }
                else
                {
                    lblMessage.Text = string.Format("The message queue named '{0}' does not exist.", mqPath);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format("Error Deleting Message Queueu: {0}", ex.ToString()));
            }
            finally
            {
                // The cursor reset sits in finally, so it runs after success, a missing queue, or
                // an error shown by the catch.
                this.Cursor = Cursors.Default;
            }
        }

		private void btnCreateRequestQueue_Click(object sender, System.EventArgs e)
		{
			// The request, info and abort queues give SYSTEM only ReceiveMessage.
			CreateQueue(txtRequestQueueName.Text.Trim(), cbReqQueuePrivate.Checked, MessageQueueAccessRights.ReceiveMessage);
		}

		private void btnCreateInfoQueue_Click(object sender, System.EventArgs e)
		{
			CreateQueue(txtInfoQueueName.Text.Trim(), cbInfoQueuePrivate.Checked, MessageQueueAccessRights.ReceiveMessage);
		}

		private void btnCreateAbortQueue_Click(object sender, System.EventArgs e)
		{
			CreateQueue(txtAbortQueueName.Text.Trim(), cbAbortQueuePrivate.Checked, MessageQueueAccessRights.ReceiveMessage);
		}

		private void btnCreateProcessQueue_Click(object sender, System.EventArgs e)
		{
			// The process queue gives SYSTEM receive, write and delete-journal rights, then turns
			// on journaling. CreateQueue returns the path even if the queue already existed, so
			// journaling is set on an existing queue too.
			string mqPath = CreateQueue(txtProcessQueueName.Text.Trim(), cbProcessQueuePrivate.Checked, MessageQueueAccessRights.ReceiveMessage | MessageQueueAccessRights.WriteMessage | MessageQueueAccessRights.DeleteJournalMessage);
			MessageQueue messageQueue = null;

			try
			{
				messageQueue = new MessageQueue(mqPath);
				// Setting UseJournalQueue writes the property to the queue at once. Removed
				// messages are then copied to its journal, which the delete-journal right lets
				// SYSTEM clean up.
				messageQueue.UseJournalQueue = true;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(string.Format("Error trying to configure the queue '{0}' to use Journal. Error: {1}", mqPath, ex.Message));
			}
			finally
			{
				if (messageQueue != null)
					messageQueue.Close();
			}
		}

		private void btnCreateResponseQueue_Click(object sender, System.EventArgs e)
		{
			// The response queue gives SYSTEM WriteMessage rather than ReceiveMessage.
			CreateQueue(txtResponseQueueName.Text.Trim(), cbResponseQueuePrivate.Checked, MessageQueueAccessRights.WriteMessage);
		}

		private void btnDeleteRequestQueue_Click(object sender, System.EventArgs e)
		{
			// Each delete button passes its queue's trimmed name and private flag to DeleteQueue.
			DeleteQueue(txtRequestQueueName.Text.Trim(), cbReqQueuePrivate.Checked);
		}

		private void btnDeleteInfoQueue_Click(object sender, System.EventArgs e)
		{
			DeleteQueue(txtInfoQueueName.Text.Trim(), cbInfoQueuePrivate.Checked);
		}

		private void btnDeleteAbortQueue_Click(object sender, System.EventArgs e)
		{
			DeleteQueue(txtAbortQueueName.Text.Trim(), cbAbortQueuePrivate.Checked);
		}

		private void btnDeleteProcessQueue_Click(object sender, System.EventArgs e)
		{
			DeleteQueue(txtProcessQueueName.Text.Trim(), cbProcessQueuePrivate.Checked);
		}

		private void btnDeleteResponseQueue_Click(object sender, System.EventArgs e)
		{
			DeleteQueue(txtResponseQueueName.Text.Trim(), cbResponseQueuePrivate.Checked);
		}

        /// <summary>
        /// Opens the form modally on the requested page and returns when the user closes it.
        /// </summary>
        public void ShowMe(int tabIndexToShow)
        {
            // Only indexes past the last page are reset to the first page. With six pages, 7
            // becomes 0 while 5 opens the CPLEX page.
            if (tabIndexToShow > tabControl1.TabCount - 1)
                tabIndexToShow = 0;

            tabControl1.SelectedIndex = tabIndexToShow;

            this.ShowDialog();
        }

        #region Utility Methods

        /// <summary>
        /// Builds a local-machine queue path, where "." means this computer. For example,
        /// "NeoInfoQueue" gives ".\Private$\NeoInfoQueue" when private and ".\NeoInfoQueue" when
        /// public. The name is used as given, without trimming.
        /// </summary>
        private string BuildFriendlyQueuePath(string queueName, bool isPrivate)
        {
            return isPrivate ? @".\Private$\" + queueName : @".\" + queueName;
        }

		/// <summary>
		/// Reports whether int.Parse succeeds with its default style. That style allows surrounding
		/// spaces and a sign but rejects decimals, empty text and values outside the int range.
		/// </summary>
		private bool IsInteger(string val)
		{
			try
			{
				int.Parse(val);
				return true;
			}
			catch
			{ }

			return false;
		}

		/// <summary>
		/// Reports whether the trimmed text parses as a double with the Float style. That style
		/// allows a sign, a decimal point and an exponent, such as "1e-5", but not group
		/// separators. Null or empty text returns false.
		/// </summary>
		private bool IsDouble(string val)
		{
			try
			{
				double.Parse(val.Trim(), System.Globalization.NumberStyles.Float);
				
				return true;
			}
			catch
			{ }

			return false;
		}

		/// <summary>
		/// Uses the same trimming and Float style as IsDouble, so any text IsDouble accepted parses
		/// here. Other text throws FormatException.
		/// </summary>
		private double GetDoubleValue(string val)
		{
			return double.Parse(val.Trim(), System.Globalization.NumberStyles.Float);
		}

		private int GetNumberOfCpusOnMachine()
		{
			// The upper bound for the CPU field is the number of cores over all Win32_Processor
			// instances WMI returns; each instance is one processor socket.
			ManagementClass management = new ManagementClass("Win32_Processor");
	
			// Adds NumberOfCores over every processor instance. For example, two instances with 4
			// cores each give 8. A null property value converts to 0 and adds nothing.
			int numCPUCores = 0;
			foreach (ManagementObject mo in management.GetInstances())
				numCPUCores += Convert.ToInt32(mo.Properties["NumberOfCores"].Value);

			management.Dispose();

			return numCPUCores;
		}

		/// <summary>
		/// Returns the memory visible to the operating system in megabytes, as used by the CPLEX
		/// memory-limit check.
		/// </summary>
		private int GetMemorySizeOnMachine()
		{
			ManagementClass management = new ManagementClass("Win32_OperatingSystem");
			ManagementObjectCollection managementCol = management.GetInstances();

			int result = 0;

			foreach (ManagementObject mo in managementCol)
			{
				// TotalVisibleMemorySize is in kilobytes, so dividing by 1024 gives megabytes. For
				// example, 8388608 KB becomes 8192 MB. Only the first instance is read because of
				// the break, and with no instances the result stays 0.
				result = Convert.ToInt32(Convert.ToInt64(mo.Properties["TotalVisibleMemorySize"].Value) / 1024);
				break;
			}
			// Releases the WMI collection and class once the value has been read.
			managementCol.Dispose();
			management.Dispose();
			
			return result;
		}

		/// <summary>
		/// Checks every numeric field and collects one line per problem. Each message names the
		/// field by its label text. The range checks use else-if, so text is only range-checked
		/// after it has parsed.
		/// </summary>
		private string CheckValidity()
		{
			StringBuilder validationResult = new StringBuilder();

			// The templates end with \r\n, so the collected lines stack one per row in the message
			// box.
			string mustContainNumericValMsg = "Please enter a numeric value in field '{0}'.\r\n";
			string mustBeGreaterThan0Msg = "Please enter a value greater than 0 in field '{0}'.\r\n";
			string numCpusGreaterthanAvailableValMsg = "Number of CPUs cannot be greater than {0} which is the available number of CPUs on this machine.\r\n";
			string memoryLimitGreaterthanAvailableValMsg = "Total memory available to the operating system is {0} MB. Please enter a value less than the available value in field '{1}'.\r\n";
			string mustBeBetweenValuesMsg = "Please enter a value between {0} and {1} in field '{2}'.\r\n";

			//Timer Intervals
			//--------------------------------------------------------
			if (!IsDouble(txtTimerIntervalInfoProcessor.Text))
				validationResult.Append(string.Format(mustContainNumericValMsg, lblInfoProcessor.Text));
			else if (GetDoubleValue(txtTimerIntervalInfoProcessor.Text) < 0)
				validationResult.Append(string.Format(mustBeGreaterThan0Msg, lblInfoProcessor.Text));

            // The journal fields accept any parsable integer that is not below 0. A value of 0
            // passes this check.
            if (!IsInteger(txtMaxNumOfMsgs2KeepInQueue.Text))
                validationResult.Append(string.Format(mustContainNumericValMsg, lblMaxNumOfMsgs2KeepInQueue.Text));
            else if (int.Parse(txtMaxNumOfMsgs2KeepInQueue.Text) < 0)
                validationResult.Append(string.Format(mustBeGreaterThan0Msg, lblMaxNumOfMsgs2KeepInQueue.Text));

            if (!IsInteger(txtProcessJournalQCleanupInterval.Text))
                validationResult.Append(string.Format(mustContainNumericValMsg, lblProcessJournalQCleanupInterval.Text));
            else if (int.Parse(txtProcessJournalQCleanupInterval.Text) < 0)
                validationResult.Append(string.Format(mustBeGreaterThan0Msg, lblProcessJournalQCleanupInterval.Text));

            // As with the info processor above, text that is not a number is reported first, and
            // only parsed intervals below 0 are rejected.
            if (!IsDouble(txtTimerIntervalPlanProcessor.Text))
                validationResult.Append(string.Format(mustContainNumericValMsg, lblPlanProcessor.Text));
            else if (GetDoubleValue(txtTimerIntervalPlanProcessor.Text) < 0)
                validationResult.Append(string.Format(mustBeGreaterThan0Msg, lblPlanProcessor.Text));

            if (!IsDouble(txtTimerIntervalAbortProcessor.Text))
                validationResult.Append(string.Format(mustContainNumericValMsg, lblAbortProcessor.Text));
            else if (GetDoubleValue(txtTimerIntervalAbortProcessor.Text) < 0)
                validationResult.Append(string.Format(mustBeGreaterThan0Msg, lblAbortProcessor.Text));

			//C-Plex Specific Settings
			//--------------------------------------------------------
			if (!IsDouble(txtCplexIntegralityTolerance.Text))
				validationResult.Append(string.Format(mustContainNumericValMsg, lblCplexIntegralityTolerance.Text));
			else
			{
				// The tolerance must lie in the closed range from 0 to 0.5. For example, 0.5
				// passes and 0.6 or -0.1 is reported.
				double integralityVal = GetDoubleValue(txtCplexIntegralityTolerance.Text);
				if (integralityVal < 0 || integralityVal > 0.5)
					validationResult.Append(string.Format(mustBeBetweenValuesMsg, 0, 0.5, lblCplexIntegralityTolerance.Text));																
			}

			if (!IsInteger(txtCplexMaxMemoryLimit.Text))
				validationResult.Append(string.Format(mustContainNumericValMsg, lblCplexMaxMemoryLimit.Text));
			else
			{
				// The WMI memory query runs only when the limit text is a valid integer.
				int availbleMemoryOnMachine = GetMemorySizeOnMachine();

				// A limit is checked first for being below 0, then against the machine total. On a
				// machine reporting 8192 MB, 100 passes and 9000 is reported.
				int memoryLimitCplexWillUse = int.Parse(txtCplexMaxMemoryLimit.Text);

				if (memoryLimitCplexWillUse < 0)
					validationResult.Append(string.Format(mustBeGreaterThan0Msg, lblCplexMaxMemoryLimit.Text));
				else if (memoryLimitCplexWillUse > availbleMemoryOnMachine)
					validationResult.Append(string.Format(memoryLimitGreaterthanAvailableValMsg, availbleMemoryOnMachine, lblCplexMaxMemoryLimit.Text));													
			}

			if (!IsInteger(txtCplexNumberOfCpus.Text))
				validationResult.Append(string.Format(mustContainNumericValMsg, lblCplexNumberOfCpus.Text));
			else
			{
				// The WMI core count is queried only when the CPU text parses. For example, on a
				// machine reporting 8 cores, 4 passes and 12 is reported.
				int numCpusOnMachine = GetNumberOfCpusOnMachine();

				int numCpusCplexWillUse = int.Parse(txtCplexNumberOfCpus.Text);

				if (numCpusCplexWillUse < 0)
					validationResult.Append(string.Format(mustBeGreaterThan0Msg, lblCplexNumberOfCpus.Text));
				else if (numCpusCplexWillUse > numCpusOnMachine)
					validationResult.Append(string.Format(numCpusGreaterthanAvailableValMsg, numCpusOnMachine));							
			}

			string result = validationResult.ToString();

			validationResult = null;

            // An empty builder means no problems were found. The caller treats null as success and
            // any other text as the message to show.
            return result.Equals(string.Empty) ? null : result;
		}

        #endregion
	}
}
