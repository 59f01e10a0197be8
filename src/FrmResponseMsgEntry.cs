/*
 * A Windows Forms dialog that builds a NeoResponseMessage from the entered fields and sends it,
 * serialized as XML, to an MSMQ queue whose path is read from configuration. ShowMe opens it: it
 * fills the correlation box, reads the queue path and version, and checks the radio button
 * matching the given message type before showing the form modally. Every change to one of the
 * three radio buttons refills the response status combo with the statuses allowed for that type.
 * Send copies the form fields into the message, sends it, and reports the outcome and MSMQ id in
 * two labels.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NeoTestAdminConsole
{
	public class FrmResponseMsgEntry : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtReqOwnerLocationId;
		private System.Windows.Forms.TextBox txtReqOwnerLocationName;
		private System.Windows.Forms.TextBox txtReqOwnerName;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.Label lblReqOwnerLocationId;
		private System.Windows.Forms.Label lblReqOwnerLocationName;
		private System.Windows.Forms.Label lblReqOwnerName;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.TextBox txtLogFile;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtCorrelation;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton rdoAbort;
		private System.Windows.Forms.RadioButton rdoRequest;
		private System.Windows.Forms.RadioButton rdoInfo;
		private System.Windows.Forms.GroupBox gbMsgType;
		private System.Windows.Forms.Label lblMessageID;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblResponseStatus;
		private System.Windows.Forms.ComboBox cmbResponseStatus;
		private System.Windows.Forms.Label lblDataFile;
		private System.Windows.Forms.TextBox txtRefMessageId;
		private System.Windows.Forms.Label label5;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Empty until ShowMe reads it from configuration, and btnSend_Click opens the queue with
		/// it, so the form is meant to be opened through ShowMe.
		/// </summary>
		string queuePath = "";
		string refMessageId;

		public FrmResponseMsgEntry()
		{
            InitializeComponent();
			// The designer sets rdoRequest.Checked before attaching its CheckedChanged handler, so
			// no event fills the combo during InitializeComponent; this call fills it with the
			// Request statuses.
			FillResponseStatusCombo();
		}

		/// <summary>
		/// Clears and refills the status list for whichever radio button is checked. The three
		/// buttons share one group box, so at most one is checked; with none checked the list stays
		/// empty and nothing is selected.
		/// </summary>
		private void FillResponseStatusCombo()
		{
			cmbResponseStatus.Items.Clear();

			if(rdoAbort.Checked)
			{
				cmbResponseStatus.Items.Add(MideVio.Neo.QueueMessage.ResponseType.NOTPROCESSED.ToString());
				cmbResponseStatus.Items.Add(MideVio.Neo.QueueMessage.ResponseType.PROCESSED.ToString());
				cmbResponseStatus.Items.Add(MideVio.Neo.QueueMessage.ResponseType.PRINTED.ToString());
			}
			else if(rdoInfo.Checked)
			{
				cmbResponseStatus.Items.Add(MideVio.Neo.QueueMessage.ResponseType.CONTINUING.ToString());
				cmbResponseStatus.Items.Add(MideVio.Neo.QueueMessage.ResponseType.INFORM.ToString());
				cmbResponseStatus.Items.Add(MideVio.Neo.QueueMessage.ResponseType.INPROCESS.ToString());
			    cmbResponseStatus.Items.Add(MideVio.Neo.QueueMessage.ResponseType.BACKUPED.ToString());
			}
			else if(rdoRequest.Checked)
			{
				cmbResponseStatus.Items.Add(MideVio.Neo.QueueMessage.ResponseType.ACCEPT.ToString());
				cmbResponseStatus.Items.Add(MideVio.Neo.QueueMessage.ResponseType.REJECT.ToString());
				cmbResponseStatus.Items.Add(MideVio.Neo.QueueMessage.ResponseType.RECEIVED.ToString());
			}

			if(cmbResponseStatus.Items.Count > 0)
			   cmbResponseStatus.SelectedIndex = 0;
		}

		public void ShowMe(string refMessageId, Common.MessageType responseMsgType)
		{
			this.refMessageId = refMessageId;
			txtCorrelation.Text = refMessageId;
			queuePath = Common.GetConfigQueuePath("ResponseQueuePath");	

			txtVersion.Text = Common.GetVersion();
		
			// Clearing all three first means an unmatched responseMsgType leaves none checked, and
			// each change fires CheckedChanged, which refills the combo.
			rdoAbort.Checked = rdoInfo.Checked = rdoRequest.Checked = false;

			if(responseMsgType == Common.MessageType.Abort)
				rdoAbort.Checked = true;

			else if(responseMsgType == Common.MessageType.Information)
				rdoInfo.Checked = true;

			else if(responseMsgType == Common.MessageType.Request)
				rdoRequest.Checked = true;
			
			// Blocks until the dialog is closed.
			this.ShowDialog();
		}

		#region Button Actions
		private void btnSend_Click(object sender, System.EventArgs e)
		{
			// Only the correlation box is required; every other field may be empty and is sent as
			// an empty string.
			if (txtCorrelation.Text.Trim().Equals(""))
				MessageBox.Show("Reference Message ID should be entered.");
			else
			{

				this.Cursor = Cursors.WaitCursor;
			
				System.Messaging.MessageQueue queue = null;
				MideVio.Neo.QueueMessage.NeoResponseMessage  responseMsg = new MideVio.Neo.QueueMessage.NeoResponseMessage();
				try
				{		
					responseMsg.Version = txtVersion.Text.Trim();
				
					responseMsg.DataFile = new MideVio.Neo.QueueMessage.DataFileType();
					responseMsg.DataFile.name =txtFileName.Text.Trim();

					responseMsg.LogFile= new MideVio.Neo.QueueMessage.LogFileType();
					responseMsg.LogFile.name = txtLogFile.Text.Trim();

					responseMsg.RequestOwner = new MideVio.Neo.QueueMessage.RequestOwnerType();
					responseMsg.RequestOwner.locationName = txtReqOwnerLocationName.Text.Trim();
					responseMsg.RequestOwner.locationNo = txtReqOwnerLocationId.Text.Trim();
					responseMsg.RequestOwner.name = txtReqOwnerName.Text.Trim();
									
					responseMsg.RefMessage = new MideVio.Neo.QueueMessage.RefMessageType();
					// This reference id comes from its own box and is separate from the MSMQ
					// correlation id set on the queue message below.
					responseMsg.RefMessage.ID = txtRefMessageId.Text;

					responseMsg.MessageInfo = new MideVio.Neo.QueueMessage.MessageInfoType();
					// The Specified flag tells XmlSerializer to write the type element; without it
					// the value would be left out of the XML.
					responseMsg.MessageInfo.typeSpecified = true;
					

					// Falls through to Information whenever neither Request nor Abort is checked.
					if(rdoRequest.Checked)
						responseMsg.MessageInfo.type = MideVio.Neo.QueueMessage.MessageType.Request;

					else if(rdoAbort.Checked)
						responseMsg.MessageInfo.type = MideVio.Neo.QueueMessage.MessageType.Abort;
					else
						responseMsg.MessageInfo.type = MideVio.Neo.QueueMessage.MessageType.Information;



					responseMsg.Description=new MideVio.Neo.QueueMessage.DecsType();
					responseMsg.Description.text = txtDescription.Text.Trim();
					responseMsg.ResponseStatus=new MideVio.Neo.QueueMessage.ResponseTypes();
					responseMsg.ResponseStatus.valueSpecified=true;

					// Combo items are enum names written by FillResponseStatusCombo, so "ACCEPT"
					// parses to ResponseType.ACCEPT; a name that is not defined is sent as
					// RECEIVED.
					if(Enum.IsDefined(typeof(MideVio.Neo.QueueMessage.ResponseType), cmbResponseStatus.SelectedItem.ToString()))
						responseMsg.ResponseStatus.value = (MideVio.Neo.QueueMessage.ResponseType)Enum.Parse(typeof(MideVio.Neo.QueueMessage.ResponseType), cmbResponseStatus.SelectedItem.ToString());
					else
						responseMsg.ResponseStatus.value=MideVio.Neo.QueueMessage.ResponseType.RECEIVED;
							
				    queue = new System.Messaging.MessageQueue(queuePath);
				    queue.MessageReadPropertyFilter.CorrelationId = true;
										
					// The formatter is given the message type so the body is serialized as XML of
					// NeoResponseMessage.
					System.Messaging.Message	msg = new System.Messaging.Message(responseMsg , new System.Messaging.XmlMessageFormatter(new Type[]{typeof(MideVio.Neo.QueueMessage.NeoResponseMessage)}));
					msg.CorrelationId = txtCorrelation.Text.Trim();
					msg.Label = "NeoTestApp - Response Message";

					queue.Send(msg);

				    lblMessage.Text= "Message sent successfully to the queue.";
					// MSMQ assigns the message id during Send, so it can only be read after the
					// call.
					lblMessageID.Text = msg.Id;
				}
				catch (Exception ex)
				{
					lblMessageID.Text = "";
					lblMessage.Text = "Message could not be sent.";
					MessageBox.Show( string.Format("Error sending message to queue: {0}", ex.ToString()) );
				}
				finally
				{
					// Runs after success or failure, closing the queue and restoring the cursor
					// that was set to wait before the try.
					if (queue != null)
					{
						queue.Close();
						queue = null;
					}

					this.Cursor = Cursors.Arrow;
				}
			}
		}
	
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// Clears the free-text boxes and result labels but leaves version, description, radio
			// selection and status as they are.
			txtCorrelation.Text = "";
			txtFileName.Text = "";
			txtLogFile.Text = "";
			txtReqOwnerLocationId.Text = "";
			txtReqOwnerLocationName.Text = "";
			txtReqOwnerName.Text = "";
			lblMessage.Text = "";
			lblMessageID.Text = "";
			txtRefMessageId.Text = "";
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
			Dispose();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Disposes the designer component container only when called from Dispose(), not from the
		/// finalizer.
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
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: rdoRequest starts checked and the version box holds at most two
        /// characters, starting at "10".
        /// </summary>
        private void InitializeComponent()
        {
            this.txtReqOwnerLocationId = new System.Windows.Forms.TextBox();
            this.txtReqOwnerLocationName = new System.Windows.Forms.TextBox();
            this.txtReqOwnerName = new System.Windows.Forms.TextBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.lblReqOwnerLocationId = new System.Windows.Forms.Label();
            this.lblReqOwnerLocationName = new System.Windows.Forms.Label();
            this.lblReqOwnerName = new System.Windows.Forms.Label();
            this.lblDataFile = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtLogFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCorrelation = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.gbMsgType = new System.Windows.Forms.GroupBox();
            this.rdoInfo = new System.Windows.Forms.RadioButton();
            this.rdoAbort = new System.Windows.Forms.RadioButton();
            this.rdoRequest = new System.Windows.Forms.RadioButton();
            this.lblMessageID = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblResponseStatus = new System.Windows.Forms.Label();
            this.cmbResponseStatus = new System.Windows.Forms.ComboBox();
            this.txtRefMessageId = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gbMsgType.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtReqOwnerLocationId
            // 
            this.txtReqOwnerLocationId.Location = new System.Drawing.Point(160, 176);
            this.txtReqOwnerLocationId.Name = "txtReqOwnerLocationId";
            this.txtReqOwnerLocationId.Size = new System.Drawing.Size(388, 20);
            this.txtReqOwnerLocationId.TabIndex = 6;
            this.txtReqOwnerLocationId.Text = "";
            // 
            // txtReqOwnerLocationName
            // 
            this.txtReqOwnerLocationName.Location = new System.Drawing.Point(160, 150);
            this.txtReqOwnerLocationName.Name = "txtReqOwnerLocationName";
            this.txtReqOwnerLocationName.Size = new System.Drawing.Size(388, 20);
            this.txtReqOwnerLocationName.TabIndex = 5;
            this.txtReqOwnerLocationName.Text = "";
            // 
            // txtReqOwnerName
            // 
            this.txtReqOwnerName.Location = new System.Drawing.Point(160, 124);
            this.txtReqOwnerName.Name = "txtReqOwnerName";
            this.txtReqOwnerName.Size = new System.Drawing.Size(388, 20);
            this.txtReqOwnerName.TabIndex = 4;
            this.txtReqOwnerName.Text = "";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(160, 72);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(388, 20);
            this.txtFileName.TabIndex = 2;
            this.txtFileName.Text = "";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(160, 48);
            this.txtVersion.MaxLength = 2;
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(32, 20);
            this.txtVersion.TabIndex = 1;
            this.txtVersion.Text = "10";
            // 
            // lblReqOwnerLocationId
            // 
            this.lblReqOwnerLocationId.Location = new System.Drawing.Point(8, 178);
            this.lblReqOwnerLocationId.Name = "lblReqOwnerLocationId";
            this.lblReqOwnerLocationId.Size = new System.Drawing.Size(144, 20);
            this.lblReqOwnerLocationId.TabIndex = 31;
            this.lblReqOwnerLocationId.Text = "Req. Owner Location Id";
            this.lblReqOwnerLocationId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReqOwnerLocationName
            // 
            this.lblReqOwnerLocationName.Location = new System.Drawing.Point(8, 152);
            this.lblReqOwnerLocationName.Name = "lblReqOwnerLocationName";
            this.lblReqOwnerLocationName.Size = new System.Drawing.Size(144, 20);
            this.lblReqOwnerLocationName.TabIndex = 28;
            this.lblReqOwnerLocationName.Text = "Req. Owner Location Name";
            this.lblReqOwnerLocationName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReqOwnerName
            // 
            this.lblReqOwnerName.Location = new System.Drawing.Point(8, 125);
            this.lblReqOwnerName.Name = "lblReqOwnerName";
            this.lblReqOwnerName.Size = new System.Drawing.Size(144, 20);
            this.lblReqOwnerName.TabIndex = 26;
            this.lblReqOwnerName.Text = "Req. Owner Name";
            this.lblReqOwnerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 			
            // lblDataFile
            // 
            lblDataFile.Location = new System.Drawing.Point(8, 74);
            lblDataFile.Name = "lblDataFile";
            lblDataFile.Size = new System.Drawing.Size(144, 20);
            lblDataFile.TabIndex = 24;
            lblDataFile.Text = "Data file";
            lblDataFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(8, 48);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(144, 20);
            this.lblVersion.TabIndex = 22;
            this.lblVersion.Text = "Version";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLogFile
            // 
            this.txtLogFile.Location = new System.Drawing.Point(160, 98);
            this.txtLogFile.Name = "txtLogFile";
            this.txtLogFile.Size = new System.Drawing.Size(388, 20);
            this.txtLogFile.TabIndex = 3;
            this.txtLogFile.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 20);
            this.label1.TabIndex = 32;
            this.label1.Text = "Log file";				
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCorrelation
            // 
            this.txtCorrelation.Location = new System.Drawing.Point(160, 202);
            this.txtCorrelation.Name = "txtCorrelation";
            this.txtCorrelation.Size = new System.Drawing.Size(388, 20);
            this.txtCorrelation.TabIndex = 7;
            this.txtCorrelation.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 204);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 20);
            this.label2.TabIndex = 35;
            this.label2.Text = "Ref. MSMQ Message ID";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSend
            // 			
            this.btnSend.Location = new System.Drawing.Point(394, 450);
            this.btnSend.Name = "btnSend";
            this.btnSend.TabIndex = 15;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 264);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 20);
            this.label3.TabIndex = 66;
            this.label3.Text = "Response Message Type";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbMsgType
            // 
            this.gbMsgType.Controls.Add(this.rdoInfo);
            this.gbMsgType.Controls.Add(this.rdoAbort);
            this.gbMsgType.Controls.Add(this.rdoRequest);
            this.gbMsgType.Location = new System.Drawing.Point(160, 258);
            this.gbMsgType.Name = "gbMsgType";
            this.gbMsgType.Size = new System.Drawing.Size(388, 36);
            this.gbMsgType.TabIndex = 9;
            this.gbMsgType.TabStop = false;
            // 
            // rdoInfo
            // 
            this.rdoInfo.Location = new System.Drawing.Point(248, 8);
            this.rdoInfo.Name = "rdoInfo";
            this.rdoInfo.Size = new System.Drawing.Size(136, 24);
            this.rdoInfo.TabIndex = 12;
            this.rdoInfo.Text = "Information Response";
            this.rdoInfo.CheckedChanged += new System.EventHandler(this.rdoInfo_CheckedChanged);
            // 
            // rdoAbort
            // 
            this.rdoAbort.Location = new System.Drawing.Point(136, 8);
            this.rdoAbort.Name = "rdoAbort";
            this.rdoAbort.TabIndex = 11;
            this.rdoAbort.Text = "Abort Response";		
            this.rdoAbort.CheckedChanged += new System.EventHandler(this.rdoAbort_CheckedChanged);
			// 
            // rdoRequest
            // 
            this.rdoRequest.Checked = true;
            this.rdoRequest.Location = new System.Drawing.Point(8, 8);
            this.rdoRequest.Name = "rdoRequest";
            this.rdoRequest.Size = new System.Drawing.Size(120, 24);
            this.rdoRequest.TabIndex = 10;
            this.rdoRequest.TabStop = true;
            this.rdoRequest.Text = "Request Response";
            this.rdoRequest.CheckedChanged += new System.EventHandler(this.rdoRequest_CheckedChanged);
            // 
            // lblMessageID
            // 
            this.lblMessageID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMessageID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
            this.lblMessageID.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblMessageID.Location = new System.Drawing.Point(160, 366);
            this.lblMessageID.Name = "lblMessageID";
            this.lblMessageID.Size = new System.Drawing.Size(388, 20);
            this.lblMessageID.TabIndex = 78;
            this.lblMessageID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 366);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(144, 20);
            this.label4.TabIndex = 77;
            this.label4.Text = "Message Id";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage
            // 
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(8, 396);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(540, 44);
            this.lblMessage.TabIndex = 76;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(8, 450);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.TabIndex = 17;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
			this.btnClose.Location = new System.Drawing.Point(473, 450);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
            this.lblTitle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(482, 20);
            this.lblTitle.TabIndex = 79;
            this.lblTitle.Text = "NEW RESPONSE MESSAGE";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(10, 300);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(144, 20);
            this.lblDescription.TabIndex = 80;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(160, 300);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(388, 20);
            this.txtDescription.TabIndex = 13;
            this.txtDescription.Text = "";
            // 
            // lblResponseStatus
            // 
            this.lblResponseStatus.Location = new System.Drawing.Point(8, 324);
            this.lblResponseStatus.Name = "lblResponseStatus";
            this.lblResponseStatus.Size = new System.Drawing.Size(144, 20);
            this.lblResponseStatus.TabIndex = 82;
            this.lblResponseStatus.Text = "ResponseStatus";
            this.lblResponseStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbResponseStatus
            // 
            this.cmbResponseStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResponseStatus.Location = new System.Drawing.Point(160, 324);
            this.cmbResponseStatus.Name = "cmbResponseStatus";
            this.cmbResponseStatus.Size = new System.Drawing.Size(144, 21);
            this.cmbResponseStatus.TabIndex = 14;
            // 
            // txtRefMessageId
            // 
            this.txtRefMessageId.Location = new System.Drawing.Point(159, 228);
            this.txtRefMessageId.Name = "txtRefMessageId";
            this.txtRefMessageId.Size = new System.Drawing.Size(388, 20);
            this.txtRefMessageId.TabIndex = 8;
            this.txtRefMessageId.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(7, 234);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 20);
            this.label5.TabIndex = 85;
            this.label5.Text = "Reference ID";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmResponseMsgEntry
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(554, 507);
            this.Controls.Add(this.txtRefMessageId);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbResponseStatus);
            this.Controls.Add(this.lblResponseStatus);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblMessageID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbMsgType);
            this.Controls.Add(this.label3);			
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtCorrelation);
            this.Controls.Add(this.txtLogFile);
            this.Controls.Add(this.txtReqOwnerLocationId);
            this.Controls.Add(this.txtReqOwnerLocationName);
            this.Controls.Add(this.txtReqOwnerName);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);			
            this.Controls.Add(this.lblReqOwnerLocationId);
            this.Controls.Add(this.lblReqOwnerLocationName);
            this.Controls.Add(this.lblReqOwnerName);
            this.Controls.Add(this.lblDataFile);
            this.Controls.Add(this.lblVersion);
            this.Name = "FrmResponseMsgEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Response Message Sender";		
            this.gbMsgType.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Switching buttons fires this for the button losing its check as well as the one gaining
        /// it, so the list may be filled twice; the last fill reflects the final state.
        /// </summary>
        private void rdoRequest_CheckedChanged(object sender, System.EventArgs e)
		{
			FillResponseStatusCombo();
		}

		private void rdoAbort_CheckedChanged(object sender, System.EventArgs e)
		{
			FillResponseStatusCombo();
		}

		private void rdoInfo_CheckedChanged(object sender, System.EventArgs e)
		{
			FillResponseStatusCombo();
		}
		
	}
}
