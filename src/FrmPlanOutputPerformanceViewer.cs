/*
 * Loads the performance section of a plan output file into a DataSet and shows it in a read-only
 * grid, with a summary of utilization and setup time. The constructor reads the schema from
 * processor settings, and ShowMe then reads the data, binds it, builds the grid style and shows
 * the form, or reports the error and closes. Later handlers reuse what ShowMe filled in: the
 * report button sends the DataSet and the shown request id, and leaving the plan-days box divides
 * the total setup time label by the entered days.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MideVio.Windows.Forms;
using MideVio.Neo.SharedLibrary;
using MideVio.Neo.SharedLibrary.Configuration;
namespace NeoTestAdminConsole
{
	/// <summary>
	/// Summary description for FrmPlanOutputPerformanceViewer.
	/// </summary>
	public class FrmPlanOutputPerformanceViewer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dgPerformanceMeasures;
		private System.Windows.Forms.Label lblRequestMsgID;
		private System.Windows.Forms.Button btnShowReport;

		/// <summary>
		/// Report file handed to the report viewer together with the in-memory DataSet.
		/// </summary>
		private const string REPORT_FILE_NAME = "CRPlanPerformanceMeasures.rpt";
		private string outputFilePath;
		private string requestMessageID;
		private System.Data.DataSet dsPerformanceMeasures;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblAvgUtilRate;
		private System.Windows.Forms.Label lblMinUtilRate;
		private System.Windows.Forms.Label lblMaxUtilRate;
		private System.Windows.Forms.Label label5;
		private KSNumberBox txtNumberOfPlanDays;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblAvgDailySetupTime;
		private System.Windows.Forms.Label lblAvgSetupTime;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblTotalSetupTime;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmPlanOutputPerformanceViewer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The schema is loaded here, before any data, so that BindGrid's ReadXml has typed
			// columns such as the decimal UtilizationRate that its casts rely on.
			ProcessorSettings settings=ProcessorConfigurationView.GetProcessorSettings();
			string schemaUri=settings.SchemaUri;
			string performanceMeasureSchema=settings.Namespaces["PerformanceMeasures"].Schema;
			// Plain string concatenation, with no path separator added between the two parts.
			dsPerformanceMeasures.ReadXmlSchema(schemaUri+performanceMeasureSchema);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// BindGrid runs before BuildGridStyle because the column styles looked up by name come
		/// from the bound table; any failure in either step lands in the catch below.
		/// </summary>
		public  void ShowMe(string outputFilePath,string requestMessageID)
		{
			this.outputFilePath=outputFilePath;
			this.requestMessageID=requestMessageID;
			this.lblRequestMsgID.Text=requestMessageID;
			try
			{
				//Read the file and bind to the Grid
				BindGrid(outputFilePath);
				//Build the Data Grid Style to show the Performance Data
				BuildGridStyle();

				//Show the Plan Performance Viewer
				this.Show();
			}
			catch (Exception ex)
			{
				// Shows the full exception text, then closes and disposes the form, so it is never
				// left half-filled.
				MessageBox.Show("Error occured while trying to display Plan Performance Data. Error:" + ex.ToString());

				this.Close();
				this.Dispose();
			}
		}


		/// <summary>
		/// Reads the PerformanceMeasures section of the file as XML into the shared DataSet, binds
		/// the Performance table and fills the summary labels.
		/// </summary>
		private  void BindGrid(string outputFilePath)
		{
			//Read the processed file
			DataFileReader dataFileReader=new DataFileReader();
			dataFileReader.DataSourceName=outputFilePath;
			dataFileReader.InitiateDataSource();
			System.IO.MemoryStream stream=dataFileReader.GetData("PerformanceMeasures");
			//Read the XML data from stream
			dsPerformanceMeasures.ReadXml(stream,XmlReadMode.ReadSchema);
			System.Data.DataTable dtPerformanceMeasures = dsPerformanceMeasures.Tables["Performance"];

			// The grid is read-only. A view that allows new rows makes an empty grid start an edit
			// when it is entered, and that edit fails without a row.
			dtPerformanceMeasures.DefaultView.AllowNew = false;
			dgPerformanceMeasures.DataSource = dtPerformanceMeasures.DefaultView;
			//Aggregates; over a table without rows each one is DBNull
			object objMin=dtPerformanceMeasures.Compute("Min(UtilizationRate)",String.Empty);
			object objMax=dtPerformanceMeasures.Compute("Max(UtilizationRate)",String.Empty);
			object objAvg=dtPerformanceMeasures.Compute("Avg(UtilizationRate)",String.Empty);
			object objAvgSetup=dtPerformanceMeasures.Compute("Avg(SetupTime)",String.Empty);
			object objTotalSetup=dtPerformanceMeasures.Compute("Sum(SetupTime)",String.Empty);
			// Math.Round on a decimal uses round-half-to-even, so an average of 83.455 shows as
			// 83.46 and 0.125 shows as 0.12.
			if(objAvg!=DBNull.Value)
				this.lblAvgUtilRate.Text=Math.Round((decimal)objAvg,2).ToString();
			if(objMax!=DBNull.Value)
				this.lblMaxUtilRate.Text=((decimal)objMax).ToString();
			if(objMin!=DBNull.Value)
				this.lblMinUtilRate.Text=((decimal)objMin).ToString();
			// Written without rounding; the TotalSetupTime property later parses this text with
			// ulong.Parse, so it has to be a whole, non-negative number.
			if(objTotalSetup!=DBNull.Value)
				this.lblTotalSetupTime.Text=objTotalSetup.ToString();
			if(objAvgSetup!=DBNull.Value)
				this.lblAvgSetupTime.Text=Math.Round(Convert.ToDecimal(objAvgSetup),2).ToString();
		}

		/// <summary>
		/// Clearing first leaves exactly one style mapped to Performance, so calling this again
		/// does not add duplicates.
		/// </summary>
		private void BuildGridStyle() 
		{ 
			DataGridTableStyle performanceTableStyle = new DataGridTableStyle(); 
			performanceTableStyle.MappingName = "Performance"; 
			performanceTableStyle.AlternatingBackColor = Color.Lavender;
			this.dgPerformanceMeasures.TableStyles.Clear(); 
			this.dgPerformanceMeasures.TableStyles.Add(performanceTableStyle); 

			//Machine			 
			DataGridTextBoxColumn TextCol = (DataGridTextBoxColumn)performanceTableStyle.GridColumnStyles["MachineId"]; 
			TextCol.HeaderText = "Machine Id "; 
			TextCol.Width = 100; 

			//Utilization
			TextCol = (DataGridTextBoxColumn)performanceTableStyle.GridColumnStyles["UtilizationRate"]; 
			TextCol.HeaderText = "Utilization Rate "; 
			TextCol.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			TextCol.Width = 110; 
			
			//Setup
			TextCol = (DataGridTextBoxColumn)performanceTableStyle.GridColumnStyles["SetupTime"]; 
			TextCol.HeaderText = "Setup Time (sec.) "; 
			TextCol.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			TextCol.Width = 100; 

			TextCol = (DataGridTextBoxColumn)performanceTableStyle.GridColumnStyles["SetupChangeCnt"]; 
			TextCol.HeaderText = "Number of Setup Changes "; 
			TextCol.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			TextCol.Width = 170; 

			// With only these four columns the sum is 100+110+100+170 = 480, so the grid becomes
			// 530 wide; any other columns add their default widths.
			int gridWidth=0;
			//Determine the data grid real width
			foreach (DataGridColumnStyle column in performanceTableStyle.GridColumnStyles)
				gridWidth+=column.Width;

			this.dgPerformanceMeasures.Width=gridWidth+50;
		}
		
		/// <summary>
		/// Designer layout; it also wires the plan-days Leave handler and the form Resize handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.lblRequestMsgID = new System.Windows.Forms.Label();
			this.dgPerformanceMeasures = new System.Windows.Forms.DataGrid();
			this.dsPerformanceMeasures = new System.Data.DataSet();
			this.btnShowReport = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblAvgUtilRate = new System.Windows.Forms.Label();
			this.lblMinUtilRate = new System.Windows.Forms.Label();
			this.lblMaxUtilRate = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtNumberOfPlanDays = new MideVio.Windows.Forms.KSNumberBox(this.components);
			this.label6 = new System.Windows.Forms.Label();
			this.lblAvgDailySetupTime = new System.Windows.Forms.Label();
			this.lblAvgSetupTime = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblTotalSetupTime = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgPerformanceMeasures)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsPerformanceMeasures)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Request Message Id";
			// 
			// lblRequestMsgID
			// 
			this.lblRequestMsgID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRequestMsgID.Location = new System.Drawing.Point(168, 8);
			this.lblRequestMsgID.Name = "lblRequestMsgID";
			this.lblRequestMsgID.Size = new System.Drawing.Size(416, 23);
			this.lblRequestMsgID.TabIndex = 1;
			// 
			// dgPerformanceMeasures
			// 
			this.dgPerformanceMeasures.CaptionText = "Performance Measures";
			this.dgPerformanceMeasures.DataMember = "";
			this.dgPerformanceMeasures.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgPerformanceMeasures.Location = new System.Drawing.Point(12, 180);
			this.dgPerformanceMeasures.Name = "dgPerformanceMeasures";
			this.dgPerformanceMeasures.ReadOnly = true;
			this.dgPerformanceMeasures.Size = new System.Drawing.Size(600, 334);
			this.dgPerformanceMeasures.TabIndex = 17;
			// 
			// dsPerformanceMeasures
			// 
			this.dsPerformanceMeasures.DataSetName = "NewDataSet";
			this.dsPerformanceMeasures.Locale = new System.Globalization.CultureInfo("tr-TR");
			// 
			// btnShowReport
			// 
			this.btnShowReport.Location = new System.Drawing.Point(588, 8);
			this.btnShowReport.Name = "btnShowReport";
			this.btnShowReport.Size = new System.Drawing.Size(88, 23);
			this.btnShowReport.TabIndex = 7;
			this.btnShowReport.Text = "Show Report";
			this.btnShowReport.Click += new System.EventHandler(this.btnShowReport_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 16);
			this.label2.TabIndex = 8;
			this.label2.Text = "Avg. Utilization Rate";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(270, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(150, 16);
			this.label3.TabIndex = 9;
			this.label3.Text = "Max. Utilization Rate";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(6, 42);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(136, 16);
			this.label4.TabIndex = 10;
			this.label4.Text = "Min. Utilization Rate";
			// 
			// lblAvgUtilRate
			// 
			this.lblAvgUtilRate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblAvgUtilRate.Location = new System.Drawing.Point(162, 18);
			this.lblAvgUtilRate.Name = "lblAvgUtilRate";
			this.lblAvgUtilRate.Size = new System.Drawing.Size(104, 20);
			this.lblAvgUtilRate.TabIndex = 11;
			// 
			// lblMinUtilRate
			// 
			this.lblMinUtilRate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMinUtilRate.Location = new System.Drawing.Point(162, 42);
			this.lblMinUtilRate.Name = "lblMinUtilRate";
			this.lblMinUtilRate.Size = new System.Drawing.Size(104, 20);
			this.lblMinUtilRate.TabIndex = 12;
			// 
			// lblMaxUtilRate
			// 
			this.lblMaxUtilRate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMaxUtilRate.Location = new System.Drawing.Point(426, 48);
			this.lblMaxUtilRate.Name = "lblMaxUtilRate";
			this.lblMaxUtilRate.Size = new System.Drawing.Size(104, 20);
			this.lblMaxUtilRate.TabIndex = 13;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(6, 90);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(164, 16);
			this.label5.TabIndex = 14;
			this.label5.Text = "Plan Duration (number of days)";
			// 
			// txtNumberOfPlanDays
			// 
			this.txtNumberOfPlanDays.DecimalDigits = 0;
			this.txtNumberOfPlanDays.IsRequired = false;
			this.txtNumberOfPlanDays.Location = new System.Drawing.Point(162, 90);
			this.txtNumberOfPlanDays.Name = "txtNumberOfPlanDays";
			this.txtNumberOfPlanDays.RequiredWarning = null;
			this.txtNumberOfPlanDays.Size = new System.Drawing.Size(104, 20);
			this.txtNumberOfPlanDays.TabIndex = 14;
			this.txtNumberOfPlanDays.Text = "";
			this.txtNumberOfPlanDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNumberOfPlanDays.Leave += new System.EventHandler(this.txtNumberOfPlanDays_Leave);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(270, 96);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(150, 16);
			this.label6.TabIndex = 17;
			this.label6.Text = "Avg. Daily Setup Time (sec.)";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAvgDailySetupTime
			// 
			this.lblAvgDailySetupTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblAvgDailySetupTime.Location = new System.Drawing.Point(426, 96);
			this.lblAvgDailySetupTime.Name = "lblAvgDailySetupTime";
			this.lblAvgDailySetupTime.Size = new System.Drawing.Size(104, 20);
			this.lblAvgDailySetupTime.TabIndex = 16;
			// 
			// lblAvgSetupTime
			// 
			this.lblAvgSetupTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblAvgSetupTime.Location = new System.Drawing.Point(426, 72);
			this.lblAvgSetupTime.Name = "lblAvgSetupTime";
			this.lblAvgSetupTime.Size = new System.Drawing.Size(104, 20);
			this.lblAvgSetupTime.TabIndex = 15;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(270, 72);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(150, 16);
			this.label8.TabIndex = 19;
			this.label8.Text = "Avg. Setup Time (sec.)";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblTotalSetupTime);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.lblMaxUtilRate);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtNumberOfPlanDays);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.lblAvgDailySetupTime);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.lblAvgUtilRate);
			this.groupBox1.Controls.Add(this.lblMinUtilRate);
			this.groupBox1.Controls.Add(this.lblAvgSetupTime);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Location = new System.Drawing.Point(6, 42);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(672, 126);
			this.groupBox1.TabIndex = 21;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Performance Summary";
			// 
			// lblTotalSetupTime
			// 
			this.lblTotalSetupTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTotalSetupTime.Location = new System.Drawing.Point(162, 66);
			this.lblTotalSetupTime.Name = "lblTotalSetupTime";
			this.lblTotalSetupTime.Size = new System.Drawing.Size(104, 20);
			this.lblTotalSetupTime.TabIndex = 20;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(6, 66);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(156, 16);
			this.label9.TabIndex = 21;
			this.label9.Text = "Total Setup Time (sec.)";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmPlanOutputPerformanceViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(700, 525);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.dgPerformanceMeasures);
			this.Controls.Add(this.btnShowReport);
			this.Controls.Add(this.lblRequestMsgID);
			this.Controls.Add(this.label1);
			this.MinimizeBox = false;
			this.Name = "FrmPlanOutputPerformanceViewer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Plan Output Viewer: Performance Measures";
			this.Resize += new System.EventHandler(this.FrmPlanOutputPerformanceViewer_Resize);
			((System.ComponentModel.ISupportInitialize)(this.dgPerformanceMeasures)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsPerformanceMeasures)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void btnShowReport_Click(object sender, System.EventArgs e)
		{
			FrmCrystalReportViewer frmCrstalReportViewer=new FrmCrystalReportViewer();
			// The report parameter pRequestMessageID gets the label text, which is the id passed
			// to ShowMe.
			frmCrstalReportViewer.ShowMe(REPORT_FILE_NAME,new string[]{"pRequestMessageID"},new string[]{this.lblRequestMsgID.Text},this.dsPerformanceMeasures);
		}

		private void FrmPlanOutputPerformanceViewer_Resize(object sender, System.EventArgs e)
		{
			// Keeps the grid's bottom 40 pixels above the form's outer bottom edge; for example, a
			// form 560 high with the grid at top 180 gives a grid height of 340.
			this.dgPerformanceMeasures.Height=this.Height - this.dgPerformanceMeasures.Top - 40;
		}
		private ulong TotalSetupTime
		{
			get{
				// An empty summary label, as after an empty table, counts as zero setup time.
				if(lblTotalSetupTime.Text.Trim().Equals(String.Empty))
					return 0;
				else
					return (ulong.Parse(this.lblTotalSetupTime.Text));
			}
		}
		private void txtNumberOfPlanDays_Leave(object sender, System.EventArgs e)
		{
			// Zero or negative days clears the label instead of dividing; for example, a total of
			// 3600 with 4 days shows 900.
			if(txtNumberOfPlanDays.Value > 0)
				this.lblAvgDailySetupTime.Text=Math.Round(TotalSetupTime / txtNumberOfPlanDays.Value ,2).ToString();
			else
				this.lblAvgDailySetupTime.Text="";
		}
	}
}
