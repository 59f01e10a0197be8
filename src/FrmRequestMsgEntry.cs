/*
 * Builds a plan request message from the form's fields and sends it to a message queue. ShowMe
 * reads the request queue path from configuration and then shows the dialog; btnSend_Click later
 * opens the queue with that path, so showing the form any other way leaves the path null.
 * LostFocus handlers keep derived values in step: schedule days become seconds in
 * lblScheduleDuration, which is the value sent, and max run time is converted between hours and
 * seconds in both directions. On Send, text boxes, check boxes and radio groups are copied into
 * the request, which is wrapped in a Message and sent, and the message id or the error is reported
 * in lblMessage.
 */
#region Using directives

using System;
using System.Globalization;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Messaging;
using MideVio.Neo.QueueMessage;

#endregion

namespace NeoTestAdminConsole
{
	/// <summary>
	/// Summary description for Request form.
	/// </summary>
	public class FrmRequestMsgEntry : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblReqOwnerLocationId;
		private System.Windows.Forms.TextBox txtReqOwnerLocationId;
		private System.Windows.Forms.TextBox txtReqOwnerLocationName;
		private System.Windows.Forms.Label lblReqOwnerLocationName;
		private System.Windows.Forms.TextBox txtReqOwnerName;
		private System.Windows.Forms.Label lblReqOwnerName;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chkTraceCust;
		private System.Windows.Forms.CheckBox chkFixOrder;
		private System.Windows.Forms.CheckBox chkUseCurrent;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox gbObjFunc;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton rdoProduction;
		private System.Windows.Forms.RadioButton rdoOrder;
		private System.Windows.Forms.RadioButton rdoConstraint;
		private System.Windows.Forms.RadioButton rdoSetup;
		private System.Windows.Forms.RadioButton rdoContinue;
		private System.Windows.Forms.RadioButton rdoStop;
		private System.Windows.Forms.GroupBox gbCompletion;
		private System.Windows.Forms.Label lblPref;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtPickerStart;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.TextBox txtMinute;
		private System.Windows.Forms.TextBox txtHour;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label lblScheduleDuration;
		private System.Windows.Forms.TextBox txtScheduleDurDay;
		private System.Windows.Forms.TextBox txtMaxTimeHour;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.TextBox txtMaxTimeSeconds;
		private System.Windows.Forms.Label lblDataFile;
		private System.Windows.Forms.TextBox txtRefMessageId;
		private System.Windows.Forms.Label lblRefMessageId;
		/// <summary>
		/// Set on each ShowMe call; read only by btnSend_Click when it opens the queue.
		/// </summary>
		private string requestQueuePath;
		private System.ComponentModel.Container components = null;

		public FrmRequestMsgEntry()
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

		public void ShowMe()
		{
			requestQueuePath = Common.GetConfigQueuePath("RequestQueuePath");
			ShowDialog();
		}

