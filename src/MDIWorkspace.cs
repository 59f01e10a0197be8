/*
 * Main administration window for the NEO message queues and services. It lists the configured MSMQ
 * queues in a tree, shows the messages of the selected queue, reads processor log files in the
 * background, and collects service and queue problems in a warnings list. The constructor loads
 * the processor settings, then ShowWarnings clears the warnings list and checks the four processor
 * services, then BuildQueueTree probes each configured queue and adds its own warnings. A queue
 * node's Tag holds the queue path only when the queue tested as reachable, and selection, refresh
 * and delete all read the path from there. Log files are parsed on a thread-pool thread by an
 * asynchronous delegate, and the resulting items are handed back to the UI thread through
 * BeginInvoke.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using System.Messaging;
using Message= System.Messaging.Message;
using System.ServiceProcess;
using System.IO;

namespace NeoTestAdminConsole 
{
    /// <summary>
    /// Runs as a maximized MDI container whose menu items and toolbar buttons open the other tool
    /// forms.
    /// </summary>
    public	class MDIWorkspace : System.Windows.Forms.Form 
    {
    /// <summary>
    /// Index of the Date-Time column in the log list. The column click handler switches to the date
    /// comparer for this index, and the code that rebuilds a LogItem from a row reads the date from
    /// it.
    /// </summary>
    private const int LOG_MESSAGE_LIST_DATE_COLUMN = 1;
    /// <summary>
    /// Index of the arrival date column in the queue message list, the second of the three columns
    /// GetQueueMessages fills.
    /// </summary>
    private const int MSMQ_MESSAGE_LIST_DATE_COLUMN = 1;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem mniExit;
		private System.Windows.Forms.MenuItem mniFile;
		private System.Windows.Forms.MenuItem mniLine;
		private System.Windows.Forms.MenuItem mniCreateQueue;
    private System.Windows.Forms.MenuItem mniManageQueue;
    private System.Windows.Forms.MenuItem mniSendAbortMessage;
    private System.Windows.Forms.MenuItem mniSendInfoMessage;
    private System.Windows.Forms.MenuItem mniSendResponseMessage;
    private System.Windows.Forms.TreeView tvwQueues;    
    private System.Windows.Forms.ToolBar tblMain;
    private System.Windows.Forms.ListBox lbxWarnings;
    private System.Windows.Forms.PictureBox pbxMain;
    private System.Windows.Forms.StatusBar stbMain;
    private System.Windows.Forms.StatusBarPanel sbpStatus;
    private System.Windows.Forms.Label lblLogMessage;
    private System.Windows.Forms.Label lblWarning;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private System.Windows.Forms.ListView lvwMessages;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuItem mniSend;
    private System.Windows.Forms.MenuItem mniSendRequestMessage;
		private System.Windows.Forms.MenuItem mniQueue;
		private System.Windows.Forms.MenuItem mniTools;
		private System.Windows.Forms.MenuItem mniHelp;
		private System.Windows.Forms.MenuItem mniAbout;
		private System.Windows.Forms.MenuItem mniConfigure;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolBarButton tbbNewRequest;
    private System.Windows.Forms.ToolBarButton tbbNewInfo;
    private System.Windows.Forms.ToolBarButton tbbNewAbort;
		private System.Windows.Forms.ToolBarButton tbbMsgProperties;
    private System.Windows.Forms.ToolBarButton tbbRefreshQueues;
    private System.Windows.Forms.ToolBarButton tbbDeleteMsg;
    private System.Windows.Forms.ToolBarButton tbbHelp;
    private System.Windows.Forms.ListView lvwNeoLogMessage;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ColumnHeader columnHeader6;
    private System.Windows.Forms.ColumnHeader columnHeader7;
  
    private System.Windows.Forms.Label lblMessageListTitle;

    /// <summary>
    /// The names are compared with tree node Text in the double-click and send handlers, while the
    /// paths below are compared with node Tag in AfterSelect. BuildQueueTree fills both sets, and
    /// they stay null for queues that are missing from the settings.
    /// </summary>
    private string abortQueueName;
    private string infoQueueName;
    private string requestQueueName;
    private string responseQueueName;
    private string processQueueName;
    private string processJournalQueueName;

    private string abortQueuePath;
    private string infoQueuePath;
    private string requestQueuePath;
    private string responseQueuePath;
    private string processQueuePath;
    private string processJournalQueuePath;

    /// <summary>
    /// Set in the load handler from Common.GetLogPath; a null value only adds a warning and skips
    /// the log read.
    /// </summary>
    private string logFilePath;
    private System.Windows.Forms.ImageList smallImageList;
    private System.Windows.Forms.ToolBarButton tbbRefreshLogMessages;
    private System.Windows.Forms.ToolBarButton tbbRefreshWarningsErrors;
    private System.Windows.Forms.ColumnHeader columnHeader8;
    private System.Windows.Forms.MenuItem mniServiceManagement;
    private System.Windows.Forms.ToolBarButton tbbService;
    private System.Windows.Forms.ToolBarButton tbbConfiguration;
    private System.Windows.Forms.MenuItem mniServiceLogFileManagement;
    private System.Windows.Forms.ToolBarButton tbbLogFileManagement;
    private System.Windows.Forms.MenuItem mniCreateDataFile;

    private System.Windows.Forms.ToolBarButton tbbCreateDataFile;
    private System.Windows.Forms.MenuItem mniViewMessageLog;
    private System.Windows.Forms.MenuItem mniViewPlanOutput;
    private System.Windows.Forms.ToolBarButton tbbViewPlanOutput;
    /// <summary>
    /// Set by AfterSelect from the selected queue's path and passed to the response message form.
    /// </summary>
    private Common.MessageType selectedQueueType;

    /// <summary>
    /// Loaded once in the constructor. BuildQueueTree reads the queue entries from it and
    /// CreateServiceInfo passes it to Common.GetServiceName, so both depend on it being set first.
    /// </summary>
    private MideVio.Neo.SharedLibrary.Configuration.ProcessorSettings processorSettings =null;
		public MDIWorkspace()
		{
			InitializeComponent();
      // The settings must be loaded before either check runs, since both the service names and the
      // queue entries come from them.
      processorSettings=MideVio.Neo.SharedLibrary.ProcessorConfigurationView.GetProcessorSettings();
      // ShowWarnings clears the list, so it runs before BuildQueueTree adds the queue warnings.
      ShowWarnings();
			BuildQueueTree();
		}
    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread for its COM-based features
    /// such as common dialogs.
    /// </summary>
    [STAThread]
    static void Main() 
		{
			Application.Run(new MDIWorkspace());
    }
    /// <summary>
    /// Rebuilds the tree from scratch: it clears the tree, adds a root tagged "root", and adds one
    /// child for each queue key found in the settings, in the fixed order request, process,
    /// response, info, abort. Each child is probed with QueueTest for the access it needs: the
    /// request, info and abort queues are tested for read only, the process queue for read and
    /// write, and the response queue for write only.
    /// </summary>
    private void BuildQueueTree()
		{
			tvwQueues.Nodes.Clear();
			TreeNode tnRoot=new TreeNode("NEO Application Queues");
			tnRoot.Tag="root";
			tnRoot.ForeColor=Color.BlueViolet;
      tvwQueues.Nodes.Add(tnRoot);
      MideVio.Neo.SharedLibrary.Configuration.MsmqData messageQueueData;
			if((messageQueueData=processorSettings.MessageQueues["RequestQueuePath"])!=null)
			{
				requestQueuePath=messageQueueData.Path;
				requestQueueName=messageQueueData.QueueName;
        tnRoot.Nodes.Add(CreateNewTreeNode(messageQueueData,QueueTest(messageQueueData.FriendlyPath,true,false)));
			}
			if((messageQueueData=processorSettings.MessageQueues["ProcessQueuePath"])!=null)
			{
				processQueuePath=messageQueueData.Path;
				processQueueName=messageQueueData.QueueName;
        TreeNode tnProcess= CreateNewTreeNode(messageQueueData,QueueTest(messageQueueData.FriendlyPath,true,true)); 
        tnRoot.Nodes.Add(tnProcess);
        // The journal queue is derived, not configured. The ';JOURNAL' suffix is the MSMQ path
        // syntax for a queue's journal, so a process path P gives P;JOURNAL, and the node is named
        // after the process queue followed by \Journal$. It is probed for read access only and
        // nested under the process node.
        processJournalQueuePath=processQueuePath+";JOURNAL";
        processJournalQueueName=processQueueName+"\\Journal$";
        MideVio.Neo.SharedLibrary.Configuration.MsmqData journalData=new MideVio.Neo.SharedLibrary.Configuration.MsmqData();
        journalData.Name=messageQueueData.Name+"Journal";
        journalData.QueueName=processJournalQueueName;
        journalData.FriendlyPath=messageQueueData.FriendlyPath+"\\Journal$";
        journalData.Path=processJournalQueuePath;
        tnProcess.Nodes.Add(CreateNewTreeNode(journalData,QueueTest(journalData.FriendlyPath,true,false)));
				tnProcess.Expand();
			}
			if((messageQueueData=processorSettings.MessageQueues["ResponseQueuePath"])!=null)
			{
				responseQueuePath=messageQueueData.Path;
				responseQueueName=messageQueueData.QueueName;
        tnRoot.Nodes.Add(CreateNewTreeNode(messageQueueData,QueueTest(messageQueueData.FriendlyPath,false,true)));
			}
			if((messageQueueData=processorSettings.MessageQueues["InfoQueuePath"])!=null)
			{
				infoQueuePath=messageQueueData.Path;
				infoQueueName=messageQueueData.QueueName;
        tnRoot.Nodes.Add(CreateNewTreeNode(messageQueueData,QueueTest(messageQueueData.FriendlyPath,true,false)));
			}
			if((messageQueueData=processorSettings.MessageQueues["AbortQueuePath"])!=null)
			{
				abortQueuePath=messageQueueData.Path;
				abortQueueName=messageQueueData.QueueName;
        tnRoot.Nodes.Add(CreateNewTreeNode(messageQueueData,QueueTest(messageQueueData.FriendlyPath,true,false)));
			}
			tnRoot.Expand();
		}
    /// <summary>
    /// Only a Normal queue gets its path as Tag; every other status leaves Tag null, which
    /// AfterSelect reports as not accessible and DeleteMessage treats as no selection. The node
    /// Name is the queue name, so Nodes.Find can locate the node again after a refresh. Each
    /// non-normal status also adds one warning line, which is why the warnings list must be cleared
    /// before a rebuild.
    /// </summary>
    private TreeNode CreateNewTreeNode(MideVio.Neo.SharedLibrary.Configuration.MsmqData queueData,Common.QueueStatus queueStatus)
		{
      TreeNode tnNew=new TreeNode(queueData.QueueName);
      tnNew.Name=queueData.QueueName;
			switch(queueStatus)
			{
        case Common.QueueStatus.Normal:
          tnNew.Tag=queueData.Path;
          tnNew.ForeColor=Color.Blue;
          break;
        case Common.QueueStatus.NotCreated:
          tnNew.ForeColor=Color.Gray;
          lbxWarnings.Items.Add(queueData.QueueName +" is not created. The queue should be created from Queue menu to make NEO application run properly.");
          break;
        case Common.QueueStatus.NotAccessible:
          tnNew.ForeColor=Color.Red;
          lbxWarnings.Items.Add("Access is denied to the queue '"+queueData.QueueName+"'. Make the necessary permisson settings from Queue menu.");
          break;
        case Common.QueueStatus.Unknown:
          tnNew.ForeColor=Color.DarkCyan;
          lbxWarnings.Items.Add("Status of the queue '"+queueData.QueueName+"' is unknown. Existence and accessibility properties of the queue could not inquired. (It is probable that the queue is remote.)");
          break;
			}
			return tnNew;
		}
    /// <summary>
    /// Re-reads the selected queue, using the node Tag as the path. Precondition: the selected node
    /// carries a queue path in its Tag.
    /// </summary>
    public void RefreshMessageList()
    {
		  if(tvwQueues.SelectedNode!=null)
        GetQueueMessages(tvwQueues.SelectedNode.Tag.ToString());
    }
    /// <summary>
    /// Lists the current contents of a queue without removing anything: GetAllMessages returns a
    /// snapshot, and each message becomes a row of ID, arrival time and correlation ID. The title
    /// is updated and the list cleared before the queue is opened, so after an error the list stays
    /// empty and the message box shows the full exception text.
    /// </summary>
    private void GetQueueMessages(string queuePath)
		{
      MessageQueue queToAdmin=null;
			try
			{
        lblMessageListTitle.Text="Messages in queue: "+queuePath;
				lvwMessages.Items.Clear();
				queToAdmin=new MessageQueue(queuePath);
				// ArrivedTime and CorrelationId must be enabled in the read filter before reading,
				// because System.Messaging throws when a property that is not in the filter is
				// read from a received message.
				queToAdmin.MessageReadPropertyFilter.ArrivedTime=true;
        queToAdmin.MessageReadPropertyFilter.CorrelationId=true;
				Message[] messArray=queToAdmin.GetAllMessages();

				// Only the empty case writes the status bar; a non-empty queue leaves whatever
				// status text was already there.
				if((messArray!=null) && (messArray.Length>0))
				{
					for(int i=0;i<messArray.Length;i++)
					{
						ListViewItem newItem=new ListViewItem(new string[]{messArray[i].Id, messArray[i].ArrivedTime.ToString()
                                                              ,messArray[i].CorrelationId.ToString() });
						lvwMessages.Items.Add(newItem);
					}
          messArray=null;
				}
				else
					stbMain.Panels[0].Text=string.Format("No messages waiting in the queue.");
			}
			catch(Exception ex)
			{
			  MessageBox.Show(string.Format("Error in reading messages : {0}", ex.ToString()));
			}
			finally
			{
			  if(queToAdmin!=null) queToAdmin.Close();
			}
		}
    /// <summary>
    /// Runs on a thread-pool thread through GetLogMessagesDelegate, so it touches no controls. Each
    /// entry begins with a 'Timestamp:' line that creates a new LogItem, and the labelled lines
    /// after it fill fields of that latest item; lines that match no label are ignored. Missing
    /// files are skipped.
    /// </summary>
    private ArrayList GetLogMessages(string[] logFiles)
    {
      // Get all log messages in NEO log file
      string logFile;
      ArrayList logItemList=null;

      for(int i=0;i<logFiles.Length;i++)
      {
        logFile=logFiles[i];
        FileInfo logFileInfo=new FileInfo(logFile);

        if(logFileInfo.Exists)
        {
          using(StreamReader sr=new StreamReader(logFile))
          {
            string line;
            Common.LogItem logItem=null;
            // The list is created only once a file exists, so when all files are missing the
            // method returns null rather than an empty list, which the UI update treats as nothing
            // to show.
            if(logItemList==null) logItemList=new ArrayList();

            while ((line = sr.ReadLine()) != null)
            {
              if(line.Equals(Environment.NewLine))continue;
              if(line.StartsWith("Timestamp:"))
              {
                // Each Substring offset is the label length plus one for the space after the
                // colon. 'Timestamp:' is 10 characters, so 'Timestamp: X' yields 'X'; 'Application
                // Domain:' is 19 characters, hence 20.
                logItem=new Common.LogItem(line.Substring(11,line.Length-11));
                logItemList.Add(logItem);
              }
              else if(line.StartsWith("Message:"))
                logItem.Message=line.Substring(9,line.Length-9);
              else if(line.StartsWith("Category:"))
                logItem.Category=line.Substring(10,line.Length-10);
              else if(line.StartsWith("Priority:"))
                logItem.Priority=line.Substring(10,line.Length-10);
              else if(line.StartsWith("Severity:"))
                logItem.Severity=line.Substring(10,line.Length-10);
              else if(line.StartsWith("Machine:"))
                logItem.Machine=line.Substring(9,line.Length-9);
              else if(line.StartsWith("Application Domain:"))
                logItem.AppDomain=line.Substring(20,line.Length-20);
              else if(line.StartsWith("Process Name:"))
                logItem.ProcessName=line.Substring(14,line.Length-14);
            }
          }
        }
        // Runs after each file, not only at the end; entries from all files collect in one list in
        // file order.
        if(logItemList!=null) logItemList.TrimToSize();
      }
      return logItemList;
    }
    /// <summary>
    /// Moves the selection one row up the list (index minus one) and returns the newly selected row
    /// as a LogItem. It returns null when nothing is selected or the first row is already selected.
    /// The log list has MultiSelect off, so selecting the new item deselects the old one, and
    /// SelectedItems[0] afterwards is the new row. The subitem indices follow the column order
    /// GetLogMessagesUIUpdate writes: severity, date, application domain, category, message.
    /// </summary>
    public Common.LogItem SelectNextLogMessage()
    {
      Common.LogItem logItem=null;
      if(lvwNeoLogMessage.SelectedItems!=null &&	lvwNeoLogMessage.SelectedItems.Count>0)
      {
        int selectedIndex= lvwNeoLogMessage.SelectedIndices[0];
        if(selectedIndex!=0)
        {
          lvwNeoLogMessage.Items[selectedIndex-1].Selected=true;
          logItem=new Common.LogItem(lvwNeoLogMessage.SelectedItems[0].SubItems[LOG_MESSAGE_LIST_DATE_COLUMN].Text);
          logItem.Severity=lvwNeoLogMessage.SelectedItems[0].SubItems[0].Text;
          logItem.AppDomain=lvwNeoLogMessage.SelectedItems[0].SubItems[2].Text;
          logItem.Category=lvwNeoLogMessage.SelectedItems[0].SubItems[3].Text;
          logItem.Message=lvwNeoLogMessage.SelectedItems[0].SubItems[4].Text;
        }
      }
      return logItem;
    }
    /// <summary>
    /// Mirror of SelectNextLogMessage that moves one row down (index plus one) and returns null at
    /// the last row; the row is read back into a LogItem the same way.
    /// </summary>
    public Common.LogItem SelectPreviousLogMessage()
    {
      Common.LogItem logItem=null;
      if(lvwNeoLogMessage.SelectedItems!=null &&	lvwNeoLogMessage.SelectedItems.Count>0)
      {
        int selectedIndex= lvwNeoLogMessage.SelectedIndices[0];
        if(selectedIndex!=lvwNeoLogMessage.Items.Count-1)
        {
          lvwNeoLogMessage.Items[selectedIndex+1].Selected=true;
          logItem=new Common.LogItem(lvwNeoLogMessage.SelectedItems[0].SubItems[LOG_MESSAGE_LIST_DATE_COLUMN].Text);
          logItem.Severity=lvwNeoLogMessage.SelectedItems[0].SubItems[0].Text;
          logItem.AppDomain=lvwNeoLogMessage.SelectedItems[0].SubItems[2].Text;
          logItem.Category=lvwNeoLogMessage.SelectedItems[0].SubItems[3].Text;
          logItem.Message=lvwNeoLogMessage.SelectedItems[0].SubItems[4].Text;
        }
      }
      return logItem;
    }
    /// <summary>
    /// This method tests the accessibility and existence of the queues on local machine.
    /// </summary>
    /// <returns>Status of the queue</returns>
    private Common.QueueStatus QueueTest(string queuePath,bool testReadAccess,bool testWriteAccess)
    {
      bool status=true;
      MessageQueue que=null;
      try
      {
        if(!MessageQueue.Exists(queuePath))
          return Common.QueueStatus.NotCreated;
        que=new MessageQueue(queuePath);
        if(testReadAccess)
          status=que.CanRead;
        if(testWriteAccess)
          status=status&&(que.CanWrite);
        que.Close();
        if(status)
          return Common.QueueStatus.Normal;
        else
          return  Common.QueueStatus.NotAccessible;
      }
      catch
      {
        if(que!=null) que.Close();
        return Common.QueueStatus.Unknown;
      }
    }

    /// <summary>
    /// Removes each selected message by receiving it by ID with a zero timeout, which takes it off
    /// the queue without waiting. The loop reads the selection before GetQueueMessages clears and
    /// refills the list, so the refresh must stay after it. i ends equal to the number of selected
    /// rows; for example, 3 selected rows report 3 removed. If a receive throws, the messages
    /// received before it are already gone and the list is not re-read.
    /// </summary>
    private void DeleteMessage()
    {
      // A queue that is not created or not accessible has no path in its tag and counts as none.
      if(tvwQueues.SelectedNode==null || tvwQueues.SelectedNode.Tag==null)
        MessageBox.Show("Please select a queue from the queue list first, then select the message to delete from the message list.","Message not selected",MessageBoxButtons.OK,MessageBoxIcon.Warning);
      else
      {
        string queuePath=tvwQueues.SelectedNode.Tag.ToString();
        if(lvwMessages.SelectedItems==null || lvwMessages.SelectedItems.Count==0)
          MessageBox.Show("Please select the message to delete from the message list.","Message not selected",MessageBoxButtons.OK,MessageBoxIcon.Warning);
        else
        {
          MessageQueue que=null;
          try
          {
            que=new MessageQueue(queuePath);
            int i=0;
            for(i=0;i<lvwMessages.SelectedItems.Count;i++)
            que.ReceiveById(lvwMessages.SelectedItems[i].Text,TimeSpan.Zero);
            GetQueueMessages(queuePath);
            stbMain.Panels[0].Text=string.Format("{0} message(s) have been successfully removed from queue {1}",i,queuePath);
          }
          catch(Exception ex)
          {
            MessageBox.Show("Error trying to delete message from queue: "+ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
          }
          finally
          {
            if(que!=null) que.Close();
          }
        }
      }
    }
    /// <summary>
    /// Returns an empty string when the service is running, so ShowWarnings adds a line only for a
    /// service that is stopped, not installed or unreadable. messageTypeName only fills in the
    /// sentence.
    /// </summary>
    private string CreateServiceInfo(Common.ProcessorType processorType,string messageTypeName)
    {
      string processorName=Common.GetServiceName(processorType, processorSettings);
      string message="";

      switch(ServiceTest(processorName))
      {
        case Common.ServiceStatus.NotStarted:
          message=string.Format("{0} service is not running. The service should be started to enable processing of {1} Messages."
                                ,processorName,messageTypeName);
          break;
        case Common.ServiceStatus.NotCreated:
          message=string.Format("{0} service is not installed. The service should be installed and started to process {1} Messages."
                                ,processorName, messageTypeName);
          break;
        case Common.ServiceStatus.Unknown:
          message=string.Format("{0} status is unknown. Service information could not be read."
                                +" {1} Messages may not be processed properly."
                                ,processorName, messageTypeName);
          break;
      }
      return message;
    }
    /// <summary>
    /// Reading Status on a ServiceController for a name that is not installed on the machine
    /// throws, and that is mapped to NotCreated. Any state other than Running, including paused or
    /// starting, counts as NotStarted. The controller is disposed in finally on every path.
    /// </summary>
    private Common.ServiceStatus ServiceTest(string processorName)
    {
      ServiceController testService=new ServiceController(processorName);
      try
      {
        if(testService.Status== ServiceControllerStatus.Running)
          return Common.ServiceStatus.Running;
        else
          return Common.ServiceStatus.NotStarted;
      }
      catch
      {
        return Common.ServiceStatus.NotCreated;
      }
      finally
      {
        if(testService!=null)testService.Dispose();
      }
    }
		#region Event Handlers
			/// <summary>
			/// Opens the configurator at its message queue tab through ShowMe, while
			/// mniConfigure_Click opens the same form on its default tab with ShowDialog.
			/// </summary>
			private void mniCreateQueue_Click(object sender, System.EventArgs e)
			{
				FrmConfigurator frmConfigurator=new FrmConfigurator();
				frmConfigurator.ShowMe(FrmConfigurator.MESSAGEQUEUE_TAB_INDEX);
			}

			private void mniManageQueue_Click(object sender, System.EventArgs e)
			{
				FrmCreateQueue frmCreateQueue=new FrmCreateQueue();
				frmCreateQueue.ShowDialog();
			}

      private void mniSendRequestMessage_Click(object sender, System.EventArgs e)
      {
        FrmRequestMsgEntry frmRequestMsg = new FrmRequestMsgEntry();
        frmRequestMsg.ShowMe();
      }

			private void mniExit_Click(object sender, System.EventArgs e)
			{
				Close();
        Dispose();
      }


			private void mniConfigure_Click(object sender, System.EventArgs e)
			{
				FrmConfigurator frmConfigurator=new FrmConfigurator();
				frmConfigurator.ShowDialog();
			}

			/// <summary>
			/// The correlation ID is pre-filled only when the request queue's node is selected and
			/// a message row is chosen, using the first selected row's message ID. Otherwise the
			/// form gets an empty string.
			/// </summary>
			private void mniSendAbortMessage_Click(object sender, System.EventArgs e)
			{
        FrmInfoAbortMsgEntry frmAbortMsgEditor=new FrmInfoAbortMsgEntry();
        string correlationID="";
        if(tvwQueues.SelectedNode!=null && tvwQueues.SelectedNode.Text==requestQueueName &&  lvwMessages.SelectedIndices.Count>0)
           correlationID=lvwMessages.SelectedItems[0].Text;
        frmAbortMsgEditor.ShowMe(correlationID,Common.MessageType.Abort);
      }

			/// <summary>
			/// Same correlation rule as the abort handler; only the message type passed to the
			/// shared entry form differs.
			/// </summary>
			private void mniSendInfoMessage_Click(object sender, System.EventArgs e)
			{
        FrmInfoAbortMsgEntry frmInfoMsgEditor=new FrmInfoAbortMsgEntry();
        string correlationID="";
        if(tvwQueues.SelectedNode!=null && tvwQueues.SelectedNode.Text==requestQueueName &&  lvwMessages.SelectedIndices.Count>0)
           correlationID=lvwMessages.SelectedItems[0].Text;
        frmInfoMsgEditor.ShowMe(correlationID,Common.MessageType.Information);
      }
      /// <summary>
      /// Here the correlation ID comes from any selected queue except the response and process
      /// queues, and the form also receives selectedQueueType from the last AfterSelect.
      /// </summary>
      private void mniSendResponseMessage_Click(object sender, System.EventArgs e)
      {
        FrmResponseMsgEntry frmRespMsgEditor=new FrmResponseMsgEntry();
        string correlationID="";
        if(tvwQueues.SelectedNode!=null && tvwQueues.SelectedNode.Text!=responseQueueName && tvwQueues.SelectedNode.Text!=processQueueName && lvwMessages.SelectedIndices.Count>0)
           correlationID=lvwMessages.SelectedItems[0].Text;
        frmRespMsgEditor.ShowMe(correlationID,selectedQueueType);
      }
      /// <summary>
      /// Owner keeps the service manager above this form and minimizes it along with this form.
      /// </summary>
      private void mniServiceManagement_Click(object sender, System.EventArgs e)
      {
        FrmServiceManager frmServiceMan=new FrmServiceManager();
        frmServiceMan.Owner=this;
        frmServiceMan.ShowDialog();
      }

      private void mniServiceLogFileManagement_Click(object sender, System.EventArgs e)
      {
        FrmServiceLogFileManager frmServiceLogMan=new FrmServiceLogFileManager();
        frmServiceLogMan.ShowDialog();
      }

      private void mniCreateDataFile_Click(object sender, System.EventArgs e)
      {
        FrmDataFileCreator frmDataFileCreator = new FrmDataFileCreator();
        frmDataFileCreator.ShowDialog();      
      }
			private void mniAbout_Click(object sender, System.EventArgs e)
			{
				FrmAbout frmAbout=new FrmAbout();
				frmAbout.ShowDialog();
			}

      private void mniViewMessageLog_Click(object sender, System.EventArgs e)
      {

        FrmMessageLogViewer messageLogViewer = new FrmMessageLogViewer();
        messageLogViewer.ShowWithLogFileSelection();
      }
      private void mniViewPlanOutput_Click(object sender, System.EventArgs e)
      {

        FrmPlanOutputViewer planOutputViewer = new FrmPlanOutputViewer();
        planOutputViewer.ShowWithFileSelection();
      }
		#endregion


		/// <summary>
		/// Calling the column click handler while the log list Tag is still null makes the date
		/// column count as new. The list therefore gets a descending date sorter, newest entries
		/// first, before any rows arrive. ShowLogMessages only starts the background read, so the
		/// cursor is reset right away and the rows appear later, when the callback runs.
		/// </summary>
		private void MDIWorkspace_Load(object sender, System.EventArgs e)
		{
			Cursor=Cursors.AppStarting;
      lvwNeoLogMessage_ColumnClick(sender,new ColumnClickEventArgs(LOG_MESSAGE_LIST_DATE_COLUMN)); 
			lvwNeoLogMessage.Tag=LOG_MESSAGE_LIST_DATE_COLUMN;
      logFilePath=Common.GetLogPath();
      if(logFilePath==null)
        lbxWarnings.Items.Add("Log file path could not be found in Middleware Configuration. Reconfigure the application from 'Tools->Configure' menu.");
		  else
      ShowLogMessages();
      Cursor=Cursors.Default;
		}
    /// <summary>
    /// Starts GetLogMessages on the thread pool for the log files of the planning, information and
    /// abort processors, and returns at once. GetLogMessagesCallBack receives the result when
    /// parsing is done. Each refresh click starts a separate read.
    /// </summary>
    private void ShowLogMessages()
    {
      /// Get log messages and add them to the log message list
      string[] logFiles=new string[3];
      logFiles[0]=Common.GetLogFileName(Common.ProcessorType.PlanningRequestProcessor);
      logFiles[1]=Common.GetLogFileName(Common.ProcessorType.InformationRequestProcessor);
      logFiles[2]=Common.GetLogFileName(Common.ProcessorType.AbortRequestProcessor);

      GetLogMessagesDelegate getLogMessagesDelegate=new GetLogMessagesDelegate(this.GetLogMessages);
      AsyncCallback asyncCallBack=new AsyncCallback(this.GetLogMessagesCallBack);
      getLogMessagesDelegate.BeginInvoke(logFiles,asyncCallBack,null); 
    }
    /// <summary>
    /// Clears the whole warnings list, including queue and log path warnings, then adds one line
    /// for each processor service that is not running. Callers that also want the queue warnings
    /// must call BuildQueueTree afterwards.
    /// </summary>
    public void ShowWarnings()
    {
      lbxWarnings.Items.Clear();
      string resultMessage;
      /// Make a service test for every NEO processor and write warnings if necessary 
      if((resultMessage=CreateServiceInfo(Common.ProcessorType.PlanningRequestProcessor,"Plan Request"))!="")
        lbxWarnings.Items.Add(resultMessage);
      if((resultMessage=CreateServiceInfo(Common.ProcessorType.InformationRequestProcessor,"Info Request"))!="")
        lbxWarnings.Items.Add(resultMessage);
       if((resultMessage=CreateServiceInfo(Common.ProcessorType.AbortRequestProcessor,"Abort Request"))!="")
        lbxWarnings.Items.Add(resultMessage);
      if((resultMessage=CreateServiceInfo(Common.ProcessorType.LogProcessor,"Log"))!="")
        lbxWarnings.Items.Add(resultMessage);
    }
		/// <summary>
		/// Stretches the panel and lists to the window, places the warnings list and its label at
		/// the bottom, and lets the log list fill the space above them. The order matters: the
		/// panel height is computed before the warnings top that depends on it, and the label top
		/// before the log list height. Example with the designer values (panel top 35, status bar
		/// 22, warnings list 108 high): a form height of 700 gives a panel height of 643 and a
		/// warnings top of 515.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			pbxMain.Width=Width;
			pbxMain.Height=Height-pbxMain.Top-stbMain.Height;
			lvwNeoLogMessage.Width=Width-20;
      lbxWarnings.Width=Width-20;
			lvwMessages.Width=Width-tvwQueues.Width-25;
			lbxWarnings.Top=pbxMain.Height-lbxWarnings.Height-20;
			lblWarning.Top=lbxWarnings.Top-lblWarning.Height;
			lvwNeoLogMessage.Height=lblWarning.Top-lvwNeoLogMessage.Top-10;
			stbMain.Width=pbxMain.Width;
			stbMain.Panels[0].Width =pbxMain.Width-30;
		}
    /// <summary>
    /// Buttons are dispatched by their position in tblMain.Buttons, so the case numbers follow the
    /// AddRange order in InitializeComponent; inserting or reordering a button shifts every case
    /// after it. Handlers that ignore their arguments get a null sender and null args.
    /// </summary>
    private void tblMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
    {
      switch(tblMain.Buttons.IndexOf(e.Button))
      {
        case 0: //New request message
          mniSendRequestMessage_Click(sender,e);
          break;
        case 1: //New info message
          mniSendInfoMessage_Click(sender,e);
          break;
        case 2: //New abort message
          mniSendAbortMessage_Click(sender,e);
          break;
        case 3: //Message properties
          lvwMessages_DoubleClick(sender,e);
          break;
        case 4: //Delete Message
          DeleteMessage();
          break;
        case 5: //Refresh Queues
          string selectedNodeTag=null;
          // The old node and its tag are captured before BuildQueueTree clears the tree. The tag
          // is kept as a string because the queue is re-read from that path after the rebuild.
          TreeNode previousSelectedNode=tvwQueues.SelectedNode;
          if(previousSelectedNode!=null && previousSelectedNode.Tag!=null)
          {
            selectedNodeTag=previousSelectedNode.Tag.ToString();
          }
          // ShowWarnings clears the list, so the queue warnings of the rebuild are not added twice.
          ShowWarnings();
          BuildQueueTree();
          // A null tag (unreachable queue) or the root skips reselection, and the message list
          // keeps its previous rows.
          if(selectedNodeTag!=null && !selectedNodeTag.Equals("root"))
          {
            // The rebuild made new nodes, so the node is found again by its name.
            TreeNode[] rebuiltNodes=tvwQueues.Nodes.Find(previousSelectedNode.Text,true);
            if(rebuiltNodes.Length>0) tvwQueues.SelectedNode=rebuiltNodes[0];
            // Messages are reloaded from the saved path even when the node was not found again
            // after the rebuild.
            GetQueueMessages(selectedNodeTag);
          }
          break;
        case 6://Refresh Log Messages
          ShowLogMessages();
          break;
        case 7: //Refresh Warnings and Errors
          // ShowWarnings queries each service on the UI thread, so the wait cursor covers those
          // blocking checks. This refresh drops the queue warnings until the next queue refresh.
          Cursor=Cursors.WaitCursor;
          stbMain.Panels[0].Text="Refreshing warnings and errors list ...";
          ShowWarnings();
          Cursor=Cursors.Default;
          stbMain.Panels[0].Text="Warnings and errors list has been refreshed.";
          break;
        case 8: // NEO Service Manager
          mniServiceManagement_Click(null,null);
          break;
        case 9: // Configuration
          mniConfigure_Click(null,null);
          break;
        case 10: // NEO Service Log File Manager
          mniServiceLogFileManagement_Click(null,null);
          break;
        case 11: // Create Data File
          mniCreateDataFile_Click(null,null);
          break;
        case 12: // View Plan Output File 
          mniViewPlanOutput_Click(null,null);
          break;
        case 13: // Help
          mniAbout_Click(null,null);
          break;
       }
    }

		private void tvwQueues_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(tvwQueues.SelectedNode!=null)
			{
				if(tvwQueues.SelectedNode.Tag==null)
					stbMain.Panels[0].Text ="Message queue is not accessible.";
				else if(!tvwQueues.SelectedNode.Tag.ToString().Equals("root")) //Not root is clicked.
				{
          stbMain.Panels[0].Text ="";
					string queuePath=tvwQueues.SelectedNode.Tag.ToString();
          lvwMessages.Tag=null;//to prevent sorting on old column
					GetQueueMessages(queuePath);
          // With the Tag cleared, the date column counts as new, so each newly selected queue
          // opens sorted by arrival date, newest first, instead of toggling the previous order.
          this.lvwMessages_ColumnClick(null,new ColumnClickEventArgs(MSMQ_MESSAGE_LIST_DATE_COLUMN)); 
                 
          // The match is by path, not by name; if no path matches, selectedQueueType keeps the
          // value from the previous selection.
          if(queuePath.Equals(abortQueuePath)) selectedQueueType=Common.MessageType.Abort; 
          else if(queuePath.Equals(infoQueuePath)) selectedQueueType=Common.MessageType.Information;
          else if(queuePath.Equals(processQueuePath))selectedQueueType=Common.MessageType.Process;
          else if(queuePath.Equals(requestQueuePath)) selectedQueueType=Common.MessageType.Request;
          else if(queuePath.Equals(responseQueuePath))selectedQueueType=Common.MessageType.Response;
          else if(queuePath.Equals(processJournalQueuePath))selectedQueueType=Common.MessageType.ProcessJournal;
				}
			}
			else
				stbMain.Panels[0].Text ="Message queue is not selected.";
		}
    /// <summary>
    /// Chooses the viewer form by comparing the selected node's text with the stored queue names,
    /// since nodes are labelled with QueueName. The journal node's text matches
    /// processJournalQueueName because BuildQueueTree names it the same way. The root and unmatched
    /// nodes open nothing, and only the first selected row is shown. The toolbar's message
    /// properties button also calls this handler.
    /// </summary>
    private void lvwMessages_DoubleClick(object sender, System.EventArgs e)
    {
      if(tvwQueues.SelectedNode==null)
        return;
      if(lvwMessages.SelectedItems!=null &&	lvwMessages.SelectedItems.Count>0)
			{
				string messageId=lvwMessages.SelectedItems[0].SubItems[0].Text;
				string queueName=tvwQueues.SelectedNode.Text;
				if(queueName.Equals(requestQueueName))
				{
					FrmRequestMsgViewer frmRequestMsgViewer=new FrmRequestMsgViewer();
					frmRequestMsgViewer.Owner=this;
					frmRequestMsgViewer.ShowMe(messageId);
				}
				else if(queueName.Equals(infoQueueName))
				{
					FrmInfoAbortMsgViewer frmInfoAbortMsgViewer=new FrmInfoAbortMsgViewer();
					frmInfoAbortMsgViewer.Owner=this;
					frmInfoAbortMsgViewer.ShowMe(Common.MessageType.Information,messageId);			
				}
				else if(queueName.Equals(abortQueueName))
				{
					FrmInfoAbortMsgViewer frmInfoAbortMsgViewer=new FrmInfoAbortMsgViewer();
					frmInfoAbortMsgViewer.Owner=this;
          frmInfoAbortMsgViewer.ShowMe(Common.MessageType.Abort,messageId);			
				}
				else if(queueName.Equals(processQueueName))
				{
					FrmProcessMsgViewer frmProcessMsgViewer=new FrmProcessMsgViewer();
					frmProcessMsgViewer.Owner=this;
					frmProcessMsgViewer.ShowMe(Common.MessageType.Process,messageId);			
        }
        else if(queueName.Equals(processJournalQueueName))
        {
          FrmProcessMsgViewer frmProcessMsgViewer=new FrmProcessMsgViewer();
          frmProcessMsgViewer.Owner=this;
          frmProcessMsgViewer.ShowMe(Common.MessageType.ProcessJournal,messageId);			
        }
        else if(queueName.Equals(responseQueueName))
        {
          FrmResponseMsgViewer frmResponseMsgViewer=new FrmResponseMsgViewer();
          frmResponseMsgViewer.Owner=this;
          frmResponseMsgViewer.ShowMe(messageId);			
        }
			}
    }
    /// <summary>
    /// The Tag remembers the last sorted column. Clicking the same column toggles the order, and
    /// clicking a different column always starts descending. Example: clicking column 3 three times
    /// sorts descending, ascending, descending; then clicking column 0 starts descending again. The
    /// date column gets a date comparer so that dates sort by value rather than as text.
    /// </summary>
    private void lvwNeoLogMessage_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
    {
      int previousSelectedColumn=lvwNeoLogMessage.Tag==null?-1:Convert.ToInt32(lvwNeoLogMessage.Tag);
      if(e.Column==previousSelectedColumn)
      {
        if(lvwNeoLogMessage.Sorting==SortOrder.Descending)
          lvwNeoLogMessage.Sorting = SortOrder.Ascending;
        else
          lvwNeoLogMessage.Sorting = SortOrder.Descending;  
      }
      else
        lvwNeoLogMessage.Sorting = SortOrder.Descending;  
      //Check for date column to sort by date
      if(e.Column==LOG_MESSAGE_LIST_DATE_COLUMN)
        lvwNeoLogMessage.ListViewItemSorter=new Common.ListViewItemDateComparer(e.Column,lvwNeoLogMessage.Sorting);
      else
        lvwNeoLogMessage.ListViewItemSorter=new Common.ListViewItemStringComparer(e.Column,lvwNeoLogMessage.Sorting);
      //Sort list items
      lvwNeoLogMessage.Sort();
      //Sort info saved
      lvwNeoLogMessage.Tag=e.Column;
    }
    /// <summary>
    /// Rebuilds a LogItem from the row's visible columns only, so fields that are parsed but not
    /// shown, such as priority, machine and process name, are not passed to the viewer.
    /// </summary>
    private void lvwNeoLogMessage_DoubleClick(object sender, System.EventArgs e)
    {
      if(lvwNeoLogMessage.SelectedItems!=null && lvwNeoLogMessage.SelectedItems.Count>0)
      {
        ListViewItem selectedItem=lvwNeoLogMessage.SelectedItems[0];
        FrmServiceLogViewer frmServiceLogViewer=new FrmServiceLogViewer();
        frmServiceLogViewer.Owner=this;
        Common.LogItem logItem=new Common.LogItem(selectedItem.SubItems[LOG_MESSAGE_LIST_DATE_COLUMN].Text);
        logItem.Severity=selectedItem.SubItems[0].Text;
        logItem.AppDomain=selectedItem.SubItems[2].Text;
        logItem.Category=selectedItem.SubItems[3].Text;
        logItem.Message=selectedItem.SubItems[4].Text;
        frmServiceLogViewer.ShowMe(logItem);
      }
    }
    /// <summary>
    /// Runs on the worker thread that finished GetLogMessages. The delegate instance is recovered
    /// from the AsyncResult so that EndInvoke can be called, which returns the list or rethrows
    /// whatever GetLogMessages threw. Control.BeginInvoke posts the UI work to the form's thread
    /// without blocking this one.
    /// </summary>
    private void GetLogMessagesCallBack(IAsyncResult ar)
    {
      GetLogMessagesDelegate getLogMessagesDelegate=(GetLogMessagesDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
      ArrayList logMessages;
      try
      {
        logMessages=getLogMessagesDelegate.EndInvoke(ar);
      }
      catch(Exception ex)
      {
        // An exception left on this thread would end the application, so a log file that cannot
        // be read is reported on the UI thread and the list keeps its rows.
        this.BeginInvoke(new ShowMessageDelegate(MessageBox.Show),new object[]{string.Format("Error in reading log messages : {0}", ex.Message)});
        return;
      }
      GetLogMessagesUIUpdateDelegate updateDelegate=new GetLogMessagesUIUpdateDelegate(GetLogMessagesUIUpdate);
      this.BeginInvoke(updateDelegate,new object[]{logMessages});
    }
    /// <summary>
    /// A null or empty result returns before Clear, so the list keeps its earlier rows when no log
    /// file exists. Columns are written in the order severity, date, application domain, category,
    /// message, which the selection and double-click code reads back by index. Severity picks the
    /// small image: Information 0, Warning 1, Error 2, anything else 3.
    /// </summary>
    private void GetLogMessagesUIUpdate(ArrayList logFileItems)
    {
      if(logFileItems==null || logFileItems.Count==0)
        return;
  		Cursor=Cursors.WaitCursor;
      stbMain.Panels[0].Text="Refreshing log message list...";
      lvwNeoLogMessage.Items.Clear();
      Common.LogItem logItem;
			for(int i=0;i<logFileItems.Count;i++)
			{
			 logItem =(Common.LogItem) logFileItems[i] ;
			 ListViewItem lviNeoLogItem = new ListViewItem(new string[]{logItem.Severity , logItem.LogDateTime,
              logItem.AppDomain, logItem.Category, logItem.Message});
         if(logItem.Severity.Equals("Information"))//type
            lviNeoLogItem.ImageIndex=0;
         else if(logItem.Severity.Equals("Warning"))//type
            lviNeoLogItem.ImageIndex=1;
         else if(logItem.Severity.Equals("Error"))//type
            lviNeoLogItem.ImageIndex=2;
         else 
            lviNeoLogItem.ImageIndex=3;
         lvwNeoLogMessage.Items.Add(lviNeoLogItem) ;
      }
  		stbMain.Panels[0].Text="Log message list has been refreshed.";
      Cursor=Cursors.Default;
    }
    /// <summary>
    /// Same toggling scheme as the log list, with its own Tag; AfterSelect clears that Tag to force
    /// a fresh descending date sort.
    /// </summary>
    private void lvwMessages_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
    {
      int previousSelectedColumn=lvwMessages.Tag==null?-1:Convert.ToInt32(lvwMessages.Tag);
      if(e.Column==previousSelectedColumn)
      {
        if(lvwMessages.Sorting==SortOrder.Descending)
          lvwMessages.Sorting = SortOrder.Ascending;
        else
          lvwMessages.Sorting = SortOrder.Descending;  
      }
      else
        lvwMessages.Sorting = SortOrder.Descending;  
      //Check for date column to sort by date
      if(e.Column==MSMQ_MESSAGE_LIST_DATE_COLUMN)
        lvwMessages.ListViewItemSorter=new Common.ListViewItemDateComparer(e.Column,lvwMessages.Sorting);
      else
        lvwMessages.ListViewItemSorter=new Common.ListViewItemStringComparer(e.Column,lvwMessages.Sorting);
      //Sort list items
      lvwMessages.Sort();
      //Sort info saved
      lvwMessages.Tag=e.Column;
    }

		#region Windows Form Designer generated code

		/// <summary>
		/// The toolbar button order set here fixes the indices that tblMain_ButtonClick switches
		/// on. The log list column order matches the subitem indices used when rows are read back.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MDIWorkspace));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.mniFile = new System.Windows.Forms.MenuItem();
			this.mniLine = new System.Windows.Forms.MenuItem();
			this.mniExit = new System.Windows.Forms.MenuItem();
			this.mniSend = new System.Windows.Forms.MenuItem();
			this.mniSendRequestMessage = new System.Windows.Forms.MenuItem();
			this.mniSendAbortMessage = new System.Windows.Forms.MenuItem();
			this.mniSendInfoMessage = new System.Windows.Forms.MenuItem();
      this.mniSendResponseMessage = new System.Windows.Forms.MenuItem();
			this.mniQueue = new System.Windows.Forms.MenuItem();
			this.mniCreateQueue = new System.Windows.Forms.MenuItem();
			this.mniManageQueue = new System.Windows.Forms.MenuItem();
			this.mniTools = new System.Windows.Forms.MenuItem();
			this.mniConfigure = new System.Windows.Forms.MenuItem();
			this.mniServiceManagement = new System.Windows.Forms.MenuItem();
			this.mniServiceLogFileManagement = new System.Windows.Forms.MenuItem();
			this.mniViewMessageLog = new System.Windows.Forms.MenuItem();
      this.mniViewPlanOutput = new System.Windows.Forms.MenuItem();
			this.mniCreateDataFile = new System.Windows.Forms.MenuItem();
			this.mniHelp = new System.Windows.Forms.MenuItem();
			this.mniAbout = new System.Windows.Forms.MenuItem();
			this.tblMain = new System.Windows.Forms.ToolBar();
			this.tbbNewRequest = new System.Windows.Forms.ToolBarButton();
			this.tbbNewInfo = new System.Windows.Forms.ToolBarButton();
			this.tbbNewAbort = new System.Windows.Forms.ToolBarButton();
			this.tbbMsgProperties = new System.Windows.Forms.ToolBarButton();
			this.tbbDeleteMsg = new System.Windows.Forms.ToolBarButton();
			this.tbbRefreshQueues = new System.Windows.Forms.ToolBarButton();
			this.tbbRefreshLogMessages = new System.Windows.Forms.ToolBarButton();
			this.tbbRefreshWarningsErrors = new System.Windows.Forms.ToolBarButton();
			this.tbbService = new System.Windows.Forms.ToolBarButton();
			this.tbbConfiguration = new System.Windows.Forms.ToolBarButton();
			this.tbbLogFileManagement = new System.Windows.Forms.ToolBarButton();
			this.tbbCreateDataFile = new System.Windows.Forms.ToolBarButton();
			this.tbbHelp = new System.Windows.Forms.ToolBarButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.pbxMain = new System.Windows.Forms.PictureBox();
			this.tvwQueues = new System.Windows.Forms.TreeView();
			this.lbxWarnings = new System.Windows.Forms.ListBox();
			this.lblLogMessage = new System.Windows.Forms.Label();
			this.lblWarning = new System.Windows.Forms.Label();
			this.stbMain = new System.Windows.Forms.StatusBar();
			this.sbpStatus = new System.Windows.Forms.StatusBarPanel();
			this.lvwMessages = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.lvwNeoLogMessage = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.smallImageList = new System.Windows.Forms.ImageList(this.components);
			this.lblMessageListTitle = new System.Windows.Forms.Label();
      this.tbbViewPlanOutput = new System.Windows.Forms.ToolBarButton();
			((System.ComponentModel.ISupportInitialize)(this.sbpStatus)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniFile,
            this.mniSend,
            this.mniQueue,
            this.mniTools,
            this.mniHelp});
			// 
			// mniFile
			// 
			this.mniFile.Index = 0;
			this.mniFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniLine,
            this.mniExit});
			this.mniFile.Text = "&File";
			// 
			// mniLine
			// 
			this.mniLine.Index = 0;
			this.mniLine.Text = "-";
			// 
			// mniExit
			// 
			this.mniExit.Index = 1;
			this.mniExit.Text = "E&xit";
			this.mniExit.Click += new System.EventHandler(this.mniExit_Click);
			// 
			// mniSend
			// 
			this.mniSend.Index = 1;
			this.mniSend.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniSendRequestMessage,
            this.mniSendAbortMessage,
            this.mniSendInfoMessage,
            this.mniSendResponseMessage});
			this.mniSend.Text = "&Send";
			// 
			// mniSendRequestMessage
			// 
			this.mniSendRequestMessage.Index = 0;
			this.mniSendRequestMessage.Text = "&Planning Request Message";
			this.mniSendRequestMessage.Click += new System.EventHandler(this.mniSendRequestMessage_Click);
			// 
			// mniSendAbortMessage
			// 
			this.mniSendAbortMessage.Index = 1;
			this.mniSendAbortMessage.Text = "&Abort Message";
			this.mniSendAbortMessage.Click += new System.EventHandler(this.mniSendAbortMessage_Click);
			// 
			// mniSendInfoMessage
			// 
			this.mniSendInfoMessage.Index = 2;
			this.mniSendInfoMessage.Text = "&Information Message";
			this.mniSendInfoMessage.Click += new System.EventHandler(this.mniSendInfoMessage_Click);
			// 
			// mniSendResponseMessage
			// 
			this.mniSendResponseMessage.Index = 3;
			this.mniSendResponseMessage.Text = "&Response Message";
			this.mniSendResponseMessage.Click += new System.EventHandler(this.mniSendResponseMessage_Click);
			// 
			// mniQueue
			// 
			this.mniQueue.Index = 2;
			this.mniQueue.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniCreateQueue,
            this.mniManageQueue});
			this.mniQueue.Text = "&Queue";
			// 
			// mniCreateQueue
			// 
			this.mniCreateQueue.Index = 0;
			this.mniCreateQueue.Text = "&Create";
			this.mniCreateQueue.Click += new System.EventHandler(this.mniCreateQueue_Click);
			// 
			// mniManageQueue
			// 
			this.mniManageQueue.Index = 1;
			this.mniManageQueue.Text = "Manage";
			this.mniManageQueue.Click += new System.EventHandler(this.mniManageQueue_Click);
			// 
			// mniTools
			// 
			this.mniTools.Index = 3;
			this.mniTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniConfigure,
            this.mniServiceManagement,
            this.mniServiceLogFileManagement,
            this.mniCreateDataFile,
            this.mniViewMessageLog,
            this.mniViewPlanOutput});
			this.mniTools.Text = "&Tools";
			// 
			// mniConfigure
			// 
			this.mniConfigure.Index = 0;
			this.mniConfigure.Text = "&Configuration";
			this.mniConfigure.Click += new System.EventHandler(this.mniConfigure_Click);
			// 
			// mniServiceManagement
			// 
			this.mniServiceManagement.Index = 1;
			this.mniServiceManagement.Text = "&Service Management";
			this.mniServiceManagement.Click += new System.EventHandler(this.mniServiceManagement_Click);
			// 
			// mniServiceLogFileManagement
			// 
			this.mniServiceLogFileManagement.Index = 2;
			this.mniServiceLogFileManagement.Text = "&Log File Management";
			this.mniServiceLogFileManagement.Click += new System.EventHandler(this.mniServiceLogFileManagement_Click);
			// 
			// mniCreateDataFile
			// 
			this.mniCreateDataFile.Index = 3;
			this.mniCreateDataFile.Text = "Create Data &File";
			this.mniCreateDataFile.Click += new System.EventHandler(this.mniCreateDataFile_Click);
			// 
			// mniViewMessageLog
			// 
			this.mniViewMessageLog.Index = 4;
			this.mniViewMessageLog.Text = "&View Message Log";
			this.mniViewMessageLog.Click += new System.EventHandler(this.mniViewMessageLog_Click);
      // 
      // mniViewPlanOutput
      // 
      this.mniViewPlanOutput.Index = 5;
      this.mniViewPlanOutput.Text = "View Plan &Output";
      this.mniViewPlanOutput.Click += new System.EventHandler(this.mniViewPlanOutput_Click);
			// 
			// mniHelp
			// 
			this.mniHelp.Index = 4;
			this.mniHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mniAbout});
			this.mniHelp.Text = "&Help";
			// 
			// mniAbout
			// 
			this.mniAbout.Index = 0;
			this.mniAbout.Text = "About &NEO";
			this.mniAbout.Click += new System.EventHandler(this.mniAbout_Click);
			// 
			// tblMain
			// 
			this.tblMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbNewRequest,
            this.tbbNewInfo,
            this.tbbNewAbort,
            this.tbbMsgProperties,
            this.tbbDeleteMsg,
            this.tbbRefreshQueues,
            this.tbbRefreshLogMessages,
            this.tbbRefreshWarningsErrors,
            this.tbbService,
            this.tbbConfiguration,
            this.tbbLogFileManagement,
            this.tbbCreateDataFile,
            this.tbbViewPlanOutput,
            this.tbbHelp});
			this.tblMain.DropDownArrows = true;
			this.tblMain.ImageList = this.imageList;
			this.tblMain.Location = new System.Drawing.Point(0, 0);
			this.tblMain.Name = "tblMain";
			this.tblMain.ShowToolTips = true;
			this.tblMain.Size = new System.Drawing.Size(827, 36);
			this.tblMain.TabIndex = 1;
			this.tblMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tblMain_ButtonClick);
			// 
			// tbbNewRequest
			// 
			this.tbbNewRequest.ImageIndex = 0;
			this.tbbNewRequest.ToolTipText = "New planning request message";
			// 
			// tbbNewInfo
			// 
			this.tbbNewInfo.ImageIndex = 1;
			this.tbbNewInfo.ToolTipText = "New information message";
			// 
			// tbbNewAbort
			// 
			this.tbbNewAbort.ImageIndex = 2;
			this.tbbNewAbort.ToolTipText = "New abort request message";
			// 
			// tbbMsgProperties
			// 
			this.tbbMsgProperties.ImageIndex = 5;
			this.tbbMsgProperties.ToolTipText = "View message content";
			// 
			// tbbDeleteMsg
			// 
			this.tbbDeleteMsg.ImageIndex = 3;
			this.tbbDeleteMsg.ToolTipText = "Delete Message";
			// 
			// tbbRefreshQueues
			// 
			this.tbbRefreshQueues.ImageIndex = 4;
			this.tbbRefreshQueues.ToolTipText = "Refresh Queues";
			// 
			// tbbRefreshLogMessages
			// 
			this.tbbRefreshLogMessages.ImageIndex = 7;
			this.tbbRefreshLogMessages.ToolTipText = "Refresh Log Messages";
			// 
			// tbbRefreshWarningsErrors
			// 
			this.tbbRefreshWarningsErrors.ImageIndex = 8;
			this.tbbRefreshWarningsErrors.ToolTipText = "Refresh Warnings and Errors";
			// 
			// tbbService
			// 
			this.tbbService.ImageIndex = 12;
			this.tbbService.ToolTipText = "Service Management";
			// 
			// tbbConfiguration
			// 
			this.tbbConfiguration.ImageIndex = 13;
			this.tbbConfiguration.ToolTipText = "Configuration";
			// 
			// tbbLogFileManagement
			// 
			this.tbbLogFileManagement.ImageIndex = 14;
			this.tbbLogFileManagement.ToolTipText = "Log File Management";
			// 
			// tbbCreateDataFile
			// 
			this.tbbCreateDataFile.ImageIndex = 15;
			this.tbbCreateDataFile.ToolTipText = "Create Sample Data File";
			// 
			// tbbHelp
			// 
			this.tbbHelp.ImageIndex = 6;
			this.tbbHelp.ToolTipText = "Help";
			// 
			// imageList
			// 
			this.imageList.ImageSize = new System.Drawing.Size(24, 24);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pbxMain
			// 
			this.pbxMain.Location = new System.Drawing.Point(0, 35);
			this.pbxMain.Name = "pbxMain";
			this.pbxMain.Size = new System.Drawing.Size(825, 570);
			this.pbxMain.TabIndex = 4;
			this.pbxMain.TabStop = false;
			// 
			// tvwQueues
			// 
			this.tvwQueues.ImageIndex = -1;
			this.tvwQueues.Location = new System.Drawing.Point(5, 45);
			this.tvwQueues.Name = "tvwQueues";
			this.tvwQueues.SelectedImageIndex = -1;
			this.tvwQueues.Size = new System.Drawing.Size(224, 180);
			this.tvwQueues.TabIndex = 6;
			this.tvwQueues.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwQueues_AfterSelect);
			// 
			// lbxWarnings
			// 
			this.lbxWarnings.ForeColor = System.Drawing.Color.Red;
			this.lbxWarnings.Location = new System.Drawing.Point(5, 490);
			this.lbxWarnings.Name = "lbxWarnings";
			this.lbxWarnings.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lbxWarnings.Size = new System.Drawing.Size(815, 108);
			this.lbxWarnings.TabIndex = 10;
			// 
			// lblLogMessage
			// 
			this.lblLogMessage.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblLogMessage.Location = new System.Drawing.Point(5, 235);
			this.lblLogMessage.Name = "lblLogMessage";
			this.lblLogMessage.Size = new System.Drawing.Size(224, 20);
			this.lblLogMessage.TabIndex = 11;
			this.lblLogMessage.Text = "NEO LOG MESSAGES";
			this.lblLogMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblWarning
			// 
			this.lblWarning.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblWarning.Location = new System.Drawing.Point(5, 465);
			this.lblWarning.Name = "lblWarning";
			this.lblWarning.Size = new System.Drawing.Size(224, 20);
			this.lblWarning.TabIndex = 12;
			this.lblWarning.Text = "WARNINGS AND ERRORS";
			this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// stbMain
			// 
			this.stbMain.Location = new System.Drawing.Point(0, 611);
			this.stbMain.Name = "stbMain";
			this.stbMain.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.sbpStatus});
			this.stbMain.ShowPanels = true;
			this.stbMain.Size = new System.Drawing.Size(827, 22);
			this.stbMain.TabIndex = 0;
			// 
			// sbpStatus
			// 
			this.sbpStatus.MinWidth = 100;
			this.sbpStatus.Width = 700;
			// 
			// lvwMessages
			// 
			this.lvwMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader5});
			this.lvwMessages.FullRowSelect = true;
			this.lvwMessages.GridLines = true;
			this.lvwMessages.Location = new System.Drawing.Point(235, 65);
			this.lvwMessages.Name = "lvwMessages";
			this.lvwMessages.Size = new System.Drawing.Size(585, 160);
			this.lvwMessages.TabIndex = 60;
			this.lvwMessages.View = System.Windows.Forms.View.Details;
			this.lvwMessages.DoubleClick += new System.EventHandler(this.lvwMessages_DoubleClick);
			this.lvwMessages.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwMessages_ColumnClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Message ID";
			this.columnHeader1.Width = 330;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Msg. Arrival Date";
			this.columnHeader2.Width = 140;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Correlation ID";
			this.columnHeader5.Width = 263;
			// 
			// lvwNeoLogMessage
			// 
			this.lvwNeoLogMessage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader6});
			this.lvwNeoLogMessage.FullRowSelect = true;
			this.lvwNeoLogMessage.Location = new System.Drawing.Point(5, 260);
			this.lvwNeoLogMessage.MultiSelect = false;
			this.lvwNeoLogMessage.Name = "lvwNeoLogMessage";
			this.lvwNeoLogMessage.Size = new System.Drawing.Size(815, 195);
			this.lvwNeoLogMessage.SmallImageList = this.smallImageList;
			this.lvwNeoLogMessage.TabIndex = 74;
			this.lvwNeoLogMessage.View = System.Windows.Forms.View.Details;
			this.lvwNeoLogMessage.DoubleClick += new System.EventHandler(this.lvwNeoLogMessage_DoubleClick);
			this.lvwNeoLogMessage.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwNeoLogMessage_ColumnClick);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Severity";
			this.columnHeader3.Width = 81;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Date-Time";
			this.columnHeader4.Width = 113;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Application";
			this.columnHeader7.Width = 173;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Category";
			this.columnHeader8.Width = 137;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Message";
			this.columnHeader6.Width = 500;
			// 
			// smallImageList
			// 
			this.smallImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.smallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("smallImageList.ImageStream")));
			this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblMessageListTitle
			// 
			this.lblMessageListTitle.ForeColor = System.Drawing.Color.Purple;
			this.lblMessageListTitle.Location = new System.Drawing.Point(240, 45);
			this.lblMessageListTitle.Name = "lblMessageListTitle";
			this.lblMessageListTitle.Size = new System.Drawing.Size(490, 15);
			this.lblMessageListTitle.TabIndex = 76;
			// 
			// tbbViewPlanOutput
			// 
			this.tbbViewPlanOutput.ImageIndex = 16;
			this.tbbViewPlanOutput.ToolTipText = "View Plan Output";
			// 
			// MDIWorkspace
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(827, 633);
			this.Controls.Add(this.lblMessageListTitle);
			this.Controls.Add(this.lvwNeoLogMessage);
			this.Controls.Add(this.lvwMessages);
			this.Controls.Add(this.stbMain);
			this.Controls.Add(this.tblMain);
			this.Controls.Add(this.lblWarning);
			this.Controls.Add(this.lblLogMessage);
			this.Controls.Add(this.lbxWarnings);
			this.Controls.Add(this.tvwQueues);
			this.Controls.Add(this.pbxMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Menu = this.mainMenu;
			this.Name = "MDIWorkspace";
			this.Text = "NEO TEST ADMIN CONSOLE ";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.MDIWorkspace_Load);
			((System.ComponentModel.ISupportInitialize)(this.sbpStatus)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Dispose Method
		/// <summary>
		/// The designer container owns both image lists and is disposed here; the base class
		/// disposes the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion		

    /// <summary>
    /// These signatures must match GetLogMessages, GetLogMessagesUIUpdate and MessageBox.Show for
    /// the BeginInvoke calls to bind.
    /// </summary>
    private delegate ArrayList GetLogMessagesDelegate(string[] logFiles);
    private delegate void GetLogMessagesUIUpdateDelegate(ArrayList logFileItems);
    private delegate DialogResult ShowMessageDelegate(string text);
    }
}
