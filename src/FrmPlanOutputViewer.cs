/*
 * Lists the .K2N output files found in the configured XML data destination folder in a drop-down,
 * newest first, each shown as "name / creation time". Picking an output type with a radio button
 * and clicking the button opens the matching viewer as an MDI child of this form, passing it the
 * full file path and an ID derived from the file name. Before a viewer opens, any open child of
 * that same type is closed, so each viewer kind appears at most once. ShowMe and
 * ShowWithFileSelection both fill the list before showing the form modally.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using MideVio.Neo.SharedLibrary;
using MideVio.Neo.SharedLibrary.Configuration;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace NeoTestAdminConsole
{
	public class FrmPlanOutputViewer : System.Windows.Forms.Form
	{
		System.Windows.Forms.Label lblSelectMessage;
		System.Windows.Forms.ComboBox cmbMessageId;
		System.Windows.Forms.Button btnShowPlanOutput;
		System.Windows.Forms.RadioButton rdoMaterialReq;
		System.Windows.Forms.RadioButton rdoSchedule;
		System.Windows.Forms.RadioButton rdoStockForecast;
		System.Windows.Forms.RadioButton rdoAlerts;
		System.Windows.Forms.RadioButton rdoPerformance;
		System.Windows.Forms.GroupBox gbOutputType;
		System.Windows.Forms.RadioButton rdoDemandShipments;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mniMdiLayoutArrange;
		private System.Windows.Forms.MenuItem mniMdliLayoutCascade;
		private System.Windows.Forms.MenuItem mniMdiLayoutHorizontal;
		private System.Windows.Forms.MenuItem mniMdiLayoutVertical;
		System.Windows.Forms.RadioButton rdoDataIntegrityAlerts;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the cached settings for the Settings property; it stays null until that property
		/// is first read.
		/// </summary>
		ProcessorSettings ps = null;

		/// <summary>
		/// Loads processor settings on first access and reuses them afterwards.
		/// </summary>
		private ProcessorSettings Settings
		{
			get
			{
				if (ps == null)
					ps = ProcessorConfigurationView.GetProcessorSettings();
				return ps;
			}
		}

		public FrmPlanOutputViewer()
		{
			InitializeComponent();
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

		#region Public Methods

		/// <summary>
		/// The list must be filled first because IndexOfComboItem searches its items. If no item
		/// matches, the user is warned and the button is disabled, but the form still opens.
		/// </summary>
		public void ShowMe(string fileName)
		{
			FillMessageIdCombo();
			int itemIndex = IndexOfComboItem(fileName);

			if (itemIndex != -1)
				cmbMessageId.SelectedIndex = itemIndex;
			else
			{
				MessageBox.Show(string.Format("Output file {0} does not exist.", fileName));
				btnShowPlanOutput.Enabled = false;
			}
			ShowDialog();
		}

		public void ShowWithFileSelection()
		{
			FillMessageIdCombo();
			ShowDialog();
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Each file's name and creation time go into a DataTable so its DefaultView can sort them.
		/// Items take the form "name / dd.MM.yyyy HH:mm:ss", which SelectedFileName and
		/// IndexOfComboItem depend on.
		/// </summary>
		private void FillMessageIdCombo()
		{
			cmbMessageId.Items.Clear();
			string scheduleOutputPath = Settings.XmlDataDestinationPath;			

			DirectoryInfo dir = new DirectoryInfo(scheduleOutputPath);
			FileInfo[] fileArr = dir.GetFiles("*.K2N");

			// Sorts the file infos by create date before adding them to a combo
			DataTable outputFileTable = new DataTable();
			outputFileTable.Columns.Add("FileName", typeof(System.String));
			outputFileTable.Columns.Add("CreationTime", typeof(System.DateTime));
			foreach (FileInfo fi in fileArr)
			{
				outputFileTable.Rows.Add(new object[] { fi.Name, fi.CreationTime });
			}
			// Descending order puts the most recently created file at the top of the list.
			outputFileTable.DefaultView.Sort = "CreationTime DESC";
			foreach (DataRowView drv in outputFileTable.DefaultView)
				cmbMessageId.Items.Add(drv["FileName"].ToString() + " / " + Convert.ToDateTime(drv["CreationTime"]).ToString("dd.MM.yyyy HH:mm:ss"));

			outputFileTable = null;

			// Disables view button if no output file
			if (cmbMessageId.Items.Count == 0)
				btnShowPlanOutput.Enabled = false;
		}

		/// <summary>
		/// Returns the part of the selected item before the first '/', trimmed, so "plan.K2N /
		/// &lt;time&gt;" gives "plan.K2N". Returns null when nothing is selected.
		/// </summary>
		private string SelectedFileName
		{
			get
			{
				if (cmbMessageId.SelectedItem == null)
					return null;

				string selectedMessageId = cmbMessageId.SelectedItem.ToString();
				string[] msg = selectedMessageId.Split(new char[] { '/' });
				return msg[0].Trim();
			}
		}

		/// <summary>
		/// Returns the index of the first item whose text starts with fileName, or -1 if none does.
		/// Because this is a prefix match on a newest-first list, "plan" matches "plan2.K2N" if
		/// that file is newer than "plan.K2N".
		/// </summary>
		private int IndexOfComboItem(string fileName)
		{
			int selIndex = -1;
			for (int i = 0; i < cmbMessageId.Items.Count; i++)
			{
				if (cmbMessageId.Items[i].ToString().StartsWith(fileName))
				{
					selIndex = i;
					break;
				}
			}
			return selIndex;
		}

		#endregion

		#region Designer Generated Code

		private void InitializeComponent()
		{
			this.lblSelectMessage = new System.Windows.Forms.Label();
			this.cmbMessageId = new System.Windows.Forms.ComboBox();
			this.btnShowPlanOutput = new System.Windows.Forms.Button();
			this.rdoMaterialReq = new System.Windows.Forms.RadioButton();
			this.rdoSchedule = new System.Windows.Forms.RadioButton();
			this.gbOutputType = new System.Windows.Forms.GroupBox();
			this.rdoDemandShipments = new System.Windows.Forms.RadioButton();
			this.rdoPerformance = new System.Windows.Forms.RadioButton();
			this.rdoAlerts = new System.Windows.Forms.RadioButton();
			this.rdoStockForecast = new System.Windows.Forms.RadioButton();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mniMdiLayoutArrange = new System.Windows.Forms.MenuItem();
			this.mniMdliLayoutCascade = new System.Windows.Forms.MenuItem();
			this.mniMdiLayoutHorizontal = new System.Windows.Forms.MenuItem();
			this.mniMdiLayoutVertical = new System.Windows.Forms.MenuItem();
			this.rdoDataIntegrityAlerts = new System.Windows.Forms.RadioButton();
			this.gbOutputType.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblSelectMessage
			// 
			this.lblSelectMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			this.lblSelectMessage.Location = new System.Drawing.Point(8, 20);
			this.lblSelectMessage.Name = "lblSelectMessage";
			this.lblSelectMessage.Size = new System.Drawing.Size(140, 20);
			this.lblSelectMessage.TabIndex = 75;
			this.lblSelectMessage.Text = "Select Message Log File :";
			// 
			// cmbMessageId
			// 
			this.cmbMessageId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMessageId.Location = new System.Drawing.Point(148, 20);
			this.cmbMessageId.Name = "cmbMessageId";
			this.cmbMessageId.Size = new System.Drawing.Size(476, 21);
			this.cmbMessageId.TabIndex = 74;
			// 
			// btnShowPlanOutput
			// 
			this.btnShowPlanOutput.Location = new System.Drawing.Point(4, 72);
			this.btnShowPlanOutput.Name = "btnShowPlanOutput";
			this.btnShowPlanOutput.Size = new System.Drawing.Size(112, 23);
			this.btnShowPlanOutput.TabIndex = 2;
			this.btnShowPlanOutput.Text = "Show Plan Output";
			this.btnShowPlanOutput.Click += new System.EventHandler(this.btnShowPlanOutput_Click);
			// 
			// rdoMaterialReq
			// 
			this.rdoMaterialReq.Location = new System.Drawing.Point(88, 48);
			this.rdoMaterialReq.Name = "rdoMaterialReq";
			this.rdoMaterialReq.Size = new System.Drawing.Size(136, 20);
			this.rdoMaterialReq.TabIndex = 1;
			this.rdoMaterialReq.Text = "Material Requirements";
			// 
			// rdoSchedule
			// 
			this.rdoSchedule.Checked = true;
			this.rdoSchedule.Location = new System.Drawing.Point(8, 48);
			this.rdoSchedule.Name = "rdoSchedule";
			this.rdoSchedule.Size = new System.Drawing.Size(80, 20);
			this.rdoSchedule.TabIndex = 0;
			this.rdoSchedule.TabStop = true;
			this.rdoSchedule.Text = "Schedule";
			// 
			// gbOutputType
			// 
			this.gbOutputType.Controls.Add(this.rdoDataIntegrityAlerts);
			this.gbOutputType.Controls.Add(this.rdoDemandShipments);
			this.gbOutputType.Controls.Add(this.rdoPerformance);
			this.gbOutputType.Controls.Add(this.rdoAlerts);
			this.gbOutputType.Controls.Add(this.rdoStockForecast);
			this.gbOutputType.Controls.Add(this.rdoSchedule);
			this.gbOutputType.Controls.Add(this.rdoMaterialReq);
			this.gbOutputType.Controls.Add(this.lblSelectMessage);
			this.gbOutputType.Controls.Add(this.cmbMessageId);
			this.gbOutputType.Controls.Add(this.btnShowPlanOutput);
			this.gbOutputType.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbOutputType.Location = new System.Drawing.Point(0, 0);
			this.gbOutputType.Name = "gbOutputType";
			this.gbOutputType.Size = new System.Drawing.Size(880, 104);
			this.gbOutputType.TabIndex = 76;
			this.gbOutputType.TabStop = false;
			// 
			// rdoDemandShipments
			// 
			this.rdoDemandShipments.Location = new System.Drawing.Point(540, 48);
			this.rdoDemandShipments.Name = "rdoDemandShipments";
			this.rdoDemandShipments.Size = new System.Drawing.Size(124, 20);
			this.rdoDemandShipments.TabIndex = 76;
			this.rdoDemandShipments.Text = "Demand Shipments";
			// 
			// rdoPerformance
			// 
			this.rdoPerformance.Location = new System.Drawing.Point(400, 48);
			this.rdoPerformance.Name = "rdoPerformance";
			this.rdoPerformance.Size = new System.Drawing.Size(140, 20);
			this.rdoPerformance.TabIndex = 4;
			this.rdoPerformance.Text = "Performance Measures";
			// 
			// rdoAlerts
			// 
			this.rdoAlerts.Location = new System.Drawing.Point(336, 48);
			this.rdoAlerts.Name = "rdoAlerts";
			this.rdoAlerts.Size = new System.Drawing.Size(64, 20);
			this.rdoAlerts.TabIndex = 3;
			this.rdoAlerts.Text = "Alerts";
			// 
			// rdoStockForecast
			// 
			this.rdoStockForecast.Location = new System.Drawing.Point(224, 48);
			this.rdoStockForecast.Name = "rdoStockForecast";
			this.rdoStockForecast.Size = new System.Drawing.Size(108, 20);
			this.rdoStockForecast.TabIndex = 2;
			this.rdoStockForecast.Text = "Stock Forecasts";
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MdiList = true;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mniMdiLayoutArrange,
																					  this.mniMdliLayoutCascade,
																					  this.mniMdiLayoutHorizontal,
																					  this.mniMdiLayoutVertical});
			this.menuItem1.Text = "Window";
			// 
			// mniMdiLayoutArrange
			// 
			this.mniMdiLayoutArrange.Index = 0;
			this.mniMdiLayoutArrange.Text = "&Arrange All";
			this.mniMdiLayoutArrange.Click += new System.EventHandler(this.mniMdiLayoutArrange_Click);
			// 
			// mniMdliLayoutCascade
			// 
			this.mniMdliLayoutCascade.Index = 1;
			this.mniMdliLayoutCascade.Text = "&Cascade";
			this.mniMdliLayoutCascade.Click += new System.EventHandler(this.mniMdliLayoutCascade_Click);
			// 
			// mniMdiLayoutHorizontal
			// 
			this.mniMdiLayoutHorizontal.Index = 2;
			this.mniMdiLayoutHorizontal.Text = "Tile &Horizontally";
			this.mniMdiLayoutHorizontal.Click += new System.EventHandler(this.mniMdiLayoutHorizontal_Click);
			// 
			// mniMdiLayoutVertical
			// 
			this.mniMdiLayoutVertical.Index = 3;
			this.mniMdiLayoutVertical.Text = "Tile &Vertically";
			this.mniMdiLayoutVertical.Click += new System.EventHandler(this.mniMdiLayoutVertical_Click);
			// 
			// rdoDataIntegrityAlerts
			// 
			this.rdoDataIntegrityAlerts.Location = new System.Drawing.Point(668, 48);
			this.rdoDataIntegrityAlerts.Name = "rdoDataIntegrityAlerts";
			this.rdoDataIntegrityAlerts.Size = new System.Drawing.Size(124, 20);
			this.rdoDataIntegrityAlerts.TabIndex = 77;
			this.rdoDataIntegrityAlerts.Text = "Data Integrity Alerts";
			// 
			// FrmPlanOutputViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(880, 597);
			this.Controls.Add(this.gbOutputType);
			this.IsMdiContainer = true;
			this.Menu = this.mainMenu;
			this.Name = "FrmPlanOutputViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Plan Output Viewer";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.gbOutputType.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers

		private void btnShowPlanOutput_Click(object sender, System.EventArgs e)
		{
			string messageId = SelectedFileName;

			if (messageId == null)
				return;

			// Drops the extension and turns every '#' into a backslash, so "A#B.K2N" becomes
			// "A\B".
			string generatedMsgID = Path.GetFileNameWithoutExtension(messageId).Replace("#", "\\");
			// Reads the settings again here instead of going through the cached Settings property.
			string scheduleOutputPath = ProcessorConfigurationView.GetProcessorSettings().XmlDataDestinationPath;
			string fileName = Path.Combine(scheduleOutputPath, messageId);

			if (!File.Exists(fileName))
				MessageBox.Show("Output file for this request has not been generated.");
			else
			{
				// The wait cursor covers the time spent building the child viewer and is reset
				// once the branch finishes.
				Form newWindow = null;
				this.Cursor = Cursors.WaitCursor;
				// All radio buttons share one group box, so at most one is checked; Schedule is
				// checked by default.
				if (rdoSchedule.Checked)
				{
					// Closing any existing viewer of this type first keeps a single window per
					// output type.
					CloseChildWindow(typeof(FrmPlanOutputScheduleViewer));
					newWindow = new FrmPlanOutputScheduleViewer();
					SetChildWindowLocation(newWindow);
					((FrmPlanOutputScheduleViewer)newWindow).ShowMe(fileName, generatedMsgID);
				}
				else if (rdoMaterialReq.Checked)
				{
					CloseChildWindow(typeof(FrmPlanOutputMaterialRequirementViewer));
					newWindow = new FrmPlanOutputMaterialRequirementViewer();
					SetChildWindowLocation(newWindow);
					((FrmPlanOutputMaterialRequirementViewer)newWindow).ShowMe(fileName, generatedMsgID);
				}
				else if (rdoAlerts.Checked)
				{
					CloseChildWindow(typeof(FrmPlanOutputAlertViewer));
					newWindow = new FrmPlanOutputAlertViewer();
					SetChildWindowLocation(newWindow);
					((FrmPlanOutputAlertViewer)newWindow).ShowMe(fileName, generatedMsgID);
				}
				else if (rdoPerformance.Checked)
				{
					CloseChildWindow(typeof(FrmPlanOutputPerformanceViewer));
					newWindow = new FrmPlanOutputPerformanceViewer();
					SetChildWindowLocation(newWindow);
					((FrmPlanOutputPerformanceViewer)newWindow).ShowMe(fileName, generatedMsgID);
				}
				else if (rdoStockForecast.Checked)
				{
					CloseChildWindow(typeof(FrmPlanOutputStockForecastViewer));
					newWindow = new FrmPlanOutputStockForecastViewer();
					SetChildWindowLocation(newWindow);
					((FrmPlanOutputStockForecastViewer)newWindow).ShowMe(fileName, generatedMsgID);
				}
				else if (rdoDemandShipments.Checked)
				{
					CloseChildWindow(typeof(FrmPlanOutputShipmentViewer));
					newWindow = new FrmPlanOutputShipmentViewer();
					SetChildWindowLocation(newWindow);
					((FrmPlanOutputShipmentViewer)newWindow).ShowMe(fileName, generatedMsgID);
				}
				else if (rdoDataIntegrityAlerts.Checked)
				{
					CloseChildWindow(typeof(FrmPlanOutputDataValidationAlertViewer));
					newWindow = new FrmPlanOutputDataValidationAlertViewer();
					SetChildWindowLocation(newWindow);
					((FrmPlanOutputDataValidationAlertViewer)newWindow).ShowMe(fileName, generatedMsgID);
				}
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Closes every MDI child whose runtime type is exactly childFormType; subclasses do not
		/// match. Any exception is shown in a message box instead of being passed to the caller.
		/// </summary>
		private void CloseChildWindow(Type childFormType)
		{
			try
			{
				if (this.MdiChildren != null && this.MdiChildren.Length > 0)
				{
					for (int i = 0; i < this.MdiChildren.Length; i++)
						if (this.MdiChildren[i].GetType() == childFormType)
							this.MdiChildren[i].Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error:" + ex.ToString());
			}
		}

		/// <summary>
		/// MdiParent must be set before the child's ShowMe runs so the viewer opens inside this
		/// form. A manual start position makes the assigned Location take effect. The child is
		/// placed below the docked group box, 8 pixels narrower than it (880 gives 872), and as
		/// tall as the form minus the group box's 104 pixels minus 50.
		/// </summary>
		private void SetChildWindowLocation(Form childForm)
		{
			childForm.MdiParent = this;
			childForm.StartPosition = FormStartPosition.Manual;
			childForm.Location = this.gbOutputType.Location;
			childForm.Width = this.gbOutputType.Width - 8;
			childForm.Height = this.Height - this.gbOutputType.Height - 50;
		}
		/// <summary>
		/// The four Window-menu handlers each apply one LayoutMdi mode to the open viewers.
		/// </summary>
		private void mniMdiLayoutArrange_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.ArrangeIcons);
		}

		private void mniMdliLayoutCascade_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.Cascade);
		}

		private void mniMdiLayoutHorizontal_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.TileHorizontal);
		}

		private void mniMdiLayoutVertical_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.TileVertical);
		}

		#endregion

	}
}
