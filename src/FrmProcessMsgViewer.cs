using System;
using System.Drawing;
using System.Messaging;
using System.Windows.Forms;

namespace NeoTestAdminConsole
{
	/// <summary>
	/// Window to inspect a message in the process queue or its journal. Such a message is a
	/// request moved there, and its correlation id is the id the request had in the request queue.
	/// </summary>
	public class FrmProcessMsgViewer : Form
	{
		private Label label1;
		private Label label2;
		private Label lblMessageID;
		private Label label3;
		private Label lblCorrelationId;
		private Label label4;
		private Label lblArrival;
		private Label lblMessage;
		private Button btnShowRequest;
		private Button btnClose;
		private string queuePath, messageId, correlationId;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private readonly System.ComponentModel.Container components = null;

		public FrmProcessMsgViewer() { InitializeComponent(); }

		public void ShowMe(Common.MessageType messageType, string id)
		{
			this.messageId = id;
			this.lblMessageID.Text = id;
			// Stays disabled unless the message is found and names its request.
			this.btnShowRequest.Enabled = false;

			queuePath = Common.GetConfigQueuePath("ProcessQueuePath");

			// The ";JOURNAL" suffix addresses the journal of the same queue.
			if(queuePath == null)
				this.lblMessage.Text = "Process Message Queue path could not be found in Middleware Configuration.";
			else if(messageType == Common.MessageType.ProcessJournal)
				DisplayMessageContent(queuePath + ";JOURNAL", "Process Journal");
			else
				DisplayMessageContent(queuePath, "Process");

			this.Cursor = Cursors.Arrow;
			this.ShowDialog();
		}

		private void DisplayMessageContent(string path, string queueName)
		{
			MessageQueue messageQueue = null;

			try
			{
				messageQueue = new MessageQueue(path);
				// Both can only be read from the peeked message when the filter flags were set
				// beforehand. The body is not read.
				messageQueue.MessageReadPropertyFilter.ArrivedTime = true;
				messageQueue.MessageReadPropertyFilter.CorrelationId = true;

				System.Messaging.Message msg = messageQueue.PeekById(messageId, new TimeSpan(0, 0, 1));
				correlationId = msg.CorrelationId;

				this.lblMessage.Text = "Message is found in the " + queueName + " Queue";
				this.lblArrival.Text = msg.ArrivedTime.ToString("dd-MM-yyyy HH:mm:ss");
				this.lblCorrelationId.Text = correlationId;
				this.btnShowRequest.Enabled = correlationId.Length > 0;
			}
			catch(MessageQueueException mqEx)
			{
				// Handle Message Queuing exceptions
				if(mqEx.MessageQueueErrorCode == MessageQueueErrorCode.IOTimeout)
					MessageBox.Show(string.Format("This message could not be found in {0} Queue.", queueName));
				else
					MessageBox.Show(string.Format("Error in reading message: {0}", mqEx.ToString()));
			}
			catch(Exception ex)
			{
				// Handle other exceptions
				MessageBox.Show(string.Format("Error in reading message: {0}", ex.ToString()));
			}
			finally
			{
				// Make sure to close the queue
				if(messageQueue != null)
					messageQueue.Close();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblMessageID = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblCorrelationId = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblArrival = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnShowRequest = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label1.Location = new System.Drawing.Point(10, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(572, 26);
			this.label1.TabIndex = 0;
			this.label1.Text = "PROCESS MESSAGE";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(144, 22);
			this.label2.TabIndex = 1;
			this.label2.Text = "Message ID";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMessageID
			// 
			this.lblMessageID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMessageID.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblMessageID.Location = new System.Drawing.Point(154, 36);
			this.lblMessageID.Name = "lblMessageID";
			this.lblMessageID.Size = new System.Drawing.Size(428, 20);
			this.lblMessageID.TabIndex = 2;
			this.lblMessageID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 62);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(144, 22);
			this.label3.TabIndex = 3;
			this.label3.Text = "Request Message ID";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCorrelationId
			// 
			this.lblCorrelationId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCorrelationId.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblCorrelationId.Location = new System.Drawing.Point(154, 62);
			this.lblCorrelationId.Name = "lblCorrelationId";
			this.lblCorrelationId.Size = new System.Drawing.Size(428, 20);
			this.lblCorrelationId.TabIndex = 4;
			this.lblCorrelationId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(10, 92);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(154, 20);
			this.label4.TabIndex = 5;
			this.label4.Text = "Message Arrival :";
			// 
			// lblArrival
			// 
			this.lblArrival.Location = new System.Drawing.Point(168, 92);
			this.lblArrival.Name = "lblArrival";
			this.lblArrival.Size = new System.Drawing.Size(414, 20);
			this.lblArrival.TabIndex = 6;
			// 
			// lblMessage
			// 
			this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(6, 116);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(576, 44);
			this.lblMessage.TabIndex = 7;
			// 
			// btnShowRequest
			// 
			this.btnShowRequest.Location = new System.Drawing.Point(6, 170);
			this.btnShowRequest.Name = "btnShowRequest";
			this.btnShowRequest.Size = new System.Drawing.Size(140, 25);
			this.btnShowRequest.TabIndex = 8;
			this.btnShowRequest.Text = "Show Request Message";
			this.btnShowRequest.Click += new System.EventHandler(this.btnShowRequest_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(498, 170);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 25);
			this.btnClose.TabIndex = 9;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FrmProcessMsgViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 203);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnShowRequest);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lblArrival);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblCorrelationId);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblMessageID);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FrmProcessMsgViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Process Message Viewer";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
			// A form shown with ShowDialog is not disposed by Close, so it is disposed here.
			Dispose();
		}

		/// <summary>
		/// Opens the request this message was moved from; once moved, the request is kept in the
		/// request queue's journal.
		/// </summary>
		private void btnShowRequest_Click(object sender, EventArgs e)
		{
			FrmRequestMsgViewer requestViewer = new FrmRequestMsgViewer();
			// The request viewer refreshes the workspace's message list through its owner.
			requestViewer.Owner = this.Owner;
			requestViewer.ShowMe(correlationId, true);
		}
	}
}
