/*
 * Loads a planned schedule from an output file and draws it as a Gantt chart with one row per
 * machine or per customer. ShowMe stores the path and request ID, then DrawScheduleChart calls
 * ReadData to fill the shared Schedules list. DrawChart then builds the rows plus the setup and
 * operation bars, and the form is shown only if both steps succeed. The side-panel buttons move
 * the DateScaler window by nupTimeType units of cboTimeType, and changing the base column rebuilds
 * the chart from the same Schedules list. Hovering a bar fills the status bar from the XML node
 * kept as its UserReference, double-clicking a bar opens a detail form, and print preview
 * alternates pages using the firstInx, start and stop fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using PlexityHide.GTP;
using KocSistem.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Globalization;

namespace NeoTestAdminConsole
{
	public class FrmPlanOutputScheduleViewer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblRequestMessageID;
		private System.Windows.Forms.Panel panel1;
		private PlexityHide.GTP.Gantt gantt1;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.NumericUpDown nupTimeType;
		private System.Windows.Forms.StatusBarPanel spCustomer;
		private System.Windows.Forms.StatusBarPanel spMaterial;
		private System.Windows.Forms.StatusBarPanel spStartTime;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Holds the "Schedule" elements found by ReadData. DrawChart, GetStartTime and GetStopTime
		/// all iterate it, so it is null until ReadData has succeeded once.
		/// </summary>
		private System.Xml.XmlNodeList Schedules;
		private KocSistem.Windows.Forms.KSButton btnPanLeft;
		private KocSistem.Windows.Forms.KSButton btnPanRight;
		private KocSistem.Windows.Forms.KSButton btnZoomOut;
		private KocSistem.Windows.Forms.KSButton btnZoomIn;
		private KocSistem.Windows.Forms.KSCheckBox chkAllowResize;
		private KocSistem.Windows.Forms.KSCheckBox chkRedWeekend;
		private KocSistem.Windows.Forms.KSCheckBox chkHideScrollButtons;
		private KocSistem.Windows.Forms.KSRadioButton rbDayNum;
		private KocSistem.Windows.Forms.KSRadioButton rbWeekNum;
		private KocSistem.Windows.Forms.KSRadioButton rbDateOnWeek;
		private KocSistem.Windows.Forms.KSButton btnFishEye;
		private KocSistem.Windows.Forms.KSButton btnPrintPreview;
		private KocSistem.Windows.Forms.KSComboBox cboTimeType;
		private KocSistem.Windows.Forms.KSComboBox cboBaseColumn;
		private KocSistem.Windows.Forms.KSButton btnScheduleGrid;
		private KocSistem.Windows.Forms.KSPanel ksPanel1;
		private System.Windows.Forms.Label lblSetupColor;
		private System.Windows.Forms.Label lblSetupColorText;
		private System.Windows.Forms.Label lblOperationColorText;
		private System.Windows.Forms.Label lblOperationColor;
		private System.Windows.Forms.Label lblColorLegend;
		private System.Windows.Forms.StatusBarPanel spEndTime;
		private System.ComponentModel.IContainer components;

		private string outputFilePath;
		private string requestMessageID;
		/// <summary>
		/// Flips between the two halves of a page pair in pd_PrintPage. btnPrintPreview_Click sets
		/// it to true before every preview.
		/// </summary>
		private bool firstInx;
		/// <summary>
		/// start and stop hold the visible date window saved on the first page of a pair, so the
		/// second page can restore it afterwards.
		/// </summary>
		private DateTime start;
		private DateTime stop;
		/// <summary>
		/// Tracks the fish-eye toggle, because btnFishEye_Click only flips it and copies it to the
		/// date scaler.
		/// </summary>
		private bool fishEye=false;
		/// <summary>
		/// Holds the single grid viewer opened from this form; each button click replaces it.
		/// </summary>
		private FrmPlanOutputScheduleGridViewer scheduleGridForm=null;



		public FrmPlanOutputScheduleViewer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
		/// The ID label is set even when drawing fails. With empty or unreadable data the user sees
		/// only a message box and the form stays hidden.
		/// </summary>
		public void ShowMe(string outputFilePath,string requestMessageID)
		{
			this.outputFilePath=outputFilePath;
			this.requestMessageID=requestMessageID;
			lblRequestMessageID.Text=requestMessageID;
			if(DrawScheduleChart())
				Show();
		}
		/// <summary>
		/// Returns false when reading fails, when the list is empty or when DrawChart throws. For
		/// example, a Schedule element without the attribute named by the base column ends up in
		/// the catch block.
		/// </summary>
		private bool DrawScheduleChart()
		{
			bool retVal=true;
			try
			{
				// ReadData has already shown its own message on failure, so this branch just
				// returns false without a second box.
				if(this.ReadData(this.outputFilePath))
				{
					if(this.Schedules.Count>0)
					{
						DrawChart();
					}
					else
					{
						MessageBox.Show("Generated schedule does not contain any elements.");
						retVal=false;
					}
				}
				else
					retVal=false;

			}
			catch(Exception exp)
			{
				MessageBox.Show("Error occured while trying to create chart from Schedule Data. Error:"+exp.ToString());
				retVal=false;
			}
			return retVal;
		}
		/// <summary>
		/// Pulls the "PlannedSchedule" entry from the file through DataFileReader, parses it as XML
		/// and collects every "Schedule" element at any depth below the root. On failure it shows a
		/// message, returns false and leaves Schedules unchanged.
		/// </summary>
		private bool ReadData(string outputFilePath)
		{
			bool retVal=false;
			try
			{
				DataFileReader dfr = new DataFileReader();
				dfr.DataSourceName = outputFilePath;
				dfr.InitiateDataSource();
				System.IO.MemoryStream dataSource = dfr.GetData("PlannedSchedule");

				System.Xml.XmlDocument doc=new System.Xml.XmlDocument();
				doc.Load(dataSource);
				System.Xml.XmlElement dataElement=doc.DocumentElement;
				this.Schedules=dataElement.GetElementsByTagName("Schedule");
				retVal=true;
			}
			catch(Exception exp)
			{
				MessageBox.Show("Error occured while trying to create chart from Schedule Data. Error:"+exp.ToString());
			}
			return retVal;
		}
		/// <summary>
		/// Rebuilds the grid and layouts from scratch, which is why
		/// cboBaseColumn_SelectedIndexChanged can call it again. The setup layout is added before
		/// the operation layout, and chkAllowResize_CheckedChanged depends on them sitting at
		/// indexes 0 and 1.
		/// </summary>
		private void DrawChart()
		{
			#region Initialization Codes
			// This text does two jobs: it picks the column title and it names the attribute that
			// groups schedules into rows. Every Schedule element needs that attribute, or the
			// lookup below throws.
			string baseColumn=cboBaseColumn.Text;

			// Clearing first stops a redraw from appending duplicate rows, columns or layouts to
			// the ones already there.
			gantt1.Grid.GridStructure.RootNodes.Clear();
			gantt1.Grid.Columns.Clear();
			gantt1.Grid.CellLayouts.Clear();
			gantt1.TimeItemLayouts.Clear();

			CellLayout gridLayout = new CellLayout();
			gridLayout.MinHeight = 20;
			gridLayout.LineRight.Use = true;
			gridLayout.LineRight.Color = SystemColors.ControlDark;
			gridLayout.LineTop.Use = false;
			gridLayout.LineBottom.Use = false;
			gridLayout.Font = new Font("Arial", 8, FontStyle.Bold);
			gridLayout.FontColor = System.Drawing.Color.Black;
			gridLayout.Name = "grLayout1";
			gridLayout.HorzAlign = System.Drawing.StringAlignment.Near;
			gridLayout.VertAlign = System.Drawing.StringAlignment.Center;
			gridLayout.HeaderBackgroundColor = System.Drawing.Color.PaleGreen;
			gridLayout.HeaderBackgroundGradiantColor = System.Drawing.Color.White;
			gantt1.Grid.CellLayouts.Add(gridLayout);

			gridLayout = new CellLayout();
			gridLayout.MinHeight = 20;
			gridLayout.LineRight.Use = true;
			gridLayout.LineRight.Color = SystemColors.ControlDark;
			gridLayout.LineTop.Use = false;
			gridLayout.LineBottom.Use = false;
			gridLayout.Font = new Font("Arial", 8, FontStyle.Regular);
			gridLayout.FontColor = System.Drawing.Color.Black;
			gridLayout.Name = "grLayout2";
			gridLayout.HorzAlign = System.Drawing.StringAlignment.Near;
			gridLayout.VertAlign = System.Drawing.StringAlignment.Center;
			gridLayout.HeaderBackgroundColor = System.Drawing.Color.PeachPuff;
			gridLayout.HeaderBackgroundGradiantColor = System.Drawing.Color.White;
			gantt1.Grid.CellLayouts.Add(gridLayout);

			// Create one column i table
			GridColumn aColumn = gantt1.Grid.Columns.AddNew(CellType.Text);
			// The column finds its layout by name, so this must match the Name given to the first
			// CellLayout above.
			aColumn.LayoutName = "grLayout1";
			aColumn.ReadOnly = true;
			aColumn.AllowResize = true;
			aColumn.Width = 195;
			if(baseColumn=="MachineId")
				aColumn.Title="Machine";
			else if(baseColumn=="CustomerId")
				aColumn.Title="Customer";

			gantt1.Grid.PyjamasColor = System.Drawing.Color.Beige;
			gantt1.Grid.PyjamasGradientColor = System.Drawing.Color.White;

			// Leaves a few pixels beyond the 195-wide key column.
			gantt1.GridWidth=200;

			#endregion

			TimeItemLayout setupTimeItemLayout = new TimeItemLayout();
			setupTimeItemLayout.TimeItemStyle = TimeItemStyle.Normal;
			setupTimeItemLayout.BrushKind = BrushKind.Gradient;
			setupTimeItemLayout.Color = System.Drawing.Color.PaleTurquoise;
			setupTimeItemLayout.GradientColor = setupTimeItemLayout.Color;
			setupTimeItemLayout.AllowChangeRow = false;
			setupTimeItemLayout.AllowResizeEast = false;
			setupTimeItemLayout.AllowResizeWest = false;
			setupTimeItemLayout.AllowMove = false;
			gantt1.TimeItemLayouts.Add(setupTimeItemLayout);

			TimeItemLayout operationTimeItemLayout = new TimeItemLayout();
			operationTimeItemLayout.TimeItemStyle = TimeItemStyle.Normal;
			operationTimeItemLayout.BrushKind = BrushKind.Gradient;
			operationTimeItemLayout.Color = System.Drawing.Color.DodgerBlue;
			operationTimeItemLayout.GradientColor = operationTimeItemLayout.Color;
			operationTimeItemLayout.AllowChangeRow = false;
			operationTimeItemLayout.AllowResizeEast = false;
			operationTimeItemLayout.AllowResizeWest = false;
			operationTimeItemLayout.AllowMove = false;
			gantt1.TimeItemLayouts.Add(operationTimeItemLayout);

			lblSetupColor.BackColor=setupTimeItemLayout.Color;
			lblOperationColor.BackColor=operationTimeItemLayout.Color;

			gantt1.TimeItemArea.BackColor = Color.WhiteSmoke ;
			gantt1.PyjamasColor = Color.Lavender ;
			gantt1.PyjamasGradientColor = gantt1.PyjamasColor;
			// The window opens at midnight of the earliest setup-start day and spans one day. For
			// example, if the earliest setup starts at 14:30 on day D, the window runs from D
			// 00:00 to D+1 00:00.
			DateTime minStartTime = GetStartTime();
			gantt1.DateScaler.StopTime = minStartTime.AddDays(1);
			gantt1.DateScaler.StartTime = minStartTime;
			gantt1.DateScaler.CultureInfoDateTimeFormat = new CultureInfo("tr-TR", false).DateTimeFormat;
			foreach(XmlNode aSchedule in Schedules)
			{
				// Rows are keyed by the first cell's text and found by a linear search. The first
				// schedule with a given key creates its row and later ones reuse it, so rows
				// appear in the order their keys first occur.
				string gridKey=aSchedule.Attributes[baseColumn].Value;
				GridNode cGridNode=null;
				bool rowExist=false;
				for(int i=0;i<gantt1.Grid.GridStructure.RootNodes.Count;i++)
				{
					if((gantt1.Grid.GridStructure.RootNodes[i].GetCell(0).Content.Value).ToString()==gridKey)
					{
						cGridNode=gantt1.Grid.GridStructure.RootNodes[i];
						rowExist=true;
						break;
					}
				}
				
				if(!rowExist)
				{
					cGridNode = gantt1.Grid.GridStructure.RootNodes.AddNode();
					cGridNode.GetCell(0).Content.Value = gridKey;
				}

				// Time Items

				if(aSchedule.Attributes["SetupStartTime"].Value!=aSchedule.Attributes["SetupEndTime"].Value)
				{
					TimeItem setupTimeItem = GanttRow.FromGridNode(cGridNode).Layers[0].AddNewTimeItem();
					setupTimeItem.Start = NEODate2DateTime(aSchedule.Attributes["SetupStartTime"].Value);
					setupTimeItem.Stop = NEODate2DateTime(aSchedule.Attributes["SetupEndTime"].Value);
					setupTimeItem.TimeItemLayout=setupTimeItemLayout;
					// The bar keeps its XML node so that the hover and double-click handlers can
					// read its attributes later.
					setupTimeItem.UserReference=aSchedule;
				}

				// The same rule applies to operations: identical start and end strings produce no
				// bar.
				if(aSchedule.Attributes["OpStartTime"].Value!=aSchedule.Attributes["OpEndTime"].Value)
				{
					TimeItem opTimeItem = GanttRow.FromGridNode(cGridNode).Layers[0].AddNewTimeItem();
					opTimeItem.Start = NEODate2DateTime(aSchedule.Attributes["OpStartTime"].Value);
					opTimeItem.Stop = NEODate2DateTime(aSchedule.Attributes["OpEndTime"].Value);
					opTimeItem.TimeItemLayout=operationTimeItemLayout;
					opTimeItem.UserReference=aSchedule;
				}
			}
		}


		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmPlanOutputScheduleViewer));
			this.label1 = new System.Windows.Forms.Label();
			this.lblRequestMessageID = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gantt1 = new PlexityHide.GTP.Gantt(this.components);
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.spCustomer = new System.Windows.Forms.StatusBarPanel();
			this.spMaterial = new System.Windows.Forms.StatusBarPanel();
			this.spStartTime = new System.Windows.Forms.StatusBarPanel();
			this.spEndTime = new System.Windows.Forms.StatusBarPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnScheduleGrid = new KocSistem.Windows.Forms.KSButton();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbDateOnWeek = new KocSistem.Windows.Forms.KSRadioButton();
			this.rbWeekNum = new KocSistem.Windows.Forms.KSRadioButton();
			this.rbDayNum = new KocSistem.Windows.Forms.KSRadioButton();
			this.nupTimeType = new System.Windows.Forms.NumericUpDown();
			this.btnPanLeft = new KocSistem.Windows.Forms.KSButton();
			this.btnPanRight = new KocSistem.Windows.Forms.KSButton();
			this.btnZoomOut = new KocSistem.Windows.Forms.KSButton();
			this.btnZoomIn = new KocSistem.Windows.Forms.KSButton();
			this.chkAllowResize = new KocSistem.Windows.Forms.KSCheckBox();
			this.chkRedWeekend = new KocSistem.Windows.Forms.KSCheckBox();
			this.chkHideScrollButtons = new KocSistem.Windows.Forms.KSCheckBox();
			this.btnFishEye = new KocSistem.Windows.Forms.KSButton();
			this.btnPrintPreview = new KocSistem.Windows.Forms.KSButton();
			this.cboTimeType = new KocSistem.Windows.Forms.KSComboBox();
			this.cboBaseColumn = new KocSistem.Windows.Forms.KSComboBox();
			this.ksPanel1 = new KocSistem.Windows.Forms.KSPanel();
			this.lblColorLegend = new System.Windows.Forms.Label();
			this.lblOperationColorText = new System.Windows.Forms.Label();
			this.lblOperationColor = new System.Windows.Forms.Label();
			this.lblSetupColorText = new System.Windows.Forms.Label();
			this.lblSetupColor = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spCustomer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spMaterial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spStartTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spEndTime)).BeginInit();
			this.panel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupTimeType)).BeginInit();
			this.ksPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(114, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Request Message ID:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRequestMessageID
			// 
			this.lblRequestMessageID.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblRequestMessageID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRequestMessageID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblRequestMessageID.Location = new System.Drawing.Point(136, 16);
			this.lblRequestMessageID.Name = "lblRequestMessageID";
			this.lblRequestMessageID.Size = new System.Drawing.Size(432, 23);
			this.lblRequestMessageID.TabIndex = 1;
			this.lblRequestMessageID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.gantt1);
			this.panel1.Location = new System.Drawing.Point(0, 56);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(704, 464);
			this.panel1.TabIndex = 4;
			// 
			// gantt1
			// 
			this.gantt1.CollisionDetectionSyncron = false;
			this.gantt1.DateScalerHeight = 46;
			this.gantt1.DateScalerProperties.FishEyeColor = System.Drawing.Color.AliceBlue;
			this.gantt1.DateScalerProperties.FishEyeenabled = false;
			this.gantt1.DateScalerProperties.FishEyeMagnification = PlexityHide.GTP.FishEyeMagnification.m10;
			this.gantt1.DateScalerProperties.LowerBound = new System.DateTime(1000, 1, 1, 0, 0, 0, 0);
			this.gantt1.DateScalerProperties.MarkerTextColor = System.Drawing.Color.Black;
			this.gantt1.DateScalerProperties.ResizeType = PlexityHide.GTP.ResizingType.ShowEarlyTime;
			this.gantt1.DateScalerProperties.ScaleMarkerColor = System.Drawing.Color.Black;
			this.gantt1.DateScalerProperties.ShowWeekNumbers = false;
			this.gantt1.DateScalerProperties.SpanTextColor = System.Drawing.Color.SlateGray;
			this.gantt1.DateScalerProperties.StartOfWeek = System.DayOfWeek.Sunday;
			this.gantt1.DateScalerProperties.StartTime = new System.DateTime(2003, 8, 5, 4, 40, 33, 773);
			this.gantt1.DateScalerProperties.StopTime = new System.DateTime(2003, 9, 5, 7, 13, 44, 862);
			this.gantt1.DateScalerProperties.UpperBound = new System.DateTime(8000, 1, 1, 0, 0, 0, 0);
			this.gantt1.DateScalerProperties.UseDayNumbersNotWeeks = true;
			this.gantt1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gantt1.DrawPyjamas = true;
			this.gantt1.FocusedTimeItem = null;
			this.gantt1.GridProperties.AutoCreateColumnsFromDataset = false;
			this.gantt1.GridProperties.BackColor = System.Drawing.SystemColors.Control;
			this.gantt1.GridProperties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gantt1.GridProperties.BottomColor = System.Drawing.Color.White;
			this.gantt1.GridProperties.DrawPyjamas = true;
			this.gantt1.GridProperties.HasHeader = true;
			this.gantt1.GridProperties.ImageList = null;
			this.gantt1.GridProperties.PyjamasColor = System.Drawing.SystemColors.ControlLight;
			this.gantt1.GridProperties.PyjamasGradientColor = System.Drawing.SystemColors.ControlLightLight;
			this.gantt1.GridProperties.RootNodes_DataMember = null;
			this.gantt1.GridProperties.RootNodes_DataSource = null;
			this.gantt1.GridProperties.RootNodes_DataSourceList = null;
			this.gantt1.GridWidth = 100;
			this.gantt1.ImageList = null;
			this.gantt1.Location = new System.Drawing.Point(0, 0);
			this.gantt1.Name = "gantt1";
			this.gantt1.PyjamasColor = System.Drawing.SystemColors.ControlLightLight;
			this.gantt1.PyjamasGradientColor = System.Drawing.SystemColors.ControlLight;
			this.gantt1.ScheduleMode = false;
			this.gantt1.Size = new System.Drawing.Size(704, 464);
			this.gantt1.TabIndex = 0;
			this.gantt1.Text = "gantt1";
			this.gantt1.TodayLine = true;
			this.gantt1.VerticalDayStripes = false;
			this.gantt1.VerticalDayStripes_Days = new bool[] {
																 true,
																 false,
																 false,
																 false,
																 false,
																 false,
																 true};
			this.gantt1.VerticalLines = true;
			this.gantt1.OnTimeItem_Hoover += new PlexityHide.GTP.TimeItemEvent(this.gantt1_OnTimeItem_Hoover);
			this.gantt1.OnTimeItemAreaDoubleClick += new System.EventHandler(this.gantt1_OnTimeItemAreaDoubleClick);
			this.gantt1.OnDateScalerDrawString += new PlexityHide.GTP.DateScalerDrawStringEventHandler(this.gantt1_OnDateScalerDrawString);
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Location = new System.Drawing.Point(66, 87);
			this.printPreviewDialog1.MinimumSize = new System.Drawing.Size(375, 250);
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.TransparencyKey = System.Drawing.Color.Empty;
			this.printPreviewDialog1.Visible = false;
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 520);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.spCustomer,
																						  this.spMaterial,
																						  this.spStartTime,
																						  this.spEndTime});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(848, 22);
			this.statusBar1.TabIndex = 8;
			// 
			// spCustomer
			// 
			this.spCustomer.Width = 150;
			// 
			// spMaterial
			// 
			this.spMaterial.Width = 150;
			// 
			// spStartTime
			// 
			this.spStartTime.Width = 170;
			// 
			// spEndTime
			// 
			this.spEndTime.Width = 170;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.LightSteelBlue;
			this.panel2.Controls.Add(this.btnScheduleGrid);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.lblRequestMessageID);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(848, 56);
			this.panel2.TabIndex = 9;
			// 
			// btnScheduleGrid
			// 
			this.btnScheduleGrid.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnScheduleGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnScheduleGrid.Image")));
			this.btnScheduleGrid.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnScheduleGrid.Location = new System.Drawing.Point(576, 16);
			this.btnScheduleGrid.Name = "btnScheduleGrid";
			this.btnScheduleGrid.Scheme = KocSistem.Windows.Forms.ButtonScheme.WindowsBlue;
			this.btnScheduleGrid.Shape = KocSistem.Windows.Forms.ButtonShape.Rectangle;
			this.btnScheduleGrid.Size = new System.Drawing.Size(144, 23);
			this.btnScheduleGrid.TabIndex = 6;
			this.btnScheduleGrid.Text = "Schedule Grid Viewer";
			this.btnScheduleGrid.Click += new System.EventHandler(this.btnScheduleGrid_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(16, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 23);
			this.label2.TabIndex = 32;
			this.label2.Text = "Base";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.rbDateOnWeek);
			this.groupBox1.Controls.Add(this.rbWeekNum);
			this.groupBox1.Controls.Add(this.rbDayNum);
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new System.Drawing.Point(16, 312);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(112, 88);
			this.groupBox1.TabIndex = 26;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Week presentation";
			// 
			// rbDateOnWeek
			// 
			this.rbDateOnWeek.Location = new System.Drawing.Point(16, 64);
			this.rbDateOnWeek.Name = "rbDateOnWeek";
			this.rbDateOnWeek.Size = new System.Drawing.Size(104, 16);
			this.rbDateOnWeek.TabIndex = 5;
			this.rbDateOnWeek.Text = "DateOnWeek";
			this.rbDateOnWeek.CheckedChanged += new System.EventHandler(this.rbDateOnWeek_CheckedChanged);
			// 
			// rbWeekNum
			// 
			this.rbWeekNum.Location = new System.Drawing.Point(16, 48);
			this.rbWeekNum.Name = "rbWeekNum";
			this.rbWeekNum.Size = new System.Drawing.Size(104, 16);
			this.rbWeekNum.TabIndex = 4;
			this.rbWeekNum.Text = "WeekNum";
			this.rbWeekNum.CheckedChanged += new System.EventHandler(this.rbWeekNum_CheckedChanged);
			// 
			// rbDayNum
			// 
			this.rbDayNum.Checked = true;
			this.rbDayNum.Location = new System.Drawing.Point(16, 32);
			this.rbDayNum.Name = "rbDayNum";
			this.rbDayNum.Size = new System.Drawing.Size(88, 16);
			this.rbDayNum.TabIndex = 3;
			this.rbDayNum.TabStop = true;
			this.rbDayNum.Text = "DayNum";
			this.rbDayNum.CheckedChanged += new System.EventHandler(this.rbDayNum_CheckedChanged);
			// 
			// nupTimeType
			// 
			this.nupTimeType.Location = new System.Drawing.Point(16, 120);
			this.nupTimeType.Maximum = new System.Decimal(new int[] {
																		20,
																		0,
																		0,
																		0});
			this.nupTimeType.Name = "nupTimeType";
			this.nupTimeType.Size = new System.Drawing.Size(40, 20);
			this.nupTimeType.TabIndex = 23;
			this.nupTimeType.Value = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			// 
			// btnPanLeft
			// 
			this.btnPanLeft.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnPanLeft.BackColor = System.Drawing.Color.Transparent;
			this.btnPanLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnPanLeft.Image")));
			this.btnPanLeft.Location = new System.Drawing.Point(16, 88);
			this.btnPanLeft.Name = "btnPanLeft";
			this.btnPanLeft.Scheme = KocSistem.Windows.Forms.ButtonScheme.WindowsBlue;
			this.btnPanLeft.Shape = KocSistem.Windows.Forms.ButtonShape.Oval;
			this.btnPanLeft.Size = new System.Drawing.Size(56, 23);
			this.btnPanLeft.TabIndex = 33;
			this.btnPanLeft.Click += new System.EventHandler(this.btnPanLeft_Click);
			// 
			// btnPanRight
			// 
			this.btnPanRight.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnPanRight.BackColor = System.Drawing.Color.Transparent;
			this.btnPanRight.Image = ((System.Drawing.Image)(resources.GetObject("btnPanRight.Image")));
			this.btnPanRight.Location = new System.Drawing.Point(72, 88);
			this.btnPanRight.Name = "btnPanRight";
			this.btnPanRight.Scheme = KocSistem.Windows.Forms.ButtonScheme.WindowsBlue;
			this.btnPanRight.Shape = KocSistem.Windows.Forms.ButtonShape.Oval;
			this.btnPanRight.Size = new System.Drawing.Size(56, 23);
			this.btnPanRight.TabIndex = 34;
			this.btnPanRight.Click += new System.EventHandler(this.btnPanRight_Click);
			// 
			// btnZoomOut
			// 
			this.btnZoomOut.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnZoomOut.BackColor = System.Drawing.Color.Transparent;
			this.btnZoomOut.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			this.btnZoomOut.Location = new System.Drawing.Point(72, 56);
			this.btnZoomOut.Name = "btnZoomOut";
			this.btnZoomOut.Scheme = KocSistem.Windows.Forms.ButtonScheme.WindowsBlue;
			this.btnZoomOut.Shape = KocSistem.Windows.Forms.ButtonShape.Oval;
			this.btnZoomOut.Size = new System.Drawing.Size(56, 23);
			this.btnZoomOut.TabIndex = 36;
			this.btnZoomOut.Text = "-";
			this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
			// 
			// btnZoomIn
			// 
			this.btnZoomIn.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnZoomIn.BackColor = System.Drawing.Color.Transparent;
			this.btnZoomIn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			this.btnZoomIn.Location = new System.Drawing.Point(16, 56);
			this.btnZoomIn.Name = "btnZoomIn";
			this.btnZoomIn.Scheme = KocSistem.Windows.Forms.ButtonScheme.WindowsBlue;
			this.btnZoomIn.Shape = KocSistem.Windows.Forms.ButtonShape.Oval;
			this.btnZoomIn.Size = new System.Drawing.Size(56, 23);
			this.btnZoomIn.TabIndex = 35;
			this.btnZoomIn.Text = "+";
			this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
			// 
			// chkAllowResize
			// 
			this.chkAllowResize.BackColor = System.Drawing.Color.Transparent;
			this.chkAllowResize.Location = new System.Drawing.Point(24, 232);
			this.chkAllowResize.Name = "chkAllowResize";
			this.chkAllowResize.TabIndex = 37;
			this.chkAllowResize.Text = "Allow Resize";
			this.chkAllowResize.CheckedChanged += new System.EventHandler(this.chkAllowResize_CheckedChanged);
			// 
			// chkRedWeekend
			// 
			this.chkRedWeekend.BackColor = System.Drawing.Color.Transparent;
			this.chkRedWeekend.Location = new System.Drawing.Point(24, 256);
			this.chkRedWeekend.Name = "chkRedWeekend";
			this.chkRedWeekend.TabIndex = 38;
			this.chkRedWeekend.Text = "Red Weekends";
			this.chkRedWeekend.CheckedChanged += new System.EventHandler(this.chkRedWeekend_CheckedChanged);
			// 
			// chkHideScrollButtons
			// 
			this.chkHideScrollButtons.BackColor = System.Drawing.Color.Transparent;
			this.chkHideScrollButtons.Location = new System.Drawing.Point(24, 280);
			this.chkHideScrollButtons.Name = "chkHideScrollButtons";
			this.chkHideScrollButtons.Size = new System.Drawing.Size(120, 24);
			this.chkHideScrollButtons.TabIndex = 39;
			this.chkHideScrollButtons.Text = "Hide Scroll Buttons";
			this.chkHideScrollButtons.CheckedChanged += new System.EventHandler(this.chkHideScrollButtons_CheckedChanged);
			// 
			// btnFishEye
			// 
			this.btnFishEye.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnFishEye.Image = ((System.Drawing.Image)(resources.GetObject("btnFishEye.Image")));
			this.btnFishEye.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnFishEye.Location = new System.Drawing.Point(16, 408);
			this.btnFishEye.Name = "btnFishEye";
			this.btnFishEye.Scheme = KocSistem.Windows.Forms.ButtonScheme.WindowsBlue;
			this.btnFishEye.Shape = KocSistem.Windows.Forms.ButtonShape.Rectangle;
			this.btnFishEye.Size = new System.Drawing.Size(112, 23);
			this.btnFishEye.TabIndex = 40;
			this.btnFishEye.Text = "Fish Eye";
			this.btnFishEye.Click += new System.EventHandler(this.btnFishEye_Click);
			// 
			// btnPrintPreview
			// 
			this.btnPrintPreview.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.btnPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintPreview.Image")));
			this.btnPrintPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrintPreview.Location = new System.Drawing.Point(16, 432);
			this.btnPrintPreview.Name = "btnPrintPreview";
			this.btnPrintPreview.Scheme = KocSistem.Windows.Forms.ButtonScheme.WindowsBlue;
			this.btnPrintPreview.Shape = KocSistem.Windows.Forms.ButtonShape.Rectangle;
			this.btnPrintPreview.Size = new System.Drawing.Size(112, 23);
			this.btnPrintPreview.TabIndex = 41;
			this.btnPrintPreview.Text = "Print Preview";
			this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
			// 
			// cboTimeType
			// 
			this.cboTimeType.Items.AddRange(new object[] {
															 "Day",
															 "Hour"});
			this.cboTimeType.Location = new System.Drawing.Point(56, 120);
			this.cboTimeType.Name = "cboTimeType";
			this.cboTimeType.Size = new System.Drawing.Size(72, 21);
			this.cboTimeType.TabIndex = 42;
			this.cboTimeType.Text = "Hour";
			// 
			// cboBaseColumn
			// 
			this.cboBaseColumn.Items.AddRange(new object[] {
															   "CustomerId",
															   "MachineId"});
			this.cboBaseColumn.Location = new System.Drawing.Point(16, 32);
			this.cboBaseColumn.Name = "cboBaseColumn";
			this.cboBaseColumn.Size = new System.Drawing.Size(112, 21);
			this.cboBaseColumn.TabIndex = 43;
			this.cboBaseColumn.Text = "MachineId";
			this.cboBaseColumn.SelectedIndexChanged += new System.EventHandler(this.cboBaseColumn_SelectedIndexChanged);
			// 
			// ksPanel1
			// 
			this.ksPanel1.Controls.Add(this.lblColorLegend);
			this.ksPanel1.Controls.Add(this.lblOperationColorText);
			this.ksPanel1.Controls.Add(this.lblOperationColor);
			this.ksPanel1.Controls.Add(this.lblSetupColorText);
			this.ksPanel1.Controls.Add(this.lblSetupColor);
			this.ksPanel1.Controls.Add(this.chkRedWeekend);
			this.ksPanel1.Controls.Add(this.btnPanLeft);
			this.ksPanel1.Controls.Add(this.nupTimeType);
			this.ksPanel1.Controls.Add(this.cboBaseColumn);
			this.ksPanel1.Controls.Add(this.chkAllowResize);
			this.ksPanel1.Controls.Add(this.groupBox1);
			this.ksPanel1.Controls.Add(this.label2);
			this.ksPanel1.Controls.Add(this.cboTimeType);
			this.ksPanel1.Controls.Add(this.btnZoomIn);
			this.ksPanel1.Controls.Add(this.btnZoomOut);
			this.ksPanel1.Controls.Add(this.btnPanRight);
			this.ksPanel1.Controls.Add(this.chkHideScrollButtons);
			this.ksPanel1.Controls.Add(this.btnFishEye);
			this.ksPanel1.Controls.Add(this.btnPrintPreview);
			this.ksPanel1.DefaultScheme = true;
			this.ksPanel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.ksPanel1.Location = new System.Drawing.Point(704, 56);
			this.ksPanel1.Name = "ksPanel1";
			this.ksPanel1.Scheme = KocSistem.Windows.Forms.PanelScheme.Default;
			this.ksPanel1.Size = new System.Drawing.Size(144, 464);
			this.ksPanel1.TabIndex = 11;
			// 
			// lblColorLegend
			// 
			this.lblColorLegend.BackColor = System.Drawing.Color.Transparent;
			this.lblColorLegend.Location = new System.Drawing.Point(16, 160);
			this.lblColorLegend.Name = "lblColorLegend";
			this.lblColorLegend.Size = new System.Drawing.Size(56, 16);
			this.lblColorLegend.TabIndex = 48;
			this.lblColorLegend.Text = "Legend";
			// 
			// lblOperationColorText
			// 
			this.lblOperationColorText.BackColor = System.Drawing.Color.Transparent;
			this.lblOperationColorText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblOperationColorText.Location = new System.Drawing.Point(40, 192);
			this.lblOperationColorText.Name = "lblOperationColorText";
			this.lblOperationColorText.Size = new System.Drawing.Size(72, 16);
			this.lblOperationColorText.TabIndex = 47;
			this.lblOperationColorText.Text = "Operation";
			// 
			// lblOperationColor
			// 
			this.lblOperationColor.BackColor = System.Drawing.Color.DodgerBlue;
			this.lblOperationColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblOperationColor.Location = new System.Drawing.Point(16, 192);
			this.lblOperationColor.Name = "lblOperationColor";
			this.lblOperationColor.Size = new System.Drawing.Size(24, 16);
			this.lblOperationColor.TabIndex = 46;
			// 
			// lblSetupColorText
			// 
			this.lblSetupColorText.BackColor = System.Drawing.Color.Transparent;
			this.lblSetupColorText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSetupColorText.Location = new System.Drawing.Point(40, 176);
			this.lblSetupColorText.Name = "lblSetupColorText";
			this.lblSetupColorText.Size = new System.Drawing.Size(72, 16);
			this.lblSetupColorText.TabIndex = 45;
			this.lblSetupColorText.Text = "Setup";
			// 
			// lblSetupColor
			// 
			this.lblSetupColor.BackColor = System.Drawing.Color.PaleTurquoise;
			this.lblSetupColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSetupColor.Location = new System.Drawing.Point(16, 176);
			this.lblSetupColor.Name = "lblSetupColor";
			this.lblSetupColor.Size = new System.Drawing.Size(24, 16);
			this.lblSetupColor.TabIndex = 44;
			// 
			// FrmPlanOutputScheduleViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(848, 542);
			this.Controls.Add(this.ksPanel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FrmPlanOutputScheduleViewer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Plan Output Viewer: Schedule";
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spCustomer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spMaterial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spStartTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spEndTime)).EndInit();
			this.panel2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nupTimeType)).EndInit();
			this.ksPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Reads fixed character positions: year 0–3, month 5–6, day 8–9, hour 11–12, minute 14–15,
		/// second 17–18; the characters between them are never read. With Truncate set, only the
		/// first ten characters are read and the result is midnight of that day. A shorter string
		/// makes Substring throw.
		/// </summary>
		private DateTime NEODate2DateTime(string NEODate,bool Truncate)
		{
			if(Truncate)
				return new DateTime(Convert.ToInt32(NEODate.Substring(0,4)),Convert.ToInt32(NEODate.Substring(5,2)),Convert.ToInt32(NEODate.Substring(8,2)),0,0,0);
			else
				return new DateTime(Convert.ToInt32(NEODate.Substring(0,4)),Convert.ToInt32(NEODate.Substring(5,2)),Convert.ToInt32(NEODate.Substring(8,2)),Convert.ToInt32(NEODate.Substring(11,2)),Convert.ToInt32(NEODate.Substring(14,2)),Convert.ToInt32(NEODate.Substring(17,2)));
		}
		private DateTime NEODate2DateTime(string NEODate)
		{
			return NEODate2DateTime(NEODate,false);
		}
		/// <summary>
		/// Returns the earliest setup-start date, truncated to midnight. The firstSchedule flag
		/// seeds the minimum from the first element, so DateTime.Now is returned only when
		/// Schedules is empty.
		/// </summary>
		public DateTime GetStartTime()
		{
			DateTime minStartTime=DateTime.Now;
			bool firstSchedule=true;
			foreach(XmlNode aSchedule in Schedules)
			{
				DateTime setupStartTime=NEODate2DateTime(aSchedule.Attributes["SetupStartTime"].Value,true);
				if(!firstSchedule)
				{
					if(setupStartTime<minStartTime)
						minStartTime=setupStartTime;
				}
				else
					minStartTime=setupStartTime;
				firstSchedule=false;
			}
			return minStartTime;
		}
		/// <summary>
		/// Takes the latest setup start, not an end time, truncates it to midnight and adds one
		/// day. For example, a latest setup on day D returns D+1 00:00; with an empty list it
		/// returns now plus one day.
		/// </summary>
		public DateTime GetStopTime()
		{
			DateTime maxstopTime=DateTime.Now;
			bool firstSchedule=true;

			foreach(XmlNode aSchedule in Schedules)
			{
				DateTime setupStartTime=NEODate2DateTime(aSchedule.Attributes["SetupStartTime"].Value,true);
				if(!firstSchedule)
				{
					if (setupStartTime>maxstopTime)
						maxstopTime=setupStartTime;
				}
				else
					maxstopTime=setupStartTime;
				firstSchedule=false;
			}
			return maxstopTime.AddDays(1);
		}
		/// <summary>
		/// Each pair of calls prints the current window and then the next window of equal length.
		/// With a window from D 00:00 to D+1 00:00, the first call prints it and records it. The
		/// second call moves to D+1 through D+2, prints that, then restores D through D+1.
		/// </summary>
		private void pd_PrintPage (object sender, PrintPageEventArgs ev)
		{
			bool more = false; // more pages?

			// Rectangle where all must be drawn.
			Rectangle pagebounds = Rectangle.FromLTRB(20, 20, ev.MarginBounds.Right-20, ev.MarginBounds.Bottom-100);

			// Both branches copy the gantt's more flag into HasMorePages, so the preview continues
			// while the control reports further content.
			if (firstInx)
			{
				gantt1.PrintPage(ev.Graphics, pagebounds, 200, 50, false, ref more, true);
				start = gantt1.DateScaler.StartTime;
				stop  = gantt1.DateScaler.StopTime;

				// If more lines exist, print another page.
				ev.HasMorePages = more;
				firstInx = false;
			}
			else
			{
				// The new window starts where the saved one stopped and has the same length (stop
				// plus (stop minus start)).
				gantt1.DateScaler.TimeSpanSet(stop, stop.Add(stop.Subtract(start)));
				gantt1.PrintPage(ev.Graphics, pagebounds, 200, 50, true, ref more, false);
				// Restoring the saved window keeps the on-screen chart unchanged and gives the
				// next first-half page the original window.
				gantt1.DateScaler.TimeSpanSet(start, stop);
				ev.HasMorePages = more;
				firstInx = true;
			}
		}
		/// <summary>
		/// PrintInit here and PrintEnd in pd_EndPrint bracket every PrintPage call of one print or
		/// preview run.
		/// </summary>
		public void pd_BeginPrint(object sender, PrintEventArgs e)
		{
			// call the PrintInit
			gantt1.PrintInit(null);
		}
		public void pd_EndPrint(object sender, PrintEventArgs e)
		{
			// call the PrintEnd
			gantt1.PrintEnd();
		}
		private void cboBaseColumn_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				DrawChart();
			}
			catch(Exception exp)
			{
				MessageBox.Show("Error occured while trying to create chart from Schedule Data. Error:"+exp.ToString());
			}
		}

		/// <summary>
		/// Closes any earlier grid viewer before creating a new one, so this form tracks at most
		/// one at a time.
		/// </summary>
		private void btnScheduleGrid_Click(object sender, System.EventArgs e)
		{
			this.Cursor=Cursors.WaitCursor;
			if(this.scheduleGridForm!=null)
			{
				this.scheduleGridForm.Close();
				this.scheduleGridForm=null;
			}
			this.scheduleGridForm=new FrmPlanOutputScheduleGridViewer ();
			this.scheduleGridForm.ShowMe(this.outputFilePath, this.requestMessageID);
			this.Cursor=Cursors.Default;
		}

		private void btnPrintPreview_Click(object sender, System.EventArgs e)
		{
			try
			{
				PrintDocument pd = new PrintDocument();
				pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pd_PrintPage);
				pd.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.pd_BeginPrint);
				pd.EndPrint +=new System.Drawing.Printing.PrintEventHandler(this.pd_EndPrint);

				// Reset so every preview starts with a first-half page, even if an earlier run
				// stopped partway through a pair.
				this.firstInx = true;
				this.printPreviewDialog1.Document = pd;
				this.printPreviewDialog1.ShowDialog(this);
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.ToString(),"An error occurred while printing");
			}
		}

		/// <summary>
		/// Narrows the window by N units at each end. For example, with N=1 and "Hour", a 24-hour
		/// window becomes 22 hours. N comes from nupTimeType (0 to 20), so 0 changes nothing, and
		/// any cboTimeType text other than "Hour" or "Day" also does nothing.
		/// </summary>
		private void btnZoomIn_Click(object sender, System.EventArgs e)
		{
			switch (this.cboTimeType.Text)
			{
				case "Hour":
					this.gantt1.DateScaler.StartTime = this.gantt1.DateScaler.StartTime.AddHours((double)this.nupTimeType.Value); 
					this.gantt1.DateScaler.StopTime = this.gantt1.DateScaler.StopTime.AddHours((double)(-1 * this.nupTimeType.Value));
					return;

				case "Day":
					this.gantt1.DateScaler.StartTime = this.gantt1.DateScaler.StartTime.AddDays((double)this.nupTimeType.Value); 
					this.gantt1.DateScaler.StopTime = this.gantt1.DateScaler.StopTime.AddDays((double)(-1 * this.nupTimeType.Value));
					return;
			}
		}

		/// <summary>
		/// Widens the window by N units at each end; with N=1 and "Day", a one-day window becomes
		/// three days.
		/// </summary>
		private void btnZoomOut_Click(object sender, System.EventArgs e)
		{
			switch (this.cboTimeType.Text)
			{
				case "Hour":
					this.gantt1.DateScaler.StartTime = this.gantt1.DateScaler.StartTime.AddHours((double)(-1 * this.nupTimeType.Value)); 
					this.gantt1.DateScaler.StopTime = this.gantt1.DateScaler.StopTime.AddHours((double)this.nupTimeType.Value);
					return;

				case "Day":
					this.gantt1.DateScaler.StartTime = this.gantt1.DateScaler.StartTime.AddDays((double)(-1 * this.nupTimeType.Value)); 
					this.gantt1.DateScaler.StopTime = this.gantt1.DateScaler.StopTime.AddDays((double)this.nupTimeType.Value);
					return;
			}
		}

		/// <summary>
		/// Moves both ends earlier by N units, keeping the window length the same.
		/// </summary>
		private void btnPanLeft_Click(object sender, System.EventArgs e)
		{
			switch (this.cboTimeType.Text)
			{
				case "Hour":
					this.gantt1.DateScaler.StartTime = this.gantt1.DateScaler.StartTime.AddHours((double)(-1 * this.nupTimeType.Value)); 
					this.gantt1.DateScaler.StopTime = this.gantt1.DateScaler.StopTime.AddHours((double)(-1 * this.nupTimeType.Value));
					return;

				case "Day":
					this.gantt1.DateScaler.StartTime = this.gantt1.DateScaler.StartTime.AddDays((double)(-1 * this.nupTimeType.Value)); 
					this.gantt1.DateScaler.StopTime = this.gantt1.DateScaler.StopTime.AddDays((double)(-1 * this.nupTimeType.Value));
					return;
			}
		}

		/// <summary>
		/// Moves both ends later by N units, keeping the window length the same.
		/// </summary>
		private void btnPanRight_Click(object sender, System.EventArgs e)
		{
			switch (this.cboTimeType.Text)
			{
				case "Hour":
					this.gantt1.DateScaler.StartTime = this.gantt1.DateScaler.StartTime.AddHours((double)this.nupTimeType.Value); 
					this.gantt1.DateScaler.StopTime = this.gantt1.DateScaler.StopTime.AddHours((double)this.nupTimeType.Value);
					return;

				case "Day":
					this.gantt1.DateScaler.StartTime = this.gantt1.DateScaler.StartTime.AddDays((double)this.nupTimeType.Value); 
					this.gantt1.DateScaler.StopTime = this.gantt1.DateScaler.StopTime.AddDays((double)this.nupTimeType.Value);
					return;
			}
		}

		private void btnFishEye_Click(object sender, System.EventArgs e)
		{
			this.fishEye = !this.fishEye;
			this.gantt1.DateScaler.FishEyeenabled=this.fishEye;
		}

		/// <summary>
		/// Invalidating makes the date scaler redraw, so gantt1_OnDateScalerDrawString runs again
		/// and reads the new check state.
		/// </summary>
		private void chkRedWeekend_CheckedChanged(object sender, System.EventArgs e)
		{
			this.gantt1.DateScaler.Invalidate(); //To redraw the date scaler    	
		}

		private void chkHideScrollButtons_CheckedChanged(object sender, System.EventArgs e)
		{
			this.gantt1.DateScaler.ScrollButtonsVisible = !this.chkHideScrollButtons.Checked;
		}

		/// <summary>
		/// This flag is separate from ShowWeekNumbers, which the other two radio handlers set.
		/// </summary>
		private void rbDayNum_CheckedChanged(object sender, System.EventArgs e)
		{
			this.gantt1.DateScaler.UseDayNumbersNotWeeks = this.rbDayNum.Checked;
		}

		private void rbWeekNum_CheckedChanged(object sender, System.EventArgs e)
		{
			this.gantt1.DateScaler.ShowWeekNumbers = this.rbWeekNum.Checked;
			this.gantt1.DateScaler.Invalidate(); //To redraw the date scaler    	
		}

		private void rbDateOnWeek_CheckedChanged(object sender, System.EventArgs e)
		{
			this.gantt1.DateScaler.ShowWeekNumbers = !this.rbDateOnWeek.Checked;
			this.gantt1.DateScaler.Invalidate(); //To redraw the date scaler    	
		}

		/// <summary>
		/// Indexes 0 and 1 are the setup and operation layouts that DrawChart adds, in that order.
		/// The checkbox switches resizing at both ends of both kinds of bar.
		/// </summary>
		private void chkAllowResize_CheckedChanged(object sender, System.EventArgs e)
		{
			this.gantt1.TimeItemLayouts[0].AllowResizeEast=this.chkAllowResize.Checked;
			this.gantt1.TimeItemLayouts[0].AllowResizeWest=this.chkAllowResize.Checked;
			this.gantt1.TimeItemLayouts[1].AllowResizeEast=this.chkAllowResize.Checked;
			this.gantt1.TimeItemLayouts[1].AllowResizeWest=this.chkAllowResize.Checked;

		}

		/// <summary>
		/// When the checkbox is set, it turns Saturday and Sunday labels red. In short intervals
		/// this applies at Day resolution; in long intervals it applies at Week, Month or Year
		/// resolution. Only the brush changes; size and position are left to the control.
		/// </summary>
		private void gantt1_OnDateScalerDrawString(PlexityHide.GTP.DateScaler dateScaler, PlexityHide.GTP.DateScalerDrawStringEventArgs e)
		{
			if (this.chkRedWeekend.Checked)
			{
				if((e.DateTime.DayOfWeek == DayOfWeek.Sunday) | (e.DateTime.DayOfWeek == DayOfWeek.Saturday))
				{
					if ((!e.LongIntervall && e.Resolution == NonLinearTime.TimeResolution.Day) | 
						(e.LongIntervall && (e.Resolution == NonLinearTime.TimeResolution.Week | e.Resolution == NonLinearTime.TimeResolution.Month 
						| e.Resolution == NonLinearTime.TimeResolution.Year))) 
						//Calculating String for Holidays (shown as red text) 
					{
						e.Brush = Brushes.Red; 
						e.ContinueDraw = true; //Use the same logic for text size, drawing position etc, 
						//only the Brush for drawing is changed 
					} 
				} 
			}
		}

		/// <summary>
		/// The screen mouse position is converted to TimeItemArea client coordinates to find the
		/// bar under the cursor. That bar's XML node is passed to a new detail form, and a click on
		/// empty space does nothing.
		/// </summary>
		private void gantt1_OnTimeItemAreaDoubleClick(object sender, System.EventArgs e)
		{
			Point pt = this.gantt1.TimeItemArea.PointToClient(Control.MousePosition);
			TimeItem ti = this.gantt1.TimeItemFromPoint(pt.X, pt.Y);
			if (ti != null)
			{
				XmlNode aScheduleDetailNode =  (XmlNode)ti.UserReference;
				FrmPlanOutputScheduleItemViewer newForm = new FrmPlanOutputScheduleItemViewer();
				newForm.ShowMe(sender, aScheduleDetailNode);
			}



		}

		/// <summary>
		/// Panel 0 shows whichever dimension is not the row key: customer when rows are machines,
		/// and machine when rows are customers. Missing attributes show as empty text, and times
		/// use the dd-MM-yyyy HH:mm:ss format.
		/// </summary>
		private void gantt1_OnTimeItem_Hoover(PlexityHide.GTP.Gantt aGantt, PlexityHide.GTP.TimeItemEventArgs e)
		{
			if(e.TimeItem != null && e.TimeItem.UserReference!=null)
			{
				XmlNode referenceNode=(XmlNode)e.TimeItem.UserReference;
				switch(cboBaseColumn.Text)
				{
					case "MachineId":
						statusBar1.Panels[0].Text="Customer: "+(referenceNode.Attributes["CustomerId"]==null ? string.Empty:referenceNode.Attributes["CustomerId"].Value);
						break;
					case "CustomerId":
						statusBar1.Panels[0].Text="Machine: "+(referenceNode.Attributes["MachineId"]==null ? string.Empty:referenceNode.Attributes["MachineId"].Value);
						break;
				}
				statusBar1.Panels[1].Text="Material: "+(referenceNode.Attributes["MaterialId"]==null ? string.Empty:referenceNode.Attributes["MaterialId"].Value);
				statusBar1.Panels[2].Text="Start Time: "+e.TimeItem.Start.ToString("dd-MM-yyyy HH:mm:ss");
				statusBar1.Panels[3].Text="End Time: "+e.TimeItem.Stop.ToString("dd-MM-yyyy HH:mm:ss");
				referenceNode=null;

			}

		}

	}
}
