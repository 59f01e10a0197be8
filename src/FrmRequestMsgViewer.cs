/*
 * Shows one planning request message in a modal dialog, looked up by its ID first in the
 * configured request queue and otherwise in that queue's journal. ShowMe stores the ID and queue
 * path in fields that DisplayMessageContent, FillLabels and every button handler read, so it must
 * run before any button can act. Delete receives the message to remove it. Move To Process peeks
 * it, sends a copy to the process queue and then receives the original. After either one succeeds,
 * an owning MDIWorkspace is asked to refresh its list. The remaining buttons open log, inquiry and
 * abort windows for the same ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Messaging;
using System.Windows.Forms;

using MideVio.Neo.QueueMessage;

namespace NeoTestAdminConsole
{
	/// <summary>
	/// Window to inspect a planning request message.
	/// </summary>
	public class FrmRequestMsgViewer : Form
	{
		private Label lblLocationID;
		private Label label7;
		private Label lblLocation;
		private Label lblName;
		private Label label4;
		private Label label3;
		private Label lblVersion;
		private Label label2;
		private Label label1;
		private Button btnReceive;
		private Label lblFile;
		private Label label5;
		private Label label6;
		private Label label9;
		private Label lblStartTime;
		private Label lblRunTime;
		private Label lblCompType;
		private CheckBox chkUseCurrent;
		private CheckBox chkFixOrder;
		private CheckBox chkTraceCust;
		private Label label10;
		private Label lblObjFunc;
		private Label label11;
		private Label lblScheduleDur;
		private Label label13;
		private Label lblMessageID;
		private Label label12;
		private GroupBox groupBox1;
		private Label label8;
		private Button btnShowMessageLog;
		private Button btnClose;
		private Label lblMessage;
		private Label label14;
		private Label lblArrival;
		private Button btnInfoMsg;
		private Button btnAbortMsg;
		private Button btnMove;
		private Label label15;
		private Label lblRefMessageId;		
		/// <summary>
		/// When true, the live request queue is skipped and the message is read only from the
		/// journal, with wording that says it is in the process queue.
		/// </summary>
		private bool isInProcessQueue = false;
		/// <summary>
		/// queuePath stays null when the configuration lookup fails, and then no lookup or move is
		/// attempted from ShowMe.
		/// </summary>
		private string queuePath, messageId;
		/// <summary>
		/// Cached by FillLabels for the log viewer; they stay null when the message could not be
		/// read or has no owner section.
		/// </summary>
		private string requestOwner, requestLocId, requestLocName;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private readonly System.ComponentModel.Container components = null;

		public FrmRequestMsgViewer() { InitializeComponent(); }

		public void ShowMe(string messageId) { ShowMe(messageId, false); }

		/// <summary>
		/// Move stays disabled unless the peek of the live request queue succeeds, so a journal
		/// copy can never be moved.
		/// </summary>
		public void ShowMe(string messageId, bool isInProcessQueue)
		{
			this.messageId = messageId;
			this.lblMessageID.Text = messageId;
			this.isInProcessQueue = isInProcessQueue;
			this.btnMove.Enabled = false;

			queuePath = Common.GetConfigQueuePath("RequestQueuePath");

			// With no configured path, Delete is disabled and the lookup is skipped, leaving every
			// field blank.
			if(queuePath == null)
			{
				this.lblMessage.Text = "Planning Request Message Queue path could not be found in Middleware Configuration.";
				this.btnReceive.Enabled = false;
			}
			else
				DisplayMessageContent();

			this.Cursor = Cursors.Arrow;
			// ShowDialog blocks until the window closes, so this call returns only after the user
			// is done.
			this.ShowDialog();
		}

		private void DisplayMessageContent()
		{
			MessageQueue requestQueue = null;
			NeoRequestMessage reqMsg = null;

			if(!isInProcessQueue)
			{
				try
				{
					requestQueue = new MessageQueue(queuePath);
					requestQueue.Formatter = new XmlMessageFormatter(new Type[] { typeof(NeoRequestMessage) });
					// Arrival time is read only if the filter asks for it before the peek; without
					// this line ArrivedTime is not available on the returned message.
					requestQueue.MessageReadPropertyFilter.ArrivedTime = true;

					// PeekById reads without removing and waits at most one second. If the message
					// is absent, an IOTimeout is raised and ignored, so reqMsg stays null and the
					// journal is tried next.
					System.Messaging.Message msg = requestQueue.PeekById(messageId, new TimeSpan(0, 0, 1));
					reqMsg = (NeoRequestMessage)msg.Body;

					btnMove.Enabled = true;
					this.lblMessage.Text = "Planning request message is waiting in the Request Queue";
					this.lblArrival.Text = msg.ArrivedTime.ToString("dd-MM-yyyy HH:mm:ss");
				}
				catch(MessageQueueException mqEx)
				{
					// Handle Message Queuing exceptions
					if(mqEx.MessageQueueErrorCode != MessageQueueErrorCode.IOTimeout)
						MessageBox.Show(string.Format("Error in reading message: {0}", mqEx.ToString()));
				}
				catch(Exception ex)
				{
					// Handle other exceptions
					MessageBox.Show(string.Format("Error in reading message: {0}", ex.ToString()));
					// Returning here skips FillLabels, so a non-queue failure shows one error box
					// instead of two.
					return;
				}
				finally
				{
					// Make sure to close the queue
					if(requestQueue != null)
						requestQueue.Close();

					requestQueue = null;
				}
			}

			if(reqMsg == null)
			{
				// Appending ";JOURNAL" to a queue path addresses that queue's journal, where
				// copies of messages already received from it are kept.
				string requestJournalPath = queuePath + ";JOURNAL";
				try
				{
					requestQueue = new MessageQueue(requestJournalPath);
					requestQueue.Formatter = new XmlMessageFormatter(new Type[] { typeof(NeoRequestMessage) });
					requestQueue.MessageReadPropertyFilter.ArrivedTime = true;

					System.Messaging.Message msg = requestQueue.PeekById(messageId, new TimeSpan(0, 0, 1));
					reqMsg = (NeoRequestMessage)msg.Body;

					if(isInProcessQueue)
					    this.lblMessage.Text = "Planning request message is found in Process Queue.";
					else    
					    this.lblMessage.Text = "Planning request message had been received before from the Request Queue. Message information is retrieved from Request Journal. ";

					this.lblArrival.Text = msg.ArrivedTime.ToString("dd-MM-yyyy HH:mm:ss");
					// A journal entry cannot be removed through the live queue, so Delete is
					// disabled.
					this.btnReceive.Enabled = false;
				}
				catch(MessageQueueException mqEx)
				{
					// Handle Message Queuing exceptions
					if(mqEx.MessageQueueErrorCode == MessageQueueErrorCode.IOTimeout)
						MessageBox.Show(string.Format("This message could not be found in Request Journal Queue."));
					else
						MessageBox.Show(string.Format("Error in reading message: {0}", mqEx.ToString()));
				}
				catch(Exception ex)
				{
					// Handle other exceptions
					MessageBox.Show(string.Format("Error in reading message: {0}", ex.ToString()));
					return;
				}
				finally
				{
					// Make sure to close the queue
					if(requestQueue != null)
						requestQueue.Close();

					requestQueue = null;
				}
			}
			// Reached with null when both lookups end in queue exceptions; FillLabels then shows
			// its own "could not be read" box after the earlier one.
			FillLabels(reqMsg);
		}

		/// <summary>
		/// ReceiveById takes the message off the queue without reading its body, so no formatter is
		/// set. If it fails, the error is shown and Delete stays enabled for another try.
		/// </summary>
		private void btnReceive_Click(object sender, EventArgs e)
		{
			MessageQueue messageQueue = null;

			try
			{
				messageQueue = new MessageQueue(queuePath);	// instantiate queue
				messageQueue.ReceiveById(this.messageId, new TimeSpan(0, 0, 1));
				this.lblMessage.Text = "Message has been deleted from the queue";
				this.btnReceive.Enabled = false;
				MDIWorkspace owner = this.Owner as MDIWorkspace;
				if(owner != null) owner.RefreshMessageList();
			}
			catch(Exception excep)
			{
				System.Windows.Forms.MessageBox.Show("Message cannot be deleted : " + excep.ToString());
			}
			finally
			{
				if(messageQueue != null)
					messageQueue.Close();
			}
		}

		/// <summary>
		/// Optional parts of the message (owner, reference, planning parameters) are each checked
		/// for null, and their labels stay blank when a part is absent.
		/// </summary>
		private void FillLabels(NeoRequestMessage reqMsg)
		{
			if(reqMsg != null)
			{
				lblVersion.Text = reqMsg.Version;
				if(reqMsg.DataFile.name != null)
					lblFile.Text = reqMsg.DataFile.name;

				if(reqMsg.RequestOwner != null)
				{
					// Kept in fields as well as shown, because the Message Logs button passes them
					// on.
					requestOwner = reqMsg.RequestOwner.name;
					requestLocId = reqMsg.RequestOwner.locationNo;
					requestLocName = reqMsg.RequestOwner.locationName;
					lblName.Text = requestOwner;
					lblLocation.Text = requestLocName;
					lblLocationID.Text = requestLocId;
				}

				if(reqMsg.RefMessage != null)
					lblRefMessageId.Text = reqMsg.RefMessage.ID;

				if(reqMsg.PlanningParameters != null)
				{
					lblStartTime.Text = reqMsg.PlanningParameters.StartTime;
					// The run time and the schedule duration are shown as the raw strings from the
					// message, without parsing.
					lblRunTime.Text = reqMsg.PlanningParameters.RunTime.maxValue;
					lblCompType.Text = reqMsg.PlanningParameters.RunTime.completion.ToString();
					lblObjFunc.Text = reqMsg.PlanningParameters.ObjectiveFunction.type.ToString();
					chkFixOrder.Checked = reqMsg.PlanningParameters.FixProdOrder;
					chkTraceCust.Checked = reqMsg.PlanningParameters.CustOrderTrace;
					chkUseCurrent.Checked = reqMsg.PlanningParameters.UseCurrentState;
					lblScheduleDur.Text = reqMsg.PlanningParameters.DetailedScheduleDuration.value;
				}
			}
			else
				MessageBox.Show(string.Format("Message content could not be read from the queue"));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the controls are released by the base
			// Form.
			if(disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblLocationID = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblLocation = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblFile = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnReceive = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblStartTime = new System.Windows.Forms.Label();
			this.lblRunTime = new System.Windows.Forms.Label();
			this.lblCompType = new System.Windows.Forms.Label();
			this.chkUseCurrent = new System.Windows.Forms.CheckBox();
			this.chkFixOrder = new System.Windows.Forms.CheckBox();
			this.chkTraceCust = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.lblObjFunc = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.lblScheduleDur = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.lblMessageID = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.btnShowMessageLog = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblMessage = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lblArrival = new System.Windows.Forms.Label();
			this.btnInfoMsg = new System.Windows.Forms.Button();
			this.btnAbortMsg = new System.Windows.Forms.Button();
			this.btnMove = new System.Windows.Forms.Button();
			this.label15 = new System.Windows.Forms.Label();
			this.lblRefMessageId = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblLocationID
			// 
			this.lblLocationID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLocationID.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblLocationID.Location = new System.Drawing.Point(154, 166);
			this.lblLocationID.Name = "lblLocationID";
			this.lblLocationID.Size = new System.Drawing.Size(428, 20);
			this.lblLocationID.TabIndex = 24;
			this.lblLocationID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(10, 166);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(144, 22);
			this.label7.TabIndex = 23;
			this.label7.Text = "Req. Owner Location ID";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLocation
			// 
			this.lblLocation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLocation.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblLocation.Location = new System.Drawing.Point(154, 140);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(428, 20);
			this.lblLocation.TabIndex = 22;
			this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblName
			// 
			this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblName.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblName.Location = new System.Drawing.Point(154, 114);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(428, 20);
			this.lblName.TabIndex = 21;
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(10, 140);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(144, 22);
			this.label4.TabIndex = 20;
			this.label4.Text = "Req. Owner Location Name";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 114);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(144, 22);
			this.label3.TabIndex = 19;
			this.label3.Text = "Req. Owner Name";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFile
			// 
			this.lblFile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFile.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblFile.Location = new System.Drawing.Point(154, 88);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(428, 20);
			this.lblFile.TabIndex = 18;
			this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVersion
			// 
			this.lblVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblVersion.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblVersion.Location = new System.Drawing.Point(154, 62);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(428, 20);
			this.lblVersion.TabIndex = 17;
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 88);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(144, 22);
			this.label2.TabIndex = 16;
			this.label2.Text = "Data File";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 62);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 22);
			this.label1.TabIndex = 15;
			this.label1.Text = "Version";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnReceive
			// 
			this.btnReceive.Location = new System.Drawing.Point(6, 546);
			this.btnReceive.Name = "btnReceive";
			this.btnReceive.Size = new System.Drawing.Size(68, 25);
			this.btnReceive.TabIndex = 13;
			this.btnReceive.Text = "Delete";
			this.btnReceive.Click += new System.EventHandler(this.btnReceive_Click);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(10, 80);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(145, 16);
			this.label5.TabIndex = 32;
			this.label5.Text = "Completion type";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(10, 55);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(145, 16);
			this.label6.TabIndex = 31;
			this.label6.Text = "Max run time";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(10, 30);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(145, 16);
			this.label9.TabIndex = 29;
			this.label9.Text = "Schedule Start Time";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStartTime
			// 
			this.lblStartTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblStartTime.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblStartTime.Location = new System.Drawing.Point(160, 30);
			this.lblStartTime.Name = "lblStartTime";
			this.lblStartTime.Size = new System.Drawing.Size(405, 20);
			this.lblStartTime.TabIndex = 33;
			this.lblStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRunTime
			// 
			this.lblRunTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRunTime.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblRunTime.Location = new System.Drawing.Point(160, 55);
			this.lblRunTime.Name = "lblRunTime";
			this.lblRunTime.Size = new System.Drawing.Size(405, 20);
			this.lblRunTime.TabIndex = 34;
			this.lblRunTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCompType
			// 
			this.lblCompType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCompType.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblCompType.Location = new System.Drawing.Point(160, 80);
			this.lblCompType.Name = "lblCompType";
			this.lblCompType.Size = new System.Drawing.Size(405, 20);
			this.lblCompType.TabIndex = 35;
			this.lblCompType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkUseCurrent
			// 
			this.chkUseCurrent.Location = new System.Drawing.Point(165, 105);
			this.chkUseCurrent.Name = "chkUseCurrent";
			this.chkUseCurrent.Size = new System.Drawing.Size(145, 24);
			this.chkUseCurrent.TabIndex = 39;
			this.chkUseCurrent.Text = "Use current state";
			// 
			// chkFixOrder
			// 
			this.chkFixOrder.Location = new System.Drawing.Point(165, 135);
			this.chkFixOrder.Name = "chkFixOrder";
			this.chkFixOrder.Size = new System.Drawing.Size(145, 24);
			this.chkFixOrder.TabIndex = 38;
			this.chkFixOrder.Text = "Fix production orders";
			// 
			// chkTraceCust
			// 
			this.chkTraceCust.Location = new System.Drawing.Point(165, 165);
			this.chkTraceCust.Name = "chkTraceCust";
			this.chkTraceCust.Size = new System.Drawing.Size(145, 24);
			this.chkTraceCust.TabIndex = 36;
			this.chkTraceCust.Text = "Trace customer orders";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(10, 190);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(145, 16);
			this.label10.TabIndex = 40;
			this.label10.Text = "Objective Function";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblObjFunc
			// 
			this.lblObjFunc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblObjFunc.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblObjFunc.Location = new System.Drawing.Point(160, 190);
			this.lblObjFunc.Name = "lblObjFunc";
			this.lblObjFunc.Size = new System.Drawing.Size(405, 20);
			this.lblObjFunc.TabIndex = 41;
			this.lblObjFunc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(10, 215);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(145, 16);
			this.label11.TabIndex = 42;
			this.label11.Text = "Detailed Schedule Duration";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblScheduleDur
			// 
			this.lblScheduleDur.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblScheduleDur.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblScheduleDur.Location = new System.Drawing.Point(160, 215);
			this.lblScheduleDur.Name = "lblScheduleDur";
			this.lblScheduleDur.Size = new System.Drawing.Size(405, 20);
			this.lblScheduleDur.TabIndex = 43;
			this.lblScheduleDur.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			this.label13.Location = new System.Drawing.Point(10, 36);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(144, 22);
			this.label13.TabIndex = 60;
			this.label13.Text = "Message ID";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMessageID
			// 
			this.lblMessageID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMessageID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			this.lblMessageID.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblMessageID.Location = new System.Drawing.Point(154, 36);
			this.lblMessageID.Name = "lblMessageID";
			this.lblMessageID.Size = new System.Drawing.Size(428, 20);
			this.lblMessageID.TabIndex = 61;
			this.lblMessageID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			this.label12.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label12.Location = new System.Drawing.Point(10, 6);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(572, 26);
			this.label12.TabIndex = 62;
			this.label12.Text = "PLANNING REQUEST MESSAGE CONTENT";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.chkUseCurrent);
			this.groupBox1.Controls.Add(this.lblScheduleDur);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.lblObjFunc);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.chkTraceCust);
			this.groupBox1.Controls.Add(this.chkFixOrder);
			this.groupBox1.Controls.Add(this.lblCompType);
			this.groupBox1.Controls.Add(this.lblRunTime);
			this.groupBox1.Controls.Add(this.lblStartTime);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Location = new System.Drawing.Point(8, 222);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(574, 242);
			this.groupBox1.TabIndex = 63;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Planning Parameters";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(10, 105);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(145, 16);
			this.label8.TabIndex = 44;
			this.label8.Text = "Preferences";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnShowMessageLog
			// 
			this.btnShowMessageLog.Location = new System.Drawing.Point(218, 546);
			this.btnShowMessageLog.Name = "btnShowMessageLog";
			this.btnShowMessageLog.Size = new System.Drawing.Size(95, 25);
			this.btnShowMessageLog.TabIndex = 64;
			this.btnShowMessageLog.Text = "Message Logs";
			this.btnShowMessageLog.Click += new System.EventHandler(this.btnShowMessageLog_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(498, 546);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 25);
			this.btnClose.TabIndex = 65;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblMessage
			// 
			this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(6, 492);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(576, 44);
			this.lblMessage.TabIndex = 66;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(10, 468);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(154, 20);
			this.label14.TabIndex = 67;
			this.label14.Text = "Message Arrival :";
			// 
			// lblArrival
			// 
			this.lblArrival.Location = new System.Drawing.Point(168, 468);
			this.lblArrival.Name = "lblArrival";
			this.lblArrival.Size = new System.Drawing.Size(414, 20);
			this.lblArrival.TabIndex = 68;
			// 
			// btnInfoMsg
			// 
			this.btnInfoMsg.Location = new System.Drawing.Point(318, 546);
			this.btnInfoMsg.Name = "btnInfoMsg";
			this.btnInfoMsg.Size = new System.Drawing.Size(85, 25);
			this.btnInfoMsg.TabIndex = 69;
			this.btnInfoMsg.Text = "Send Inquiry";
			this.btnInfoMsg.Click += new System.EventHandler(this.btnInfoMsg_Click);
			// 
			// btnAbortMsg
			// 
			this.btnAbortMsg.Location = new System.Drawing.Point(408, 546);
			this.btnAbortMsg.Name = "btnAbortMsg";
			this.btnAbortMsg.Size = new System.Drawing.Size(85, 25);
			this.btnAbortMsg.TabIndex = 70;
			this.btnAbortMsg.Text = "Send Abort";
			this.btnAbortMsg.Click += new System.EventHandler(this.btnAbortMsg_Click);
			// 
			// btnMove
			// 
			this.btnMove.Location = new System.Drawing.Point(80, 546);
			this.btnMove.Name = "btnMove";
			this.btnMove.Size = new System.Drawing.Size(102, 25);
			this.btnMove.TabIndex = 71;
			this.btnMove.Text = "Move To Process";
			this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(10, 190);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(144, 22);
			this.label15.TabIndex = 72;
			this.label15.Text = "Reference ID";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRefMessageId
			// 
			this.lblRefMessageId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRefMessageId.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblRefMessageId.Location = new System.Drawing.Point(154, 192);
			this.lblRefMessageId.Name = "lblRefMessageId";
			this.lblRefMessageId.Size = new System.Drawing.Size(428, 20);
			this.lblRefMessageId.TabIndex = 73;
			this.lblRefMessageId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmRequestMsgViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 597);
			this.Controls.Add(this.lblRefMessageId);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.btnMove);
			this.Controls.Add(this.btnAbortMsg);
			this.Controls.Add(this.btnInfoMsg);
			this.Controls.Add(this.lblArrival);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnShowMessageLog);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.lblMessageID);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.lblLocationID);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnReceive);
			this.Name = "FrmRequestMsgViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Request Message Viewer";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// A form shown with ShowDialog is hidden, not disposed, by Close, so Dispose is called to
		/// release it.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
			Dispose();
		}

		private void btnShowMessageLog_Click(object sender, EventArgs e)
		{
			FrmMessageLogViewer msgLog = new FrmMessageLogViewer();
			// requestOwner and the location values come from FillLabels and are null if it never
			// filled them.
			msgLog.ShowMe(messageId, requestOwner, requestLocId, requestLocName);
		}

		private void btnInfoMsg_Click(object sender, EventArgs e)
		{
			FrmInfoAbortMsgEntry msgBox = new FrmInfoAbortMsgEntry();
			// The inquiry and abort buttons open the same entry window and differ only in the
			// message type they pass.
			msgBox.ShowMe(messageId, Common.MessageType.Information);
		}

		private void btnAbortMsg_Click(object sender, EventArgs e)
		{
			FrmInfoAbortMsgEntry msgBox = new FrmInfoAbortMsgEntry();
			msgBox.ShowMe(messageId, Common.MessageType.Abort);
		}

		private void btnMove_Click(object sender, EventArgs e)
		{
			MessageQueue requestQueue = null;
			MessageQueue processQueue = null;

			// Get queue path for process from middleware configuration file
			try
			{
				string processQueuePath = Common.GetConfigQueuePath("ProcessQueuePath");

				// Open the process queue
				processQueue = new MessageQueue(processQueuePath);

				requestQueue = new MessageQueue(queuePath);
				requestQueue.Formatter = new XmlMessageFormatter(new Type[] { typeof(NeoRequestMessage) });
				// CorrelationId is read only if the filter asks for it, before the peek.
				requestQueue.MessageReadPropertyFilter.CorrelationId = true;
				System.Messaging.Message msg = requestQueue.PeekById(messageId, new TimeSpan(0, 0, 1));
				// The copy gets its own ID when sent, so setting the correlation ID to the
				// original ID keeps a link back to the request.
				msg.CorrelationId = msg.Id;

				// Move message to process queue
				processQueue.Send(msg);
				// Sending comes before removing. If the receive below fails, the message is left
				// in both queues rather than in neither, and this label then reports only a copy.
				this.lblMessage.Text = "Request message has been successfully copied to the Process Queue";

				// Remove message from request queue
				requestQueue.ReceiveById(messageId, new TimeSpan(0, 0, 1));
				this.btnMove.Enabled = false;
				this.lblMessage.Text = "Request message has been successfully moved to the Process Queue";
				this.btnReceive.Enabled = false;

				MDIWorkspace owner = this.Owner as MDIWorkspace;
				if(owner != null) owner.RefreshMessageList();
			}
			catch(Exception ex)
			{
				// The handler reports any failure, whether from the configuration lookup, the send
				// or the receive, with the same wording.
				MessageBox.Show("Error receiving message from Process Queue. Error: " + ex.Message);
			}
			finally
			{
				// Both queues are closed whichever step failed; either may still be null if its
				// constructor was never reached.
				if(requestQueue != null)
				{
					requestQueue.Close();
					requestQueue = null;
				}
				if(processQueue != null)
				{
					processQueue.Close();
					processQueue = null;
				}
			}
		}
	}
}