		/// <summary>
		/// Any failure while parsing the fields or sending ends in the catch block, which shows the
		/// full exception text and a failure line in lblMessage; the cursor is reset afterwards in
		/// every case.
		/// </summary>
		private void btnSend_Click(object sender, System.EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			NeoRequestMessage requestMessage = new NeoRequestMessage();
			MessageQueue msgQ = null;

			try
			{
				// The version box holds at most two characters and starts as "10".
				requestMessage.Version = txtVersion.Text.Trim();

				requestMessage.DataFile = new DataFileType();
				requestMessage.DataFile.name = txtFileName.Text.Trim();

				requestMessage.RequestOwner = new RequestOwnerType();
				requestMessage.RequestOwner.locationName = txtReqOwnerLocationName.Text.Trim();
				requestMessage.RequestOwner.locationNo = txtReqOwnerLocationId.Text.Trim();
				requestMessage.RequestOwner.name = txtReqOwnerName.Text.Trim();

				// --- BEGIN planning parameters ---
				requestMessage.PlanningParameters = new ParameterType();
				requestMessage.RefMessage = new RefMessageType();
				// Taken as typed, without the Trim applied to the other text fields.
				requestMessage.RefMessage.ID = txtRefMessageId.Text;

				// The picker displays dd/MM/yyyy, but only the digits are used here, and the
				// picker's time of day is ignored in favour of the hour and minute boxes.
				string startDate = dtPickerStart.Value.ToString("ddMMyyyy");
				// Builds ddMMyyyyHHmm from the picker date and the hour and minute boxes. Each is
				// written with two digits, so "8" gives "08"; text that is not a number stops the
				// send with an error.
				requestMessage.PlanningParameters.StartTime = startDate + Convert.ToInt32(txtHour.Text).ToString("00") + Convert.ToInt32(txtMinute.Text).ToString("00");

				requestMessage.PlanningParameters.RunTime = new RunTimeType();
				// Sent as text straight from the seconds box; it is not checked to be numeric
				// here, only by CalculateMaxRunTimeHours when that box loses focus.
				requestMessage.PlanningParameters.RunTime.maxValue = txtMaxTimeSeconds.Text;
                
				// The completion group holds only Stop and Continue, so anything other than Stop
				// means Continue.
				if (rdoStop.Checked == true)
					requestMessage.PlanningParameters.RunTime.completion = completionType.Stop;
				else
					requestMessage.PlanningParameters.RunTime.completion = completionType.Continue;
				// The Specified flags mark the enum values as set; an XML serializer leaves out an
				// enum element whose Specified flag is false.
				requestMessage.PlanningParameters.RunTime.completionSpecified = true;

				requestMessage.PlanningParameters.FixProdOrder = chkFixOrder.Checked;
				requestMessage.PlanningParameters.CustOrderTrace = chkTraceCust.Checked;
				requestMessage.PlanningParameters.UseCurrentState = chkUseCurrent.Checked;

				requestMessage.PlanningParameters.ObjectiveFunction = new ObjectiveInfoType();
				// Setup is the fallback when none of the other three is checked; Constraint is
				// checked by default.
				if (rdoConstraint.Checked == true)
					requestMessage.PlanningParameters.ObjectiveFunction.type = ObjectFuncType.Constraint; 
				else if (rdoOrder.Checked == true)
					requestMessage.PlanningParameters.ObjectiveFunction.type = ObjectFuncType.Order;
				else if (rdoProduction.Checked == true)
					requestMessage.PlanningParameters.ObjectiveFunction.type = ObjectFuncType.Production;
				else
					requestMessage.PlanningParameters.ObjectiveFunction.type = ObjectFuncType.Setup;
				requestMessage.PlanningParameters.ObjectiveFunction.typeSpecified = true;

				requestMessage.PlanningParameters.DetailedScheduleDuration = new DetailedScheduleDurationType();
				// The label holds seconds computed from the days box; the default 14 days gives 14
				// × 86400 = 1209600.
				requestMessage.PlanningParameters.DetailedScheduleDuration.value = lblScheduleDuration.Text;
				// --- END planning parameters ---

				msgQ = new MessageQueue(requestQueuePath);
				// The request object becomes the message body and is serialized by the queue's
				// formatter when sent.
				System.Messaging.Message msg = new System.Messaging.Message(requestMessage);
				msg.Label = "NEO Test Admin Console - Request Message";
				msgQ.Send(msg);
				msgQ.Close();

				// The message Id is assigned by Send, so it is read only after sending.
				lblMessage.Text = "Message has been sent successfully to the Request Queue. Message ID: " + 
					msg.Id;
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format("Error sending message to queue: {0}", ex.ToString()));
				lblMessage.Text = "Message could not be sent to the Request Queue";
			}
			finally
			{
				if (msgQ != null)
					msgQ.Close();
			}

			Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// Closes the dialog and then releases the form and its components.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
			Dispose();
		}

		/// <summary>
		/// Empty text is ignored and the label keeps its last value. For example, "3" gives 3 × 24
		/// × 60 × 60 = 259200. Non-numeric text shows a message and leaves the label unchanged.
		/// </summary>
		private void txtScheduleDurDay_LostFocus(object sender, System.EventArgs e)
		{
			if (txtScheduleDurDay.Text.Trim() != "")
			{
				try
				{
					int days = Convert.ToInt32(txtScheduleDurDay.Text.Trim());
					days = days * 24 * 60 * 60;
					lblScheduleDuration.Text = days.ToString();
				}
				catch
				{
					MessageBox.Show("Enter a numeric value for schedule duration.");
				}
			}
		}

		/// <summary>
		/// This handler and the seconds handler update each other's box, so whichever box was
		/// edited last sets the other.
		/// </summary>
		private void txtMaxTimeHour_LostFocus(object sender, System.EventArgs e)
		{
			CalculateMaxRunTimeSeconds();
		}

		private void txtMaxTimeSeconds_LostFocus(object sender, System.EventArgs e)
		{
			CalculateMaxRunTimeHours ();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblReqOwnerLocationId = new System.Windows.Forms.Label();
			this.txtReqOwnerLocationId = new System.Windows.Forms.TextBox();
			this.txtReqOwnerLocationName = new System.Windows.Forms.TextBox();
			this.lblReqOwnerLocationName = new System.Windows.Forms.Label();
			this.txtReqOwnerName = new System.Windows.Forms.TextBox();
			this.lblReqOwnerName = new System.Windows.Forms.Label();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.lblDataFile = new System.Windows.Forms.Label();
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.lblVersion = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtMaxTimeHour = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.chkTraceCust = new System.Windows.Forms.CheckBox();
			this.chkFixOrder = new System.Windows.Forms.CheckBox();
			this.chkUseCurrent = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.rdoProduction = new System.Windows.Forms.RadioButton();
			this.rdoOrder = new System.Windows.Forms.RadioButton();
			this.rdoConstraint = new System.Windows.Forms.RadioButton();
			this.gbObjFunc = new System.Windows.Forms.GroupBox();
			this.rdoSetup = new System.Windows.Forms.RadioButton();
			this.gbCompletion = new System.Windows.Forms.GroupBox();
			this.rdoContinue = new System.Windows.Forms.RadioButton();
			this.rdoStop = new System.Windows.Forms.RadioButton();
			this.txtScheduleDurDay = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.btnSend = new System.Windows.Forms.Button();
			this.lblPref = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
            this.dtPickerStart = new System.Windows.Forms.DateTimePicker();
			this.label9 = new System.Windows.Forms.Label();
			this.txtMinute = new System.Windows.Forms.TextBox();
			this.txtHour = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblMessage = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblScheduleDuration = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.txtMaxTimeSeconds = new System.Windows.Forms.TextBox();
			this.txtRefMessageId = new System.Windows.Forms.TextBox();
			this.lblRefMessageId = new System.Windows.Forms.Label();
			this.gbObjFunc.SuspendLayout();
			this.gbCompletion.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblReqOwnerLocationId
			// 
			this.lblReqOwnerLocationId.Location = new System.Drawing.Point(10, 136);
			this.lblReqOwnerLocationId.Name = "lblReqOwnerLocationId";
			this.lblReqOwnerLocationId.Size = new System.Drawing.Size(144, 20);
			this.lblReqOwnerLocationId.TabIndex = 21;
			this.lblReqOwnerLocationId.Text = "Req. Owner Location Id";
			this.lblReqOwnerLocationId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtReqOwnerLocationId
			// 
			this.txtReqOwnerLocationId.Location = new System.Drawing.Point(162, 136);
			this.txtReqOwnerLocationId.Name = "txtReqOwnerLocationId";
			this.txtReqOwnerLocationId.Size = new System.Drawing.Size(360, 20);
			this.txtReqOwnerLocationId.TabIndex = 6;
			this.txtReqOwnerLocationId.Text = "";
			// 
			// txtReqOwnerLocationName
			// 
			this.txtReqOwnerLocationName.Location = new System.Drawing.Point(162, 112);
			this.txtReqOwnerLocationName.Name = "txtReqOwnerLocationName";
			this.txtReqOwnerLocationName.Size = new System.Drawing.Size(360, 20);
			this.txtReqOwnerLocationName.TabIndex = 5;
			this.txtReqOwnerLocationName.Text = "";
			// 
			// lblReqOwnerLocationName
			// 
			this.lblReqOwnerLocationName.Location = new System.Drawing.Point(10, 112);
			this.lblReqOwnerLocationName.Name = "lblReqOwnerLocationName";
			this.lblReqOwnerLocationName.Size = new System.Drawing.Size(144, 20);
			this.lblReqOwnerLocationName.TabIndex = 18;
			this.lblReqOwnerLocationName.Text = "Req. Owner Location Name";
			this.lblReqOwnerLocationName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtReqOwnerName
			// 
			this.txtReqOwnerName.Location = new System.Drawing.Point(162, 88);
			this.txtReqOwnerName.Name = "txtReqOwnerName";
			this.txtReqOwnerName.Size = new System.Drawing.Size(360, 20);
			this.txtReqOwnerName.TabIndex = 4;
			this.txtReqOwnerName.Text = "";
			// 
			// lblReqOwnerName
			// 
			this.lblReqOwnerName.Location = new System.Drawing.Point(10, 88);
			this.lblReqOwnerName.Name = "lblReqOwnerName";
			this.lblReqOwnerName.Size = new System.Drawing.Size(144, 20);
			this.lblReqOwnerName.TabIndex = 16;
			this.lblReqOwnerName.Text = "Req. Owner Name";
			this.lblReqOwnerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFileName
			// 
			this.txtFileName.Location = new System.Drawing.Point(162, 64);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(286, 20);
			this.txtFileName.TabIndex = 2;
			this.txtFileName.Text = "";
			// 
			// lblDataFile
			// 
			this.lblDataFile.Location = new System.Drawing.Point(10, 64);
			this.lblDataFile.Name = "lblDataFile";
			this.lblDataFile.Size = new System.Drawing.Size(144, 20);
			this.lblDataFile.TabIndex = 14;
			this.lblDataFile.Text = "Data file";
			this.lblDataFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtVersion
			// 
			this.txtVersion.Location = new System.Drawing.Point(162, 40);
			this.txtVersion.MaxLength = 2;
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.Size = new System.Drawing.Size(32, 20);
			this.txtVersion.TabIndex = 1;
			this.txtVersion.Text = "10";
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(10, 40);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(144, 20);
			this.lblVersion.TabIndex = 12;
			this.lblVersion.Text = "Version";
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 224);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 20);
			this.label1.TabIndex = 23;
			this.label1.Text = "Schedule Start Date";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			this.label2.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label2.Location = new System.Drawing.Point(10, 192);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(512, 23);
			this.label2.TabIndex = 25;
			this.label2.Text = "PLANNING PARAMETERS";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMaxTimeHour
			// 
			this.txtMaxTimeHour.Location = new System.Drawing.Point(162, 512);
			this.txtMaxTimeHour.Name = "txtMaxTimeHour";
			this.txtMaxTimeHour.Size = new System.Drawing.Size(64, 20);
			this.txtMaxTimeHour.TabIndex = 21;
			this.txtMaxTimeHour.Text = "2";
			this.txtMaxTimeHour.LostFocus += new System.EventHandler(this.txtMaxTimeHour_LostFocus);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 512);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(144, 20);
			this.label3.TabIndex = 26;
			this.label3.Text = "Max run time";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(10, 288);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(144, 20);
			this.label4.TabIndex = 28;
			this.label4.Text = "Completion type";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkTraceCust
			// 
			this.chkTraceCust.Location = new System.Drawing.Point(162, 320);
			this.chkTraceCust.Name = "chkTraceCust";
			this.chkTraceCust.Size = new System.Drawing.Size(198, 20);
			this.chkTraceCust.TabIndex = 14;
			this.chkTraceCust.Text = "Trace customer orders";
			// 
			// chkFixOrder
			// 
			this.chkFixOrder.Location = new System.Drawing.Point(162, 344);
			this.chkFixOrder.Name = "chkFixOrder";
			this.chkFixOrder.Size = new System.Drawing.Size(198, 20);
			this.chkFixOrder.TabIndex = 15;
			this.chkFixOrder.Text = "Fix production orders";
			// 
			// chkUseCurrent
			// 
			this.chkUseCurrent.Location = new System.Drawing.Point(162, 368);
			this.chkUseCurrent.Name = "chkUseCurrent";
			this.chkUseCurrent.Size = new System.Drawing.Size(198, 20);
			this.chkUseCurrent.TabIndex = 16;
			this.chkUseCurrent.Text = "Use current state";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(10, 400);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(144, 20);
			this.label5.TabIndex = 35;
			this.label5.Text = "Objective Function";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rdoProduction
			// 
			this.rdoProduction.Location = new System.Drawing.Point(10, 64);
			this.rdoProduction.Name = "rdoProduction";
			this.rdoProduction.Size = new System.Drawing.Size(182, 20);
			this.rdoProduction.TabIndex = 19;
			this.rdoProduction.Text = "Minimize Production Costs";
			// 
			// rdoOrder
			// 
			this.rdoOrder.Location = new System.Drawing.Point(10, 40);
			this.rdoOrder.Name = "rdoOrder";
			this.rdoOrder.Size = new System.Drawing.Size(182, 20);
			this.rdoOrder.TabIndex = 18;
			this.rdoOrder.Text = "Maximize Order Fullfillment";
			// 
			// rdoConstraint
			// 
			this.rdoConstraint.Checked = true;
			this.rdoConstraint.Location = new System.Drawing.Point(10, 16);
			this.rdoConstraint.Name = "rdoConstraint";
			this.rdoConstraint.Size = new System.Drawing.Size(182, 20);
			this.rdoConstraint.TabIndex = 17;
			this.rdoConstraint.TabStop = true;
			this.rdoConstraint.Text = "Satisfy Constraints";
			// 
			// gbObjFunc
			// 
			this.gbObjFunc.Controls.Add(this.rdoSetup);
			this.gbObjFunc.Controls.Add(this.rdoProduction);
			this.gbObjFunc.Controls.Add(this.rdoOrder);
			this.gbObjFunc.Controls.Add(this.rdoConstraint);
			this.gbObjFunc.Location = new System.Drawing.Point(162, 392);
			this.gbObjFunc.Name = "gbObjFunc";
			this.gbObjFunc.Size = new System.Drawing.Size(200, 112);
			this.gbObjFunc.TabIndex = 37;
			this.gbObjFunc.TabStop = false;
			// 
			// rdoSetup
			// 
			this.rdoSetup.Location = new System.Drawing.Point(10, 88);
			this.rdoSetup.Name = "rdoSetup";
			this.rdoSetup.Size = new System.Drawing.Size(182, 20);
			this.rdoSetup.TabIndex = 20;
			this.rdoSetup.Text = "Minimize Setup Times";
			// 
			// gbCompletion
			// 
			this.gbCompletion.Controls.Add(this.rdoContinue);
			this.gbCompletion.Controls.Add(this.rdoStop);
			this.gbCompletion.Location = new System.Drawing.Point(162, 272);
			this.gbCompletion.Name = "gbCompletion";
			this.gbCompletion.Size = new System.Drawing.Size(200, 44);
			this.gbCompletion.TabIndex = 38;
			this.gbCompletion.TabStop = false;
			// 
			// rdoContinue
			// 
			this.rdoContinue.Location = new System.Drawing.Point(110, 16);
			this.rdoContinue.Name = "rdoContinue";
			this.rdoContinue.Size = new System.Drawing.Size(82, 24);
			this.rdoContinue.TabIndex = 13;
			this.rdoContinue.Text = "Continue";
			// 
			// rdoStop
			// 
			this.rdoStop.Checked = true;
			this.rdoStop.Location = new System.Drawing.Point(10, 16);
			this.rdoStop.Name = "rdoStop";
			this.rdoStop.TabIndex = 12;
			this.rdoStop.TabStop = true;
			this.rdoStop.Text = "Stop on time";
			// 
			// txtScheduleDurDay
			// 
			this.txtScheduleDurDay.Location = new System.Drawing.Point(162, 248);
			this.txtScheduleDurDay.Name = "txtScheduleDurDay";
			this.txtScheduleDurDay.Size = new System.Drawing.Size(64, 20);
			this.txtScheduleDurDay.TabIndex = 11;
			this.txtScheduleDurDay.Text = "14";
			this.txtScheduleDurDay.LostFocus += new System.EventHandler(this.txtScheduleDurDay_LostFocus);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(10, 248);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(144, 20);
			this.label6.TabIndex = 39;
			this.label6.Text = "Detailed Schedule Duration";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnSend
			// 
			this.btnSend.Location = new System.Drawing.Point(330, 592);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(92, 24);
			this.btnSend.TabIndex = 23;
			this.btnSend.Text = "Send";
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// lblPref
			// 
			this.lblPref.Location = new System.Drawing.Point(10, 320);
			this.lblPref.Name = "lblPref";
			this.lblPref.Size = new System.Drawing.Size(144, 20);
			this.lblPref.TabIndex = 41;
			this.lblPref.Text = "Planning Preferences";
			this.lblPref.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTitle
			// 
			this.lblTitle.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblTitle.Location = new System.Drawing.Point(10, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(512, 23);
			this.lblTitle.TabIndex = 42;
			this.lblTitle.Text = "REQUEST MESSAGE PROPERTIES ";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dtPickerStart
			// 
            this.dtPickerStart.CustomFormat = "dd/MM/yyyy";
            this.dtPickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickerStart.Location = new System.Drawing.Point(162, 224);
            this.dtPickerStart.Name = "dtPickerStart";
            this.dtPickerStart.Size = new System.Drawing.Size(136, 20);
            this.dtPickerStart.TabIndex = 8;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			this.label9.Location = new System.Drawing.Point(432, 224);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(16, 16);
			this.label9.TabIndex = 51;
			this.label9.Text = ":";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtMinute
			// 
			this.txtMinute.Location = new System.Drawing.Point(448, 224);
			this.txtMinute.MaxLength = 2;
			this.txtMinute.Name = "txtMinute";
			this.txtMinute.Size = new System.Drawing.Size(32, 20);
			this.txtMinute.TabIndex = 10;
			this.txtMinute.Text = "00";
			// 
			// txtHour
			// 
			this.txtHour.Location = new System.Drawing.Point(400, 224);
			this.txtHour.MaxLength = 2;
			this.txtHour.Name = "txtHour";
			this.txtHour.Size = new System.Drawing.Size(32, 20);
			this.txtHour.TabIndex = 9;
			this.txtHour.Text = "08";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(330, 224);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(66, 20);
			this.label10.TabIndex = 52;
			this.label10.Text = "Time :";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(430, 592);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(92, 24);
			this.btnClose.TabIndex = 24;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblMessage
			// 
			this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(8, 536);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(514, 44);
			this.lblMessage.TabIndex = 67;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(234, 248);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 20);
			this.label7.TabIndex = 68;
			this.label7.Text = "days";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(234, 512);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 20);
			this.label8.TabIndex = 69;
			this.label8.Text = "hours";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblScheduleDuration
			// 
			this.lblScheduleDuration.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblScheduleDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			this.lblScheduleDuration.Location = new System.Drawing.Point(330, 248);
			this.lblScheduleDuration.Name = "lblScheduleDuration";
			this.lblScheduleDuration.Size = new System.Drawing.Size(102, 20);
			this.lblScheduleDuration.TabIndex = 70;
			this.lblScheduleDuration.Text = "1209600";
			this.lblScheduleDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(440, 248);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 20);
			this.label13.TabIndex = 72;
			this.label13.Text = "seconds";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(440, 512);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 20);
			this.label14.TabIndex = 73;
			this.label14.Text = "seconds";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(452, 64);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(70, 20);
			this.btnBrowse.TabIndex = 3;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// txtMaxTimeSeconds
			// 
			this.txtMaxTimeSeconds.Location = new System.Drawing.Point(338, 512);
			this.txtMaxTimeSeconds.Name = "txtMaxTimeSeconds";
			this.txtMaxTimeSeconds.TabIndex = 22;
			this.txtMaxTimeSeconds.Text = "7200";
			this.txtMaxTimeSeconds.LostFocus += new System.EventHandler(this.txtMaxTimeSeconds_LostFocus);
			// 
			// txtRefMessageId
			// 
			this.txtRefMessageId.Location = new System.Drawing.Point(162, 162);
			this.txtRefMessageId.Name = "txtRefMessageId";
			this.txtRefMessageId.Size = new System.Drawing.Size(360, 20);
			this.txtRefMessageId.TabIndex = 7;
			this.txtRefMessageId.Text = "";
			// 
			// lblRefMessageId
			// 
			this.lblRefMessageId.Location = new System.Drawing.Point(10, 162);
			this.lblRefMessageId.Name = "lblRefMessageId";
			this.lblRefMessageId.Size = new System.Drawing.Size(144, 20);
			this.lblRefMessageId.TabIndex = 77;
			this.lblRefMessageId.Text = "Reference Id";
			this.lblRefMessageId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmRequestMsgEntry
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(530, 649);
			this.Controls.Add(this.txtRefMessageId);
			this.Controls.Add(this.lblRefMessageId);
			this.Controls.Add(this.txtMaxTimeSeconds);
			this.Controls.Add(this.txtMinute);
			this.Controls.Add(this.txtHour);
			this.Controls.Add(this.txtScheduleDurDay);
			this.Controls.Add(this.txtMaxTimeHour);
			this.Controls.Add(this.txtReqOwnerLocationId);
			this.Controls.Add(this.txtReqOwnerLocationName);
			this.Controls.Add(this.txtReqOwnerName);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.txtVersion);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.lblScheduleDuration);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.dtPickerStart);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblPref);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.gbCompletion);
			this.Controls.Add(this.gbObjFunc);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.chkUseCurrent);
			this.Controls.Add(this.chkFixOrder);
			this.Controls.Add(this.chkTraceCust);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.lblReqOwnerLocationId);
			this.Controls.Add(this.lblReqOwnerLocationName);
			this.Controls.Add(this.lblReqOwnerName);
			this.Controls.Add(this.lblDataFile);
			this.Controls.Add(this.lblVersion);
			this.Name = "FrmRequestMsgEntry";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Plan Request Message";
			this.gbObjFunc.ResumeLayout(false);
			this.gbCompletion.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only the part after the last backslash is kept, so "a\b\plan.xml" becomes "plan.xml".
		/// Cancelling the dialog leaves the box unchanged.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			string setupPath = Common.GetAppSetupRootDirectory();
			openFileDialog1.InitialDirectory = setupPath + "Repository//Input Files";
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				txtFileName.Text = openFileDialog1.FileName.Substring(openFileDialog1.FileName.LastIndexOf("\\") + 1);
			}
			openFileDialog1.Dispose();
		}
		/// <summary>
		/// Hours are parsed as a floating-point number in the current culture and multiplied by
		/// 3600, so 1.5 gives 5400. On bad input a message is shown and focus returns to the hours
		/// box.
		/// </summary>
		private void CalculateMaxRunTimeSeconds()
		{
			try
			{
				txtMaxTimeSeconds.Text = 
					Convert.ToString(System.Double.Parse(
					txtMaxTimeHour.Text.Trim(),NumberStyles.Float) * 3600);
			}
			catch
			{
				MessageBox.Show("Enter a numeric value in Max Run Time field.");
				txtMaxTimeHour.Focus();
			}
		}

		/// <summary>
		/// Seconds must parse as an int and are divided by 3600.0, then written with two decimals,
		/// so 5400 gives "1.50". On bad input a message is shown and focus returns to the seconds
		/// box.
		/// </summary>
		private void CalculateMaxRunTimeHours ()
		{
			try
			{
				int seconds = int.Parse(txtMaxTimeSeconds.Text);
				txtMaxTimeHour.Text = ((float)(seconds/3600.0)).ToString("N2");
			}
			catch
			{
				MessageBox.Show("Enter a positive integer value in Max Run Time Seconds field.");
				txtMaxTimeSeconds.Focus();
			}
		}
	}
}
