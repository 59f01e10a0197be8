/*
 * Lets a user write one Info or Abort request that refers to an earlier message, and sends it to a
 * Message Queuing queue as XML. ShowMe must be called to open the form: it records the message
 * type, picks the queue path from configuration for that type, fills in the version and shows the
 * form modally. The Send handler builds a NeoAbortInfoMessage from the trimmed text boxes and
 * sends it to that queue, using the reference ID as correlation ID, then shows the new message's
 * ID. Refresh clears the inputs and results.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Messaging;
using MideVio.Neo.QueueMessage;

namespace NeoTestAdminConsole
{
    public class FrmInfoAbortMsgEntry : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.Label lblRefMessageId;
		private System.Windows.Forms.TextBox txtRefMessageId;
		private System.Windows.Forms.TextBox txtReqOwnerName;
		private System.Windows.Forms.Label lblReqOwnerName;
		private System.Windows.Forms.Label lblReqOwnerLocationName;
		private System.Windows.Forms.TextBox txtReqOwnerLocationName;
		private System.Windows.Forms.TextBox txtReqOwnerLocationId;
		private System.Windows.Forms.Label lblReqOwnerLocationId;
		private System.Windows.Forms.Button btnSendMsg;
		/// <summary>
		/// Set by ShowMe; it picks the configuration key for the queue and is used in the label of
		/// each sent message.
		/// </summary>
		private Common.MessageType messageType;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblMessageID;
		/// <summary>
		/// Set only by ShowMe; when configuration has no entry it is null and the Send button is
		/// disabled.
		/// </summary>
		private string queuePath;
		private System.Windows.Forms.Label lblTitle;
		private string refMessageId;

        public FrmInfoAbortMsgEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ShowDialog blocks until the form closes, so all fields and controls must be set up
        /// before it.
        /// </summary>
        public void ShowMe(string refMessageId, Common.MessageType messageType)
        {
            this.messageType = messageType;
            this.refMessageId = refMessageId;
            txtRefMessageId.Text = refMessageId;
            this.Text = this.messageType.ToString() + " Request Message Sender";
            lblTitle.Text = "New " + this.messageType.ToString() + " Message";

            try
            {
                // Any type other than Abort uses the Info queue key.
                if (messageType == Common.MessageType.Abort)
                    queuePath = Common.GetConfigQueuePath("AbortQueuePath");
                else
                    queuePath = Common.GetConfigQueuePath("InfoQueuePath");
                // A missing path only warns and disables sending; the form still opens so the user
                // can see it.
                if (queuePath == null)
                {
                    MessageBox.Show("Message Queue path could not be found in Middleware Configuration.");
                    btnSendMsg.Enabled = false;
                }
                txtVersion.Text = Common.GetVersion();
            }
            catch (Exception ex)
            {
                // If reading the queue path throws, GetVersion is skipped and txtVersion keeps its
                // designer default of "10".
                MessageBox.Show("Error occured in reading Queue Configuration Settings : " + ex.Message);
            }

            this.ShowDialog();
        }

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// Clearing the reference ID means Send will refuse until a new one is typed; the
			// version box is left as it is.
			txtRefMessageId.Text			= "";
			txtReqOwnerLocationId.Text		= "";
			txtReqOwnerLocationName.Text	= "";
			txtReqOwnerName.Text			= "";
            lblMessage.Text = "";
			lblMessageID.Text			= "";
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// A form shown with ShowDialog is not disposed by Close, so Dispose is called here to
			// release it.
			this.Close();
			this.Dispose();
		}

        private void btnSendMsg_Click(object sender, EventArgs e)
        {
            // Whitespace only counts as empty, because the text is trimmed first.
            if (txtRefMessageId.Text.Trim().Equals(""))
                MessageBox.Show("Reference Message ID should be entered.");
            else
            {
                this.Cursor = Cursors.WaitCursor;
                NeoAbortInfoMessage infoAbortRequest = new NeoAbortInfoMessage();
                infoAbortRequest.RefMessage = new RefMessageType();
                infoAbortRequest.RefMessage.ID = txtRefMessageId.Text.Trim();
                infoAbortRequest.RequestOwner = new RequestOwnerType();
                infoAbortRequest.RequestOwner.locationName = txtReqOwnerLocationName.Text.Trim();
                infoAbortRequest.RequestOwner.locationNo = txtReqOwnerLocationId.Text.Trim();
                infoAbortRequest.RequestOwner.name = txtReqOwnerName.Text.Trim();
                infoAbortRequest.Version = txtVersion.Text.Trim();

                MessageQueue msgQueue = null;

                try
                {
                    msgQueue = new MessageQueue(queuePath);
                    msgQueue.MessageReadPropertyFilter.CorrelationId = true;
                    // The formatter is given the message type, so the body is written as XML for
                    // NeoAbortInfoMessage; a receiver needs the same type to read it.
                    System.Messaging.Message outgoingMsg = new System.Messaging.Message(infoAbortRequest, new XmlMessageFormatter(new Type[] { typeof(NeoAbortInfoMessage) }));
                    // The correlation ID carries the reference ID, so a receiver can match this
                    // request to the message it refers to.
                    outgoingMsg.CorrelationId = txtRefMessageId.Text.Trim();
                    msgQueue.Send(outgoingMsg, "NeoTestApp : " + messageType + " Message");
                    msgQueue.Close();
                    lblMessage.Text = "Message sent successfully to the queue.";
                    // Id is assigned when Send runs, so it is read only after sending.
                    lblMessageID.Text = outgoingMsg.Id;
                }
                catch (Exception ex)
                {
                    lblMessageID.Text = "";
                    lblMessage.Text = "Message could not be sent.";
                    MessageBox.Show(string.Format("Error sending message to queue: {0}", ex.ToString()));
                }
                finally
                {
                    // Runs whether or not sending failed, so the queue is closed and the cursor
                    // reset in both cases.
                    if (msgQueue != null)
                    {
                        msgQueue.Close();
                        msgQueue = null;
                    }
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer supported method - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private System.ComponentModel.Container components = null;

		protected override void Dispose( bool disposing )
		{
			// Only the components container is freed here; the base class handles the controls.
			if( disposing )
            {
                if (components != null)
                    components.Dispose();
			}
            base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.lblVersion = new System.Windows.Forms.Label();
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.lblRefMessageId = new System.Windows.Forms.Label();
			this.txtRefMessageId = new System.Windows.Forms.TextBox();
			this.txtReqOwnerName = new System.Windows.Forms.TextBox();
			this.lblReqOwnerName = new System.Windows.Forms.Label();
			this.txtReqOwnerLocationName = new System.Windows.Forms.TextBox();
			this.lblReqOwnerLocationName = new System.Windows.Forms.Label();
			this.txtReqOwnerLocationId = new System.Windows.Forms.TextBox();
			this.lblReqOwnerLocationId = new System.Windows.Forms.Label();
			this.btnSendMsg = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.lblMessage = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblMessageID = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(10, 50);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(144, 23);
			this.lblVersion.TabIndex = 0;
			this.lblVersion.Text = "Version";
			// 
			// txtVersion
			// 
			this.txtVersion.Location = new System.Drawing.Point(160, 50);
			this.txtVersion.MaxLength = 2;
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.Size = new System.Drawing.Size(32, 20);
			this.txtVersion.TabIndex = 1;
			this.txtVersion.Text = "10";
			// 
			// lblRefMessageId
			// 
			this.lblRefMessageId.Location = new System.Drawing.Point(10, 75);
			this.lblRefMessageId.Name = "lblRefMessageId";
			this.lblRefMessageId.Size = new System.Drawing.Size(144, 23);
			this.lblRefMessageId.TabIndex = 2;
			this.lblRefMessageId.Text = "Ref. Message Id";
			// 
			// txtRefMessageId
			// 
			this.txtRefMessageId.Location = new System.Drawing.Point(160, 75);
			this.txtRefMessageId.Name = "txtRefMessageId";
			this.txtRefMessageId.Size = new System.Drawing.Size(335, 20);
			this.txtRefMessageId.TabIndex = 3;
			this.txtRefMessageId.Text = "";
			// 
			// txtReqOwnerName
			// 
			this.txtReqOwnerName.Location = new System.Drawing.Point(160, 100);
			this.txtReqOwnerName.Name = "txtReqOwnerName";
			this.txtReqOwnerName.Size = new System.Drawing.Size(335, 20);
			this.txtReqOwnerName.TabIndex = 5;
			this.txtReqOwnerName.Text = "";
			// 
			// lblReqOwnerName
			// 
			this.lblReqOwnerName.Location = new System.Drawing.Point(10, 100);
			this.lblReqOwnerName.Name = "lblReqOwnerName";
			this.lblReqOwnerName.Size = new System.Drawing.Size(144, 23);
			this.lblReqOwnerName.TabIndex = 4;
			this.lblReqOwnerName.Text = "Req. Owner Name";
			// 
			// txtReqOwnerLocationName
			// 
			this.txtReqOwnerLocationName.Location = new System.Drawing.Point(160, 125);
			this.txtReqOwnerLocationName.Name = "txtReqOwnerLocationName";
			this.txtReqOwnerLocationName.Size = new System.Drawing.Size(335, 20);
			this.txtReqOwnerLocationName.TabIndex = 7;
			this.txtReqOwnerLocationName.Text = "";
			// 
			// lblReqOwnerLocationName
			// 
			this.lblReqOwnerLocationName.Location = new System.Drawing.Point(10, 125);
			this.lblReqOwnerLocationName.Name = "lblReqOwnerLocationName";
			this.lblReqOwnerLocationName.Size = new System.Drawing.Size(144, 23);
			this.lblReqOwnerLocationName.TabIndex = 6;
			this.lblReqOwnerLocationName.Text = "Req. Owner Location Name";
			// 
			// txtReqOwnerLocationId
			// 
			this.txtReqOwnerLocationId.Location = new System.Drawing.Point(160, 150);
			this.txtReqOwnerLocationId.Name = "txtReqOwnerLocationId";
			this.txtReqOwnerLocationId.Size = new System.Drawing.Size(335, 20);
			this.txtReqOwnerLocationId.TabIndex = 9;
			this.txtReqOwnerLocationId.Text = "";
			// 
			// lblReqOwnerLocationId
			// 
			this.lblReqOwnerLocationId.Location = new System.Drawing.Point(10, 150);
			this.lblReqOwnerLocationId.Name = "lblReqOwnerLocationId";
			this.lblReqOwnerLocationId.Size = new System.Drawing.Size(144, 23);
			this.lblReqOwnerLocationId.TabIndex = 10;
			this.lblReqOwnerLocationId.Text = "Req. Owner Location Id";
			// 
			// btnSendMsg
			// 
			this.btnSendMsg.Location = new System.Drawing.Point(340, 270);
			this.btnSendMsg.Name = "btnSendMsg";
			this.btnSendMsg.TabIndex = 11;
			this.btnSendMsg.Text = "Send";
			this.btnSendMsg.Click += new System.EventHandler(this.btnSendMsg_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(420, 270);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 12;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Location = new System.Drawing.Point(10, 270);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.TabIndex = 13;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// lblMessage
			// 
			this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(10, 215);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(485, 44);
			this.lblMessage.TabIndex = 70;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 185);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 25);
			this.label1.TabIndex = 71;
			this.label1.Text = "Message Id";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMessageID
			// 
			this.lblMessageID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMessageID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			this.lblMessageID.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblMessageID.Location = new System.Drawing.Point(160, 185);
			this.lblMessageID.Name = "lblMessageID";
			this.lblMessageID.Size = new System.Drawing.Size(335, 20);
			this.lblMessageID.TabIndex = 72;
			this.lblMessageID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			this.lblTitle.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblTitle.Location = new System.Drawing.Point(10, 15);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(485, 20);
			this.lblTitle.TabIndex = 73;
			this.lblTitle.Text = "NEW INFORMATION MESSAGE";
			// 
			// FrmInfoAbortMsgEntry
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(502, 303);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblMessageID);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSendMsg);
			this.Controls.Add(this.lblReqOwnerLocationId);
			this.Controls.Add(this.txtReqOwnerLocationId);
			this.Controls.Add(this.txtReqOwnerLocationName);
			this.Controls.Add(this.txtReqOwnerName);
			this.Controls.Add(this.txtRefMessageId);
			this.Controls.Add(this.txtVersion);
			this.Controls.Add(this.lblReqOwnerLocationName);
			this.Controls.Add(this.lblReqOwnerName);
			this.Controls.Add(this.lblRefMessageId);
			this.Controls.Add(this.lblVersion);
			this.Name = "FrmInfoAbortMsgEntry";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Plan Abort Message";
			this.ResumeLayout(false);
		}
		#endregion
    }
}
