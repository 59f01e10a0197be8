/*
 * A fixed-size dialog that collects a data file name and a folder of input XML files. The Prepare
 * Data File button starts disabled. Choosing a folder through Browse enables it. Typing a location
 * and leaving the box also enables it. An empty location disables it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using MideVio.Neo.SharedLibrary.Enumerations;
using System.Messaging;
using System.Data.SqlClient;


namespace NeoTestAdminConsole
{
	/// <summary>
	/// Summary description for FrmDataFileCreator.
	/// </summary>
	public partial class FrmDataFileCreator : System.Windows.Forms.Form
	{
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtFileLocation;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnPrepareFile;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtFileName;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmDataFileCreator()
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
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.label1 = new System.Windows.Forms.Label();
			this.txtFileLocation = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnPrepareFile = new System.Windows.Forms.Button();
			this.lblMessage = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(137, 21);
			this.label1.TabIndex = 0;
			this.label1.Text = "Location of Input Xml Files";
			// 
			// txtFileLocation
			// 
			this.txtFileLocation.Location = new System.Drawing.Point(152, 32);
			this.txtFileLocation.Name = "txtFileLocation";
			this.txtFileLocation.Size = new System.Drawing.Size(528, 20);
			this.txtFileLocation.TabIndex = 1;
			this.txtFileLocation.Text = "";
			this.txtFileLocation.Leave += new System.EventHandler(this.txtFileLocation_Leave);
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(8, 64);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// btnPrepareFile
			// 
			this.btnPrepareFile.Enabled = false;
			this.btnPrepareFile.Location = new System.Drawing.Point(104, 64);
			this.btnPrepareFile.Name = "btnPrepareFile";
			this.btnPrepareFile.Size = new System.Drawing.Size(112, 23);
			this.btnPrepareFile.TabIndex = 3;
			this.btnPrepareFile.Text = "Prepare Data File";
			this.btnPrepareFile.Click += new System.EventHandler(this.btnPrepareFile_Click);
			// 
			// lblMessage
			// 
			this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMessage.Location = new System.Drawing.Point(8, 104);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(672, 40);
			this.lblMessage.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(137, 21);
			this.label2.TabIndex = 5;
			this.label2.Text = "Data File Name";
			// 
			// txtFileName
			// 
			this.txtFileName.Location = new System.Drawing.Point(152, 8);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(168, 20);
			this.txtFileName.TabIndex = 6;
			this.txtFileName.Text = "DataFile.txt";
			// 
			// FrmDataFileCreator
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(704, 157);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.txtFileLocation);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnPrepareFile);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FrmDataFileCreator";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create Input Model Data File";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Cancelling the folder dialog clears any location already entered and disables the
		/// button, rather than keeping the earlier path.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			DialogResult result	= folderBrowserDialog.ShowDialog();

			if(result == DialogResult.OK)
			{
				txtFileLocation.Text	= folderBrowserDialog.SelectedPath;
				btnPrepareFile.Enabled	= true;
			}
			else
			{
				txtFileLocation.Text 	= "";
				btnPrepareFile.Enabled	= false;
			}
		}

		/// <summary>
		/// Leave fires when focus moves off the box, so a typed path enables the button just as
		/// Browse does. Whitespace-only text counts as empty, and the path is not checked for
		/// existence.
		/// </summary>
		private void txtFileLocation_Leave(object sender, System.EventArgs e)
		{
			if(!txtFileLocation.Text.Trim().Equals(string.Empty) )
				btnPrepareFile.Enabled= true;
			else
				btnPrepareFile.Enabled= false;
		}
	}
}
