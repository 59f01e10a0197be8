/*
 * Shows one log entry in a modal dialog. ShowMe fills the controls from a Common.LogItem and then
 * blocks in ShowDialog. The up and down buttons ask the owning MDIWorkspace for the next or
 * previous entry and refill the same controls in place, so the user can step through the log
 * without closing the dialog. The severity text picks the icon from imageList, whose first two
 * images belong to the arrow buttons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NeoTestAdminConsole
{
	/// <summary>
	/// Summary description for FrmServiceLogViewer.
	/// </summary>
	public class FrmServiceLogViewer : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.Label lblMessageLbl;
		private System.Windows.Forms.Label lblSeverityLbl;
		private System.Windows.Forms.Label lblApplicationLbl;
		private System.Windows.Forms.Label lblTimestampLbl;
		private System.Windows.Forms.Label lblTimestamp;
		private System.Windows.Forms.Label lblApplication;
		private System.Windows.Forms.Label lblSeverity;
		private System.Windows.Forms.TextBox txtMessage;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDown;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.Label lblCategoryLbl;
	
		#endregion

		#region Constructors

		public FrmServiceLogViewer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		#region Public Methods

		/// <summary>
		/// FillLabels has to run first because ShowDialog does not return until the dialog is
		/// closed.
		/// </summary>
		public void ShowMe(Common.LogItem logItem)
		{
			this.FillLabels(logItem);
			this.ShowDialog();
		}

		#endregion
		
		#region Private Methods

		private void FillLabels(Common.LogItem logItem)
		{
			this.lblSeverity.Text = logItem.Severity;
			this.lblTimestamp.Text = logItem.LogDateTime;
			this.lblApplication.Text = logItem.AppDomain;
			this.lblCategory.Text = logItem.Category;
			this.txtMessage.Text = logItem.Message;

			// Severity is compared as an exact, case-sensitive string. Images 2 to 4 match the
			// three known levels, and any other text, such as "information", falls through to
			// image 5. Images 0 and 1 are taken by btnUp and btnDown.
			if(logItem.Severity.Equals("Information"))
				this.pictureBox1.Image = this.imageList.Images[2];
			else if(logItem.Severity.Equals("Warning"))
				this.pictureBox1.Image = this.imageList.Images[3];
			else if(logItem.Severity.Equals("Error"))
				this.pictureBox1.Image = this.imageList.Images[4];
			else
				this.pictureBox1.Image = this.imageList.Images[5];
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmServiceLogViewer));
			this.lblMessageLbl = new System.Windows.Forms.Label();
			this.lblSeverityLbl = new System.Windows.Forms.Label();
			this.lblApplicationLbl = new System.Windows.Forms.Label();
			this.lblTimestampLbl = new System.Windows.Forms.Label();
			this.lblTimestamp = new System.Windows.Forms.Label();
			this.lblApplication = new System.Windows.Forms.Label();
			this.lblSeverity = new System.Windows.Forms.Label();
			this.txtMessage = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.btnDown = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblCategory = new System.Windows.Forms.Label();
			this.lblCategoryLbl = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblMessageLbl
			// 
			this.lblMessageLbl.Location = new System.Drawing.Point(8, 112);
			this.lblMessageLbl.Name = "lblMessageLbl";
			this.lblMessageLbl.Size = new System.Drawing.Size(72, 20);
			this.lblMessageLbl.TabIndex = 72;
			this.lblMessageLbl.Text = "Message";
			// 
			// lblSeverityLbl
			// 
			this.lblSeverityLbl.Location = new System.Drawing.Point(8, 64);
			this.lblSeverityLbl.Name = "lblSeverityLbl";
			this.lblSeverityLbl.Size = new System.Drawing.Size(72, 20);
			this.lblSeverityLbl.TabIndex = 73;
			this.lblSeverityLbl.Text = "Severity";
			// 
			// lblApplicationLbl
			// 
			this.lblApplicationLbl.Location = new System.Drawing.Point(8, 40);
			this.lblApplicationLbl.Name = "lblApplicationLbl";
			this.lblApplicationLbl.Size = new System.Drawing.Size(72, 20);
			this.lblApplicationLbl.TabIndex = 74;
			this.lblApplicationLbl.Text = "Application";
			// 
			// lblTimestampLbl
			// 
			this.lblTimestampLbl.Location = new System.Drawing.Point(8, 16);
			this.lblTimestampLbl.Name = "lblTimestampLbl";
			this.lblTimestampLbl.Size = new System.Drawing.Size(72, 20);
			this.lblTimestampLbl.TabIndex = 75;
			this.lblTimestampLbl.Text = "Timestamp";
			// 
			// lblTimestamp
			// 
			this.lblTimestamp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTimestamp.Location = new System.Drawing.Point(80, 16);
			this.lblTimestamp.Name = "lblTimestamp";
			this.lblTimestamp.Size = new System.Drawing.Size(328, 23);
			this.lblTimestamp.TabIndex = 76;
			// 
			// lblApplication
			// 
			this.lblApplication.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblApplication.Location = new System.Drawing.Point(80, 40);
			this.lblApplication.Name = "lblApplication";
			this.lblApplication.Size = new System.Drawing.Size(328, 23);
			this.lblApplication.TabIndex = 77;
			// 
			// lblSeverity
			// 
			this.lblSeverity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSeverity.Location = new System.Drawing.Point(104, 64);
			this.lblSeverity.Name = "lblSeverity";
			this.lblSeverity.Size = new System.Drawing.Size(304, 23);
			this.lblSeverity.TabIndex = 78;
			// 
			// txtMessage
			// 
			this.txtMessage.Location = new System.Drawing.Point(80, 112);
			this.txtMessage.Multiline = true;
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.ReadOnly = true;
			this.txtMessage.Size = new System.Drawing.Size(328, 96);
			this.txtMessage.TabIndex = 79;
			this.txtMessage.Text = "";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(392, 240);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(48, 23);
			this.btnClose.TabIndex = 80;
			this.btnClose.Text = "OK";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnUp
			// 
			this.btnUp.ImageIndex = 0;
			this.btnUp.ImageList = this.imageList;
			this.btnUp.Location = new System.Drawing.Point(416, 16);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(27, 27);
			this.btnUp.TabIndex = 81;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// imageList
			// 
			this.imageList.ImageSize = new System.Drawing.Size(24, 24);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnDown
			// 
			this.btnDown.ImageIndex = 1;
			this.btnDown.ImageList = this.imageList;
			this.btnDown.Location = new System.Drawing.Point(416, 45);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(27, 27);
			this.btnDown.TabIndex = 82;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(80, 64);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(23, 23);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 83;
			this.pictureBox1.TabStop = false;
			// 
			// lblCategory
			// 
			this.lblCategory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCategory.Location = new System.Drawing.Point(80, 88);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new System.Drawing.Size(328, 23);
			this.lblCategory.TabIndex = 85;
			// 
			// lblCategoryLbl
			// 
			this.lblCategoryLbl.Location = new System.Drawing.Point(8, 88);
			this.lblCategoryLbl.Name = "lblCategoryLbl";
			this.lblCategoryLbl.Size = new System.Drawing.Size(72, 20);
			this.lblCategoryLbl.TabIndex = 84;
			this.lblCategoryLbl.Text = "Category";
			// 
			// FrmServiceLogViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 273);
			this.Controls.Add(this.lblCategory);
			this.Controls.Add(this.lblCategoryLbl);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.txtMessage);
			this.Controls.Add(this.lblSeverity);
			this.Controls.Add(this.lblApplication);
			this.Controls.Add(this.lblTimestamp);
			this.Controls.Add(this.lblTimestampLbl);
			this.Controls.Add(this.lblApplicationLbl);
			this.Controls.Add(this.lblSeverityLbl);
			this.Controls.Add(this.lblMessageLbl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmServiceLogViewer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Service Log Viewer";
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
			this.Dispose();
		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{
			// Navigation works only when Owner is an MDIWorkspace. With any other owner, or none,
			// the click does nothing.
			MDIWorkspace mdiWorkspace = this.Owner as MDIWorkspace;

			if(mdiWorkspace != null)
			{
				// A null result means there is no further entry. The controls keep showing the
				// last entry and only the message box appears.
				Common.LogItem currentLogItem = mdiWorkspace.SelectNextLogMessage();

				if(currentLogItem != null)
				{
					this.FillLabels(currentLogItem);
					currentLogItem = null;
				}
				else
					MessageBox.Show("You have reached the end of the log.");
			}
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			MDIWorkspace mdiWorkspace = this.Owner as MDIWorkspace;

			if(mdiWorkspace != null)
			{
				// This mirrors btnUp_Click but walks in the opposite direction through
				// SelectPreviousLogMessage.
				Common.LogItem currentLogItem = mdiWorkspace.SelectPreviousLogMessage();

				if(currentLogItem != null)
				{
					this.FillLabels(currentLogItem);
					currentLogItem = null;
				}
				else
					MessageBox.Show("You have reached the beginning of the log.");
			}
		}

		#endregion
	}
}
