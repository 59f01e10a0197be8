/*
 * Looks up one response message by id and shows its fields in a modal dialog. ShowMe stores the
 * id, reads the response queue path from configuration and, when a path is found, calls
 * DisplayMessageContent before showing the dialog. That method peeks the message without removing
 * it, reads its body as a NeoResponseMessage and fills one label per optional part. A timeout is
 * reported as not found, any other error appears in a message box, and the queue is closed in
 * every case.
 */
using System;
using System.Drawing;
using System.Messaging;
using System.Windows.Forms;

using MideVio.Neo.QueueMessage;

namespace NeoTestAdminConsole
{
	/// <summary>
	/// Window to inspect a response message waiting in the response queue.
	/// </summary>
	public class FrmResponseMsgViewer : Form
	{
		private Label label1;
		private Label label2;
		private Label lblMessageID;
		private Label label3;
		private Label lblType;
		private Label label4;
		private Label lblStatus;
		private Label label5;
		private Label lblDescription;
		private Label label6;
		private Label lblFile;
		private Label label7;
		private Label lblLogFile;
		private Label label8;
		private Label lblName;
		private Label label9;
		private Label lblLocationID;
		private Label label10;
		private Label lblLocation;
		private Label label11;
		private Label lblRefMessageId;
		private Label label12;
		private Label lblArrival;
		private Label lblMessage;
		private Button btnClose;
		/// <summary>
		/// ShowMe sets both fields before DisplayMessageContent reads them, so that call order must
		/// hold.
		/// </summary>
		private string queuePath, messageId;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private readonly System.ComponentModel.Container components = null;

		public FrmResponseMsgViewer() { InitializeComponent(); }

		public void ShowMe(string id)
		{
			this.messageId = id;
			this.lblMessageID.Text = id;

			queuePath = Common.GetConfigQueuePath("ResponseQueuePath");

			// With no configured path the queue is never opened, and the dialog opens showing only
			// the id and this note.
			if(queuePath == null)
				this.lblMessage.Text = "Response Message Queue path could not be found in Middleware Configuration.";
			else
				DisplayMessageContent();

			this.Cursor = Cursors.Arrow;
			this.ShowDialog();
		}

