/*
 * Shows a request's text log from the configured log folder in a modal window. Both entry points
 * fill the file combo through FillMessageIdCombo and then open the dialog. Selecting an entry
 * raises cmbMessageId_SelectedIndexChanged, which turns the display text back into a file name
 * through SelectedFileName and loads the whole file into the read-only text box. ShowMe checks
 * that the request's file exists and selects it, so its log shows at once.
 * ShowWithLogFileSelection leaves the choice to the user.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MideVio.Neo.SharedLibrary;

namespace NeoTestAdminConsole
{
	/// <summary>
	/// Shows the text log the planning service keeps for one request. The log is the file
	/// "&lt;message id with each '\' as '#'&gt;.log" in the log file path.
	/// </summary>
	public class FrmMessageLogViewer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblSelectMessage;
		private System.Windows.Forms.ComboBox cmbMessageId;
		private System.Windows.Forms.Label lblNameLbl;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblLocationLbl;
		private System.Windows.Forms.Label lblLocationID;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.TextBox txtMessageLog;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Read once when the form is created; this instance keeps using that folder.
		/// </summary>
		private string logFilePath = ProcessorConfigurationView.GetProcessorSettings().LogFilePath;

		public FrmMessageLogViewer()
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
		/// Shows the log of one request with its owner. When the request has no log yet, says so
		/// and does not open.
		/// </summary>
		public void ShowMe(string messageId, string requestOwner, string requestLocId, string requestLocName)
		{
			// For example, the id "A\B" gives the file "A#B.log".
			string fileName = messageId.Replace("\\", "#") + ".log";

			if (!File.Exists(Path.Combine(logFilePath, fileName)))
			{
				MessageBox.Show("Message log for this request has not been generated.");
				return;
			}
			lblName.Text = requestOwner;
			lblLocationID.Text = requestLocId;
			lblLocation.Text = requestLocName;
			// The list holds only this request's log, so the owner shown always matches it.
			FillMessageIdCombo(fileName);
			// Setting the index raises SelectedIndexChanged, which loads the file before the
			// dialog opens.
			cmbMessageId.SelectedIndex = 0;
			ShowDialog();
		}

		/// <summary>
		/// Lists every message log, newest first. Processor logs have no '#' in their names, so
		/// they are left out. The owner labels stay empty, as a file name does not tell the owner.
		/// </summary>
		public void ShowWithLogFileSelection()
		{
			// Nothing is selected here, so the text box stays empty until the user picks a file.
			FillMessageIdCombo("*#*.log");
			ShowDialog();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Lists the files in the log file path that match searchPattern, newest first by
		/// creation time. A missing folder makes GetFiles throw.
		/// </summary>
		private void FillMessageIdCombo(string searchPattern)
		{
			cmbMessageId.Items.Clear();
			FileInfo[] fileArr = new DirectoryInfo(logFilePath).GetFiles(searchPattern);

			DataTable logFileTable = new DataTable();
			logFileTable.Columns.Add("FileName", typeof(System.String));
			logFileTable.Columns.Add("CreationTime", typeof(System.DateTime));
			foreach (FileInfo fi in fileArr)
			{
				logFileTable.Rows.Add(new object[] { fi.Name, fi.CreationTime });
			}
			// Sorting the view, not the table, fixes the order in which the loop below adds the
			// items.
			logFileTable.DefaultView.Sort = "CreationTime DESC";
			// Each item reads "name / dd.MM.yyyy HH:mm:ss"; SelectedFileName depends on this shape
			// to recover the name.
			foreach (DataRowView drv in logFileTable.DefaultView)
				cmbMessageId.Items.Add(drv["FileName"].ToString() + " / " + Convert.ToDateTime(drv["CreationTime"]).ToString("dd.MM.yyyy HH:mm:ss"));
		}

		private string SelectedFileName
		{
			get
			{
				if (cmbMessageId.SelectedItem == null)
					return null;

				// Display text is "name / dd.MM.yyyy HH:mm:ss", so the part before the first '/'
				// is the file name.
				string[] msg = cmbMessageId.SelectedItem.ToString().Split(new char[] { '/' });
				return msg[0].Trim();
			}
		}

		#endregion

		#region Designer Generated Code

		private void InitializeComponent()
		{
			this.lblSelectMessage = new System.Windows.Forms.Label();
			this.cmbMessageId = new System.Windows.Forms.ComboBox();
			this.lblNameLbl = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblLocationLbl = new System.Windows.Forms.Label();
			this.lblLocationID = new System.Windows.Forms.Label();
			this.lblLocation = new System.Windows.Forms.Label();
			this.txtMessageLog = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSelectMessage
			// 
			this.lblSelectMessage.Location = new System.Drawing.Point(8, 12);
			this.lblSelectMessage.Name = "lblSelectMessage";
			this.lblSelectMessage.Size = new System.Drawing.Size(140, 20);
			this.lblSelectMessage.TabIndex = 0;
			this.lblSelectMessage.Text = "Select Message Log File :";
			// 
			// cmbMessageId
			// 
			this.cmbMessageId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMessageId.Location = new System.Drawing.Point(148, 10);
			this.cmbMessageId.Name = "cmbMessageId";
			this.cmbMessageId.Size = new System.Drawing.Size(484, 21);
			this.cmbMessageId.TabIndex = 1;
			this.cmbMessageId.SelectedIndexChanged += new System.EventHandler(this.cmbMessageId_SelectedIndexChanged);
			// 
			// lblNameLbl
			// 
			this.lblNameLbl.Location = new System.Drawing.Point(8, 38);
			this.lblNameLbl.Name = "lblNameLbl";
			this.lblNameLbl.Size = new System.Drawing.Size(140, 20);
			this.lblNameLbl.TabIndex = 2;
			this.lblNameLbl.Text = "Req. Owner Name";
			this.lblNameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblName
			// 
			this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblName.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblName.Location = new System.Drawing.Point(148, 38);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(484, 20);
			this.lblName.TabIndex = 3;
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLocationLbl
			// 
			this.lblLocationLbl.Location = new System.Drawing.Point(8, 62);
			this.lblLocationLbl.Name = "lblLocationLbl";
			this.lblLocationLbl.Size = new System.Drawing.Size(140, 20);
			this.lblLocationLbl.TabIndex = 4;
			this.lblLocationLbl.Text = "Req. Owner Location";
			this.lblLocationLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLocationID
			// 
			this.lblLocationID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLocationID.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblLocationID.Location = new System.Drawing.Point(148, 62);
			this.lblLocationID.Name = "lblLocationID";
			this.lblLocationID.Size = new System.Drawing.Size(100, 20);
			this.lblLocationID.TabIndex = 5;
			this.lblLocationID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLocation
			// 
			this.lblLocation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLocation.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblLocation.Location = new System.Drawing.Point(252, 62);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(380, 20);
			this.lblLocation.TabIndex = 6;
			this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMessageLog
			// 
			this.txtMessageLog.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.txtMessageLog.Location = new System.Drawing.Point(8, 90);
			this.txtMessageLog.Multiline = true;
			this.txtMessageLog.Name = "txtMessageLog";
			this.txtMessageLog.ReadOnly = true;
			this.txtMessageLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtMessageLog.Size = new System.Drawing.Size(624, 350);
			this.txtMessageLog.TabIndex = 7;
			this.txtMessageLog.WordWrap = false;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(547, 448);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 25);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FrmMessageLogViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 481);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.txtMessageLog);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.lblLocationID);
			this.Controls.Add(this.lblLocationLbl);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblNameLbl);
			this.Controls.Add(this.cmbMessageId);
			this.Controls.Add(this.lblSelectMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FrmMessageLogViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Message Log Viewer";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Event Handlers

		private void cmbMessageId_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Null when nothing is selected, such as right after the items are cleared.
			if (SelectedFileName == null)
				return;

			string fileName = Path.Combine(logFilePath, SelectedFileName);

			// The file may be gone since it was listed. The text box is cleared so it does not
			// keep showing the previous log.
			if (!File.Exists(fileName))
			{
				txtMessageLog.Text = string.Empty;
				MessageBox.Show("Message log for this request has not been generated.");
				return;
			}
			// The whole file is read at once, and the reader is closed when the using block ends.
			using (StreamReader sr = new StreamReader(fileName))
			{
				txtMessageLog.Text = sr.ReadToEnd();
			}
		}

		/// <summary>
		/// As with any dialog opened by ShowDialog, Close does not dispose the form, so Dispose
		/// does it here.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
			this.Dispose();
		}

		#endregion
	}
}
