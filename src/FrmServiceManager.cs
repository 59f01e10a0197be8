/*
 * Lists four processor Windows services with their current status and lets the user start or stop
 * the selected one. The service names come from the ProcessorSettings read in the constructor,
 * passed through Common.GetServiceName. RefreshServiceList rebuilds the list on load, when Refresh
 * is clicked and after each successful start or stop. Changing the selection reads the status text
 * back from the row and enables the Start and Stop buttons to suit it. Results and errors are
 * written to lblMessage, and after a successful change the owning MDIWorkspace is asked to show
 * its warnings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceProcess;
using MideVio.Neo.SharedLibrary.Configuration;
using MideVio.Neo.SharedLibrary;

namespace NeoTestAdminConsole
{
	/// <summary>
	/// Summary description for FrmServiceManager.
	/// </summary>
	public class FrmServiceManager : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.ListView lvwServices;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ImageList imageList1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton tbbRefresh;
		private System.Windows.Forms.ToolBarButton tbbStart;
		private System.Windows.Forms.ToolBarButton tbbStop;
		private System.Windows.Forms.ToolBarButton tbbSeparator;
		/// <summary>
		/// This is assigned only in the constructor, so every refresh resolves service names from
		/// the same settings object.
		/// </summary>
		private ProcessorSettings ps;
		
		#endregion

		#region Constructors
		
		public FrmServiceManager()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ps = ProcessorConfigurationView.GetProcessorSettings();
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
				components.Dispose();
			
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmServiceManager));
			this.lvwServices = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lblMessage = new System.Windows.Forms.Label();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.tbbRefresh = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator = new System.Windows.Forms.ToolBarButton();
			this.tbbStart = new System.Windows.Forms.ToolBarButton();
			this.tbbStop = new System.Windows.Forms.ToolBarButton();
			this.SuspendLayout();
			// 
			// lvwServices
			// 
			this.lvwServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.columnHeader1,
																						   this.columnHeader2});
			this.lvwServices.FullRowSelect = true;
			this.lvwServices.Location = new System.Drawing.Point(0, 32);
			this.lvwServices.MultiSelect = false;
			this.lvwServices.Name = "lvwServices";
			this.lvwServices.Size = new System.Drawing.Size(416, 97);
			this.lvwServices.TabIndex = 0;
			this.lvwServices.View = System.Windows.Forms.View.Details;
			this.lvwServices.SelectedIndexChanged += new System.EventHandler(this.lvwServices_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Service ";
			this.columnHeader1.Width = 218;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Status";
			this.columnHeader2.Width = 191;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(20, 20);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.White;
			// 
			// lblMessage
			// 
			this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(8, 152);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(408, 64);
			this.lblMessage.TabIndex = 3;
			// 
			// toolBar
			// 
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.tbbRefresh,
																					   this.tbbSeparator,
																					   this.tbbStart,
																					   this.tbbStop});
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imageList1;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(432, 32);
			this.toolBar.TabIndex = 5;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// tbbRefresh
			// 
			this.tbbRefresh.ImageIndex = 2;
			this.tbbRefresh.ToolTipText = "Refresh List";
			// 
			// tbbSeparator
			// 
			this.tbbSeparator.Pushed = true;
			this.tbbSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbStart
			// 
			this.tbbStart.Enabled = false;
			this.tbbStart.ImageIndex = 0;
			this.tbbStart.ToolTipText = "Start Service";
			// 
			// tbbStop
			// 
			this.tbbStop.Enabled = false;
			this.tbbStop.ImageIndex = 1;
			this.tbbStop.ToolTipText = "Stop Service";
			// 
			// FrmServiceManager
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(432, 231);
			this.Controls.Add(this.toolBar);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lvwServices);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FrmServiceManager";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Service Manager";
			this.Load += new System.EventHandler(this.FrmServiceManager_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers

		private void FrmServiceManager_Load(object sender, System.EventArgs e)
		{
			// The toolbar's Start and Stop buttons begin disabled and stay that way until a row is
			// selected.
			this.RefreshServiceList();
		}

		private void lvwServices_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.lvwServices.SelectedItems != null && this.lvwServices.SelectedItems.Count > 0)
			{
				// Column 1 holds the Status.ToString() text written by AddServiceListItem, so
				// Enum.Parse turns it back into the enum value. For example, "Running" becomes
				// ServiceControllerStatus.Running.
				string statusString = this.lvwServices.SelectedItems[0].SubItems[1].Text;
				ServiceControllerStatus status = (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), statusString); 
				
				// Pending states such as StartPending or StopPending match no case, so the buttons
				// keep whatever state they had before.
				switch(status)
				{
					case ServiceControllerStatus.Stopped:
						this.tbbStart.Enabled = true;
						this.tbbStop.Enabled = false;
						break;
					case ServiceControllerStatus.Paused:
						this.tbbStart.Enabled = true;
						this.tbbStop.Enabled = true;
						break;
					case ServiceControllerStatus.Running:
						this.tbbStart.Enabled = false;
						this.tbbStop.Enabled = true;
						break;
				}
			}
		}

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Dispatch depends on each button's position in toolBar.Buttons: 0 is Refresh, 1 is
			// the separator, 2 is Start and 3 is Stop. Reordering the buttons means these cases
			// must change too.
			switch(this.toolBar.Buttons.IndexOf(e.Button))
			{
				case 0:
					this.RefreshServiceList();
					break;
				
				case 1:
					break;

				case 2:
					this.StartService();
					break;
				
				case 3:
					this.StopService();
					break;
			}
		}
		#endregion

		#region Private Methods
		
		/// <summary>
		/// Refresh the list of services, called when the form is loaded
		/// </summary>
		private void RefreshServiceList()
		{
			string abortRequestProcessorServiceName = Common.GetServiceName(Common.ProcessorType.AbortRequestProcessor, this.ps);
			string informationRequestProcessorServiceName = Common.GetServiceName(Common.ProcessorType.InformationRequestProcessor, this.ps);
			string planningRequestProcessorServiceName = Common.GetServiceName(Common.ProcessorType.PlanningRequestProcessor, this.ps);
			string logProcessorServiceName = Common.GetServiceName(Common.ProcessorType.LogProcessor, this.ps);

			// The list is cleared before the four rows are added, so repeated refreshes never
			// duplicate rows. Clearing also drops the current selection.
			this.lvwServices.Items.Clear();
		
			// Get the status of all services and display them 
			this.AddServiceListItem(abortRequestProcessorServiceName);
			this.AddServiceListItem(informationRequestProcessorServiceName);
			this.AddServiceListItem(planningRequestProcessorServiceName);
			this.AddServiceListItem(logProcessorServiceName);
		}
		
		/// <summary>
		/// Each row shows the service name in column 0 and the status text in column 1.
		/// StartService and StopService read the name from column 0, and the selection handler
		/// reads the status from column 1.
		/// </summary>
		private void AddServiceListItem(string serviceName)
		{
			ServiceController service = new ServiceController(serviceName);
			string[] serviceRec = new String[2];
			
			try
			{
				serviceRec[0] = service.ServiceName;
				// Reading Status queries the service control manager. If that or ServiceName
				// throws, for example because the service is not installed, the empty catch leaves
				// the row out without any message.
				serviceRec[1] = service.Status.ToString(); 
			
				ListViewItem item = new ListViewItem(serviceRec);
				this.lvwServices.Items.Add(item);
			}
			catch{}

			// release resources
			service.Dispose();
		}

		/// <summary>
		/// Start the service selected in the listbox
		/// </summary>
		private void StartService()
		{	
			if(this.lvwServices.SelectedItems != null && this.lvwServices.SelectedItems.Count > 0)
			{		
				ServiceController service = null;
				try
				{
					// Start the selected service	
					string serviceName = this.lvwServices.SelectedItems[0].SubItems[0].Text;				
					// The controller is created inside try so that the finally block can dispose
					// it even if a later step fails.
					service = new ServiceController(serviceName);	
					// Change cursor
					this.Cursor = Cursors.WaitCursor;
					// A paused service is already started and is resumed instead.
					if(service.Status == ServiceControllerStatus.Paused)
						service.Continue();
					else
						service.Start();
					// This waits at most 30 seconds. If the service has not reached Running by
					// then, WaitForStatus throws a timeout exception, which the catch below
					// reports in lblMessage.
					service.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0,0,30));
					// The refresh clears the selection, which is why both buttons are then
					// disabled explicitly until the user selects a row again.
					this.RefreshServiceList();
					this.lblMessage.Text = string.Format("Service {0} has been started.", serviceName);
					// Inform the workspace if there are any warnings
					MDIWorkspace mdiWorkspace = this.Owner as MDIWorkspace;
					// Warnings are shown only when the form's owner is an MDIWorkspace.
					if(mdiWorkspace != null)
						mdiWorkspace.ShowWarnings();
					// Disable the start/stop buttons for one selected service
					this.tbbStart.Enabled = this.tbbStop.Enabled = false;
				}
				catch(Exception ex)
				{
					this.lblMessage.Text = "Service could not be started! Error: " + ex.Message;
				}
				finally
				{
					// Runs in finally so the cursor comes back and the service is released even when
					// the start fails or times out.
					this.Cursor = Cursors.Default;
					if(service != null)
						service.Dispose();
				}
			}
			else
				this.lblMessage.Text = "Please select the service to start.";
		}

		/// <summary>
		/// Stop the service selected in the listbox
		/// </summary>
		private void StopService()
		{
			if(this.lvwServices.SelectedItems != null && this.lvwServices.SelectedItems.Count > 0)
			{	
				ServiceController service = null;
				try
				{
					// Stop the selected service
					string serviceName = this.lvwServices.SelectedItems[0].SubItems[0].Text;			
					// When CanStop is false, nothing happens beyond the finally block: no stop is
					// attempted and lblMessage is left unchanged.
					service = new ServiceController(serviceName);			
					// Check that the service can be stopped
					if(service.CanStop)
					{
						// Change cursor
						this.Cursor = Cursors.WaitCursor;
						service.Stop();
						// As with starting, a service that has not stopped within 30 seconds
						// causes an exception, which is reported by the catch below.
						service.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0,0,30));
						this.RefreshServiceList();
						this.lblMessage.Text = string.Format("Service {0} has been stopped.", serviceName);
						// Inform the workspace if there are any warnings
						MDIWorkspace mdiWorkspace = this.Owner as MDIWorkspace;
						if(mdiWorkspace != null)
							mdiWorkspace.ShowWarnings();
						// Disable the start/stop buttons for one selected service
						this.tbbStart.Enabled = this.tbbStop.Enabled = false;
					}
				}
				catch(Exception ex)
				{
					this.lblMessage.Text = "Service could not be stopped! Error: " + ex.Message;
				}
				finally
				{
					// This runs even when the stop fails or times out, so the wait cursor never
					// stays on.
					this.Cursor = Cursors.Default;
					// Free resources
					if(service != null)
						service.Dispose();
				}
			}
			else
				this.lblMessage.Text = "Please select the service to stop.";
		}
		#endregion
	}
}