		private void DisplayMessageContent()
		{
			MessageQueue responseQueue = null;

			try
			{
				responseQueue = new MessageQueue(queuePath);
				// The formatter must list NeoResponseMessage so that msg.Body can be deserialized
				// and cast below.
				responseQueue.Formatter = new XmlMessageFormatter(new Type[] { typeof(NeoResponseMessage) });
				// ArrivedTime is filled in on the peeked message only if this flag is set before
				// the peek.
				responseQueue.MessageReadPropertyFilter.ArrivedTime = true;

				// If no message with this id turns up within one second, this throws a
				// MessageQueueException with IOTimeout, which is reported as not found.
				System.Messaging.Message msg = responseQueue.PeekById(messageId, new TimeSpan(0, 0, 1));
				NeoResponseMessage respMsg = (NeoResponseMessage)msg.Body;

				this.lblMessage.Text = "Response message is waiting in the Response Queue";
				this.lblArrival.Text = msg.ArrivedTime.ToString("dd-MM-yyyy HH:mm:ss");

				// Each part of the body may be absent, and a missing part leaves its label blank
				// instead of failing.
				if(respMsg.MessageInfo != null)
					lblType.Text = respMsg.MessageInfo.type.ToString();
				if(respMsg.ResponseStatus != null)
					lblStatus.Text = respMsg.ResponseStatus.value.ToString();
				if(respMsg.Description != null)
					lblDescription.Text = respMsg.Description.text;
				if(respMsg.DataFile != null)
					lblFile.Text = respMsg.DataFile.name;
				if(respMsg.LogFile != null)
					lblLogFile.Text = respMsg.LogFile.name;

				if(respMsg.RequestOwner != null)
				{
					lblName.Text = respMsg.RequestOwner.name;
					lblLocationID.Text = respMsg.RequestOwner.locationNo;
					lblLocation.Text = respMsg.RequestOwner.locationName;
				}

				if(respMsg.RefMessage != null)
					lblRefMessageId.Text = respMsg.RefMessage.ID;
			}
			catch(MessageQueueException mqEx)
			{
				// Handle Message Queuing exceptions
				if(mqEx.MessageQueueErrorCode == MessageQueueErrorCode.IOTimeout)
					MessageBox.Show("This message could not be found in Response Queue.");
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
				if(responseQueue != null)
					responseQueue.Close();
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
			this.lblType = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblFile = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblLogFile = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblLocationID = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lblLocation = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.lblRefMessageId = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.lblArrival = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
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
			this.label1.Text = "RESPONSE MESSAGE CONTENT";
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
			this.label3.Text = "Message Type";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblType
			// 
			this.lblType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblType.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblType.Location = new System.Drawing.Point(154, 62);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(428, 20);
			this.lblType.TabIndex = 4;
			this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(10, 88);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(144, 22);
			this.label4.TabIndex = 5;
			this.label4.Text = "Response Status";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStatus
			// 
			this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblStatus.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblStatus.Location = new System.Drawing.Point(154, 88);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(428, 20);
			this.lblStatus.TabIndex = 6;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(10, 114);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(144, 22);
			this.label5.TabIndex = 7;
			this.label5.Text = "Description";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDescription
			// 
			this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDescription.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblDescription.Location = new System.Drawing.Point(154, 114);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(428, 46);
			this.lblDescription.TabIndex = 8;
			this.lblDescription.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(10, 166);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(144, 22);
			this.label6.TabIndex = 9;
			this.label6.Text = "Data File";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFile
			// 
			this.lblFile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFile.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblFile.Location = new System.Drawing.Point(154, 166);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(428, 20);
			this.lblFile.TabIndex = 10;
			this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(10, 192);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(144, 22);
			this.label7.TabIndex = 11;
			this.label7.Text = "Log File";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLogFile
			// 
			this.lblLogFile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLogFile.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblLogFile.Location = new System.Drawing.Point(154, 192);
			this.lblLogFile.Name = "lblLogFile";
			this.lblLogFile.Size = new System.Drawing.Size(428, 20);
			this.lblLogFile.TabIndex = 12;
			this.lblLogFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(10, 218);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(144, 22);
			this.label8.TabIndex = 13;
			this.label8.Text = "Req. Owner Name";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblName
			// 
			this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblName.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblName.Location = new System.Drawing.Point(154, 218);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(428, 20);
			this.lblName.TabIndex = 14;
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(10, 244);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(144, 22);
			this.label9.TabIndex = 15;
			this.label9.Text = "Req. Owner Location ID";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLocationID
			// 
			this.lblLocationID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLocationID.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblLocationID.Location = new System.Drawing.Point(154, 244);
			this.lblLocationID.Name = "lblLocationID";
			this.lblLocationID.Size = new System.Drawing.Size(428, 20);
			this.lblLocationID.TabIndex = 16;
			this.lblLocationID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(10, 270);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(144, 22);
			this.label10.TabIndex = 17;
			this.label10.Text = "Req. Owner Location Name";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLocation
			// 
			this.lblLocation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLocation.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblLocation.Location = new System.Drawing.Point(154, 270);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(428, 20);
			this.lblLocation.TabIndex = 18;
			this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(10, 296);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(144, 22);
			this.label11.TabIndex = 19;
			this.label11.Text = "Reference ID";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRefMessageId
			// 
			this.lblRefMessageId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRefMessageId.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblRefMessageId.Location = new System.Drawing.Point(154, 296);
			this.lblRefMessageId.Name = "lblRefMessageId";
			this.lblRefMessageId.Size = new System.Drawing.Size(428, 20);
			this.lblRefMessageId.TabIndex = 20;
			this.lblRefMessageId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(10, 326);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(154, 20);
			this.label12.TabIndex = 21;
			this.label12.Text = "Message Arrival :";
			// 
			// lblArrival
			// 
			this.lblArrival.Location = new System.Drawing.Point(168, 326);
			this.lblArrival.Name = "lblArrival";
			this.lblArrival.Size = new System.Drawing.Size(414, 20);
			this.lblArrival.TabIndex = 22;
			// 
			// lblMessage
			// 
			this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(6, 350);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(576, 44);
			this.lblMessage.TabIndex = 23;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(498, 404);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 25);
			this.btnClose.TabIndex = 24;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FrmResponseMsgViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 437);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lblArrival);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.lblRefMessageId);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.lblLocationID);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.lblLogFile);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblMessageID);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FrmResponseMsgViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Response Message Viewer";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The close button has no DialogResult, so this handler closes and disposes the form
		/// itself.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
			Dispose();
		}
	}
}
