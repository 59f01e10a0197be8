/*
 * Shows one information or abort message in a modal window without taking it off its queue. ShowMe
 * stores the id and picks the queue path from the configuration by message type.
 * DisplayMessageContent then peeks that message and fills the labels from its NeoAbortInfoMessage
 * body, and only after that does the dialog open. A missing path is reported in lblMessage, and a
 * missing or unreadable message in a message box, with the content labels left empty.
 */
using System;
using System.Drawing;
using System.Messaging;
using System.Windows.Forms;

using MideVio.Neo.QueueMessage;

namespace NeoTestAdminConsole
{
	/// <summary>
	/// Window to inspect an information or abort message waiting in its queue.
	/// </summary>
	public class FrmInfoAbortMsgViewer : Form
	{
		private Label lblTitle;
		private Label label1;
		private Label lblMessageID;
		private Label label2;
		private Label lblVersion;
		private Label label3;
		private Label lblRefMessageId;
		private Label label4;
		private Label lblName;
		private Label label5;
		private Label lblLocationID;
		private Label label6;
		private Label lblLocation;
		private Label label7;
		private Label lblArrival;
		private Label lblMessage;
		private Button btnClose;
		/// <summary>
		/// Both are set by ShowMe before DisplayMessageContent reads them.
		/// </summary>
		private string queuePath, messageId;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private readonly System.ComponentModel.Container components = null;

		public FrmInfoAbortMsgViewer() { InitializeComponent(); }

		/// <summary>
		/// Information messages are read from the info queue, abort messages from the abort queue.
		/// </summary>
		public void ShowMe(Common.MessageType messageType, string id)
		{
			this.messageId = id;
			this.lblMessageID.Text = id;
			this.Text = messageType.ToString() + " Message Viewer";
			// For Information the title becomes "INFORMATION MESSAGE CONTENT" and the caption
			// "Information Message Viewer".
			this.lblTitle.Text = messageType.ToString().ToUpper() + " MESSAGE CONTENT";

			// Every type other than Abort reads the InfoQueuePath entry.
			if(messageType == Common.MessageType.Abort)
				queuePath = Common.GetConfigQueuePath("AbortQueuePath");
			else
				queuePath = Common.GetConfigQueuePath("InfoQueuePath");

			// GetConfigQueuePath returns null when the key has no queue entry; the dialog still
			// opens to show this text.
			if(queuePath == null)
				this.lblMessage.Text = messageType.ToString() + " Message Queue path could not be found in Middleware Configuration.";
			else
				DisplayMessageContent(messageType.ToString());

			this.Cursor = Cursors.Arrow;
			this.ShowDialog();
		}

		/// <summary>
		/// queueName is used only in the texts shown; the queue opened is the one in queuePath.
		/// </summary>
		private void DisplayMessageContent(string queueName)
		{
			MessageQueue messageQueue = null;

			try
			{
				messageQueue = new MessageQueue(queuePath);
				// The formatter must list NeoAbortInfoMessage so the XML body can be deserialized
				// into it when Body is read.
				messageQueue.Formatter = new XmlMessageFormatter(new Type[] { typeof(NeoAbortInfoMessage) });
				// ArrivedTime is only filled when this filter asks for it, and lblArrival needs
				// it.
				messageQueue.MessageReadPropertyFilter.ArrivedTime = true;

				// Peeking leaves the message in the queue. It waits up to one second for the id,
				// and a timeout lands in the IOTimeout branch below as "not found".
				System.Messaging.Message msg = messageQueue.PeekById(messageId, new TimeSpan(0, 0, 1));
				NeoAbortInfoMessage infoAbortMsg = (NeoAbortInfoMessage)msg.Body;

				this.lblMessage.Text = queueName + " message is waiting in the " + queueName + " Queue";
				this.lblArrival.Text = msg.ArrivedTime.ToString("dd-MM-yyyy HH:mm:ss");
				lblVersion.Text = infoAbortMsg.Version;

				// RefMessage and RequestOwner may be absent from the body; their labels then stay
				// empty.
				if(infoAbortMsg.RefMessage != null)
					lblRefMessageId.Text = infoAbortMsg.RefMessage.ID;

				if(infoAbortMsg.RequestOwner != null)
				{
					lblName.Text = infoAbortMsg.RequestOwner.name;
					lblLocationID.Text = infoAbortMsg.RequestOwner.locationNo;
					lblLocation.Text = infoAbortMsg.RequestOwner.locationName;
				}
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
			this.lblTitle = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblMessageID = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblRefMessageId = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblLocationID = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblLocation = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblArrival = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblTitle.Location = new System.Drawing.Point(10, 6);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(572, 26);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "INFORMATION MESSAGE CONTENT";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 36);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 22);
			this.label1.TabIndex = 1;
			this.label1.Text = "Message ID";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(144, 22);
			this.label2.TabIndex = 3;
			this.label2.Text = "Version";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVersion
			// 
			this.lblVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblVersion.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblVersion.Location = new System.Drawing.Point(154, 62);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(428, 20);
			this.lblVersion.TabIndex = 4;
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(144, 22);
			this.label3.TabIndex = 5;
			this.label3.Text = "Reference ID";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRefMessageId
			// 
			this.lblRefMessageId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRefMessageId.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblRefMessageId.Location = new System.Drawing.Point(154, 88);
			this.lblRefMessageId.Name = "lblRefMessageId";
			this.lblRefMessageId.Size = new System.Drawing.Size(428, 20);
			this.lblRefMessageId.TabIndex = 6;
			this.lblRefMessageId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(10, 114);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(144, 22);
			this.label4.TabIndex = 7;
			this.label4.Text = "Req. Owner Name";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblName
			// 
			this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblName.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblName.Location = new System.Drawing.Point(154, 114);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(428, 20);
			this.lblName.TabIndex = 8;
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(10, 140);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(144, 22);
			this.label5.TabIndex = 9;
			this.label5.Text = "Req. Owner Location ID";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLocationID
			// 
			this.lblLocationID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLocationID.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblLocationID.Location = new System.Drawing.Point(154, 140);
			this.lblLocationID.Name = "lblLocationID";
			this.lblLocationID.Size = new System.Drawing.Size(428, 20);
			this.lblLocationID.TabIndex = 10;
			this.lblLocationID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(10, 166);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(144, 22);
			this.label6.TabIndex = 11;
			this.label6.Text = "Req. Owner Location Name";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLocation
			// 
			this.lblLocation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLocation.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblLocation.Location = new System.Drawing.Point(154, 166);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(428, 20);
			this.lblLocation.TabIndex = 12;
			this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(10, 196);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(154, 20);
			this.label7.TabIndex = 13;
			this.label7.Text = "Message Arrival :";
			// 
			// lblArrival
			// 
			this.lblArrival.Location = new System.Drawing.Point(168, 196);
			this.lblArrival.Name = "lblArrival";
			this.lblArrival.Size = new System.Drawing.Size(414, 20);
			this.lblArrival.TabIndex = 14;
			// 
			// lblMessage
			// 
			this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(6, 220);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(576, 44);
			this.lblMessage.TabIndex = 15;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(498, 274);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 25);
			this.btnClose.TabIndex = 16;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FrmInfoAbortMsgViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 307);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lblArrival);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lblLocationID);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblRefMessageId);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblMessageID);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FrmInfoAbortMsgViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Information Message Viewer";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Close alone does not dispose a form opened with ShowDialog, so Dispose releases it here;
		/// the instance cannot be shown again afterwards.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
			Dispose();
		}
	}
}
