/*
 * A Windows Forms dialog that creates queues on the local machine through System.Messaging. The
 * constructor fills five text boxes with default queue names. Each Create button passes its
 * trimmed text to CreateQueue. CreateQueue builds a path with FormQueuePathName, whose form
 * depends on the Private Queues check box at the moment of the click. It then either reports that
 * the queue already exists or creates it, and writes the outcome to lblMessage. Two more handlers
 * round-trip a NeoAbortInfoMessage through XmlSerializer to files in the working directory.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Messaging;
using System.Xml.Serialization;
using System.IO;
using System.Text;

namespace NeoTestAdminConsole
{
	/// <summary>
	/// Summary description for FrmCreateQueue.
	/// </summary>
	public class FrmCreateQueue : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbQueueCreation;
		private System.Windows.Forms.Label lblPlanRequestQueue;
		private System.Windows.Forms.TextBox txtRequestQueuePath;
		private System.Windows.Forms.Button btnCreateRequestQueue;
		private System.Windows.Forms.Button btnCreateAbortQueue;
		private System.Windows.Forms.TextBox txtAbortQueuePath;
		private System.Windows.Forms.Label lblAbortQueuePath;
		private System.Windows.Forms.Button btnCreateInfoQueue;
		private System.Windows.Forms.TextBox txtInfoQueuPath;
		private System.Windows.Forms.Label lblInfoQueuePath;
		private System.Windows.Forms.Button btnCreateResponseQueue;
		private System.Windows.Forms.TextBox txtResponseQueuePath;
		private System.Windows.Forms.Label lblResponseQueuePath;
		/// <summary>
		/// Shows the result of the most recent creation in red. Exceptions go to a message box
		/// instead, so after an error this label still holds the previous result.
		/// </summary>
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.ErrorProvider epQueuePath;
		/// <summary>
		/// Read on every creation rather than cached, so toggling it only changes the queues
		/// created after the toggle.
		/// </summary>
		private System.Windows.Forms.CheckBox cbPrivate;
		private System.Windows.Forms.Button btnCreateProcessQueue;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtProcessQueuePath;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// These are only defaults. Creation uses whatever the matching text box holds when its
		/// button is clicked.
		/// </summary>
		string abortQueueName		= "NeoAbortQueue";
		string infoQueueName		= "NeoInfoQueue";
		string planRequestQueueName	= "NeoRequestQueue";
		string responseQueueName	= "NeoResponseQueue";
        string processQueueName     = "NeoProcessQueue";

		public FrmCreateQueue()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This must come after InitializeComponent, which creates these boxes and sets their
			// Text to an empty string; any value set before it would be overwritten.
			txtAbortQueuePath.Text		= abortQueueName;
			txtInfoQueuPath.Text		= infoQueueName;
			txtRequestQueuePath.Text	= planRequestQueueName;
			txtResponseQueuePath.Text	= responseQueueName;
            txtProcessQueuePath.Text    = processQueueName; 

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
			this.gbQueueCreation = new System.Windows.Forms.GroupBox();
			this.btnCreateProcessQueue = new System.Windows.Forms.Button();
			this.txtProcessQueuePath = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnCreateResponseQueue = new System.Windows.Forms.Button();
			this.txtResponseQueuePath = new System.Windows.Forms.TextBox();
			this.lblResponseQueuePath = new System.Windows.Forms.Label();
			this.btnCreateInfoQueue = new System.Windows.Forms.Button();
			this.txtInfoQueuPath = new System.Windows.Forms.TextBox();
			this.lblInfoQueuePath = new System.Windows.Forms.Label();
			this.btnCreateAbortQueue = new System.Windows.Forms.Button();
			this.txtAbortQueuePath = new System.Windows.Forms.TextBox();
			this.lblAbortQueuePath = new System.Windows.Forms.Label();
			this.btnCreateRequestQueue = new System.Windows.Forms.Button();
			this.txtRequestQueuePath = new System.Windows.Forms.TextBox();
			this.lblPlanRequestQueue = new System.Windows.Forms.Label();
			this.cbPrivate = new System.Windows.Forms.CheckBox();
			this.lblMessage = new System.Windows.Forms.Label();
			this.epQueuePath = new System.Windows.Forms.ErrorProvider();
			this.gbQueueCreation.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbQueueCreation
			// 
			this.gbQueueCreation.Controls.Add(this.btnCreateProcessQueue);
			this.gbQueueCreation.Controls.Add(this.txtProcessQueuePath);
			this.gbQueueCreation.Controls.Add(this.label1);
			this.gbQueueCreation.Controls.Add(this.btnCreateResponseQueue);
			this.gbQueueCreation.Controls.Add(this.txtResponseQueuePath);
			this.gbQueueCreation.Controls.Add(this.lblResponseQueuePath);
			this.gbQueueCreation.Controls.Add(this.btnCreateInfoQueue);
			this.gbQueueCreation.Controls.Add(this.txtInfoQueuPath);
			this.gbQueueCreation.Controls.Add(this.lblInfoQueuePath);
			this.gbQueueCreation.Controls.Add(this.btnCreateAbortQueue);
			this.gbQueueCreation.Controls.Add(this.txtAbortQueuePath);
			this.gbQueueCreation.Controls.Add(this.lblAbortQueuePath);
			this.gbQueueCreation.Controls.Add(this.btnCreateRequestQueue);
			this.gbQueueCreation.Controls.Add(this.txtRequestQueuePath);
			this.gbQueueCreation.Controls.Add(this.lblPlanRequestQueue);
			this.gbQueueCreation.Controls.Add(this.cbPrivate);
			this.gbQueueCreation.Location = new System.Drawing.Point(8, 24);
			this.gbQueueCreation.Name = "gbQueueCreation";
			this.gbQueueCreation.Size = new System.Drawing.Size(528, 200);
			this.gbQueueCreation.TabIndex = 2;
			this.gbQueueCreation.TabStop = false;
			this.gbQueueCreation.Text = "Create Queues";
			// 
			// btnCreateProcessQueue
			// 
			this.btnCreateProcessQueue.Location = new System.Drawing.Point(352, 168);
			this.btnCreateProcessQueue.Name = "btnCreateProcessQueue";
			this.btnCreateProcessQueue.Size = new System.Drawing.Size(152, 23);
			this.btnCreateProcessQueue.TabIndex = 15;
			this.btnCreateProcessQueue.Text = "Create Process Queue";
			this.btnCreateProcessQueue.Click += new System.EventHandler(this.btnCreateProcessQueue_Click);
			// 
			// txtProcessQueuePath
			// 
			this.txtProcessQueuePath.Location = new System.Drawing.Point(136, 168);
			this.txtProcessQueuePath.Name = "txtProcessQueuePath";
			this.txtProcessQueuePath.Size = new System.Drawing.Size(200, 20);
			this.txtProcessQueuePath.TabIndex = 14;
			this.txtProcessQueuePath.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 168);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 23);
			this.label1.TabIndex = 13;
			this.label1.Text = "Process Queue Path";
			// 
			// btnCreateResponseQueue
			// 
			this.btnCreateResponseQueue.Location = new System.Drawing.Point(352, 136);
			this.btnCreateResponseQueue.Name = "btnCreateResponseQueue";
			this.btnCreateResponseQueue.Size = new System.Drawing.Size(152, 23);
			this.btnCreateResponseQueue.TabIndex = 11;
			this.btnCreateResponseQueue.Text = "Create Response Queue";
			this.btnCreateResponseQueue.Click += new System.EventHandler(this.btnCreateResponseQueue_Click);
			// 
			// txtResponseQueuePath
			// 
			this.txtResponseQueuePath.Location = new System.Drawing.Point(136, 136);
			this.txtResponseQueuePath.Name = "txtResponseQueuePath";
			this.txtResponseQueuePath.Size = new System.Drawing.Size(200, 20);
			this.txtResponseQueuePath.TabIndex = 10;
			this.txtResponseQueuePath.Text = "";
			// 
			// lblResponseQueuePath
			// 
			this.lblResponseQueuePath.Location = new System.Drawing.Point(8, 136);
			this.lblResponseQueuePath.Name = "lblResponseQueuePath";
			this.lblResponseQueuePath.Size = new System.Drawing.Size(128, 23);
			this.lblResponseQueuePath.TabIndex = 9;
			this.lblResponseQueuePath.Text = "Response Queue Path";
			// 
			// btnCreateInfoQueue
			// 
			this.btnCreateInfoQueue.Location = new System.Drawing.Point(352, 104);
			this.btnCreateInfoQueue.Name = "btnCreateInfoQueue";
			this.btnCreateInfoQueue.Size = new System.Drawing.Size(152, 23);
			this.btnCreateInfoQueue.TabIndex = 8;
			this.btnCreateInfoQueue.Text = "Create Info. Queue";
			this.btnCreateInfoQueue.Click += new System.EventHandler(this.btnCreateInfoQueue_Click);
			// 
			// txtInfoQueuPath
			// 
			this.txtInfoQueuPath.Location = new System.Drawing.Point(136, 104);
			this.txtInfoQueuPath.Name = "txtInfoQueuPath";
			this.txtInfoQueuPath.Size = new System.Drawing.Size(200, 20);
			this.txtInfoQueuPath.TabIndex = 7;
			this.txtInfoQueuPath.Text = "";
			// 
			// lblInfoQueuePath
			// 
			this.lblInfoQueuePath.Location = new System.Drawing.Point(8, 104);
			this.lblInfoQueuePath.Name = "lblInfoQueuePath";
			this.lblInfoQueuePath.Size = new System.Drawing.Size(128, 23);
			this.lblInfoQueuePath.TabIndex = 6;
			this.lblInfoQueuePath.Text = "Info. Queue Path";
			// 
			// btnCreateAbortQueue
			// 
			this.btnCreateAbortQueue.Location = new System.Drawing.Point(352, 72);
			this.btnCreateAbortQueue.Name = "btnCreateAbortQueue";
			this.btnCreateAbortQueue.Size = new System.Drawing.Size(152, 23);
			this.btnCreateAbortQueue.TabIndex = 5;
			this.btnCreateAbortQueue.Text = "Create Abort Queue";
			this.btnCreateAbortQueue.Click += new System.EventHandler(this.btnCreateAbortQueue_Click);
			// 
			// txtAbortQueuePath
			// 
			this.txtAbortQueuePath.Location = new System.Drawing.Point(136, 72);
			this.txtAbortQueuePath.Name = "txtAbortQueuePath";
			this.txtAbortQueuePath.Size = new System.Drawing.Size(200, 20);
			this.txtAbortQueuePath.TabIndex = 4;
			this.txtAbortQueuePath.Text = "";
			// 
			// lblAbortQueuePath
			// 
			this.lblAbortQueuePath.Location = new System.Drawing.Point(8, 72);
			this.lblAbortQueuePath.Name = "lblAbortQueuePath";
			this.lblAbortQueuePath.Size = new System.Drawing.Size(128, 23);
			this.lblAbortQueuePath.TabIndex = 3;
			this.lblAbortQueuePath.Text = "Abort Queue Path";
			// 
			// btnCreateRequestQueue
			// 
			this.btnCreateRequestQueue.Location = new System.Drawing.Point(352, 40);
			this.btnCreateRequestQueue.Name = "btnCreateRequestQueue";
			this.btnCreateRequestQueue.Size = new System.Drawing.Size(152, 23);
			this.btnCreateRequestQueue.TabIndex = 2;
			this.btnCreateRequestQueue.Text = "Create Req. Queue";
			this.btnCreateRequestQueue.Click += new System.EventHandler(this.btnCreateRequestQueue_Click);
			// 
			// txtRequestQueuePath
			// 
			this.txtRequestQueuePath.Location = new System.Drawing.Point(136, 40);
			this.txtRequestQueuePath.Name = "txtRequestQueuePath";
			this.txtRequestQueuePath.Size = new System.Drawing.Size(200, 20);
			this.txtRequestQueuePath.TabIndex = 1;
			this.txtRequestQueuePath.Text = "";
			// 
			// lblPlanRequestQueue
			// 
			this.lblPlanRequestQueue.Location = new System.Drawing.Point(8, 40);
			this.lblPlanRequestQueue.Name = "lblPlanRequestQueue";
			this.lblPlanRequestQueue.Size = new System.Drawing.Size(128, 23);
			this.lblPlanRequestQueue.TabIndex = 0;
			this.lblPlanRequestQueue.Text = "Request Queue Path";
			// 
			// cbPrivate
			// 
			this.cbPrivate.Location = new System.Drawing.Point(8, 16);
			this.cbPrivate.Name = "cbPrivate";
			this.cbPrivate.Size = new System.Drawing.Size(136, 24);
			this.cbPrivate.TabIndex = 12;
			this.cbPrivate.Text = "Private Queues";
			// 
			// lblMessage
			// 
			this.lblMessage.ForeColor = System.Drawing.Color.Red;
			this.lblMessage.Location = new System.Drawing.Point(8, 240);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(528, 23);
			this.lblMessage.TabIndex = 3;
			// 
			// epQueuePath
			// 
			this.epQueuePath.ContainerControl = this;
			// 
			// FrmCreateQueue
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(560, 320);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.gbQueueCreation);
			this.Name = "FrmCreateQueue";
			this.Text = "Neo Message Queue Test Application";
			this.gbQueueCreation.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds a message with fixed sample values and writes it to a file in the current working
		/// directory.
		/// </summary>
		private void btnSerialize_Click(object sender, System.EventArgs e)
		{
			MideVio.Neo.QueueMessage.NeoAbortInfoMessage infoAbortRequest = new MideVio.Neo.QueueMessage.NeoAbortInfoMessage();

			infoAbortRequest.RefMessage						= new MideVio.Neo.QueueMessage.RefMessageType();
			infoAbortRequest.RefMessage.ID					= "AbortEdilecekMsgID";

			infoAbortRequest.RequestOwner					= new MideVio.Neo.QueueMessage.RequestOwnerType();
			infoAbortRequest.RequestOwner.locationName		= "requestLocationName";
			infoAbortRequest.RequestOwner.locationNo		= "requestLocationId";
			infoAbortRequest.RequestOwner.name				= "Sample Owner";

			infoAbortRequest.Version						= "10";
				
			string filename		= "NeoAbortInfoMessageSerialized.xml";

			XmlSerializer xs	= new XmlSerializer(typeof(MideVio.Neo.QueueMessage.NeoAbortInfoMessage));
			// Passing false for append overwrites any existing file of that name instead of adding
			// to it.
			TextWriter writer	= new StreamWriter(filename, false, Encoding.GetEncoding("windows-1254") );

			xs.Serialize(writer, infoAbortRequest);
			writer.Close();

			MessageBox.Show(string.Format("Message serialized to {0}", filename) );
		}
		
		/// <summary>
		/// Reads an XML file, rebuilds the NeoAbortInfoMessage from it, and serializes that object
		/// to a second file, so the output shows exactly which fields the serializer kept.
		/// </summary>
		private void btnDeserialize_Click(object sender, System.EventArgs e)
		{
			TextReader		reader	= null;
			try
			{
				// A relative path, resolved against the current directory and not the executable's
				// folder.
				string filename		= @"..\..\AbortInfoRequestMessage.xml";

				XmlSerializer	xs		= new XmlSerializer(typeof(MideVio.Neo.QueueMessage.NeoAbortInfoMessage));
				reader	= new StreamReader(filename);

				MideVio.Neo.QueueMessage.NeoAbortInfoMessage deserializedMessage = (MideVio.Neo.QueueMessage.NeoAbortInfoMessage) xs.Deserialize(reader);
				reader.Close();

				string filename2	= "NeoAbortInfoMessageSerialized2.xml";
				TextWriter writer	= new StreamWriter(filename2, false, Encoding.GetEncoding("windows-1254") );

				xs.Serialize(writer, deserializedMessage);

				writer.Close();

				MessageBox.Show(string.Format("Message deserialized from {0} and serialized again to {1}", filename, filename2) );
			}
			catch(Exception ex)
			{
				// Any failure, such as a missing file or XML that does not match the type, is
				// shown with its full stack trace.
				MessageBox.Show( ex.ToString() );
			}
			finally
			{
				// Closes the file even when Deserialize throws.
				if(reader != null)
					reader.Close();
			}
		}

		/// <summary>
		/// A leading "." means the local computer. For example, "NeoInfoQueue" becomes
		/// ".\Private$\NeoInfoQueue" when the box is checked and ".\NeoInfoQueue" when it is not.
		/// </summary>
		private string FormQueuePathName(string mqName)
		{
			string mqPathName;
			if(cbPrivate.Checked)
				mqPathName = @".\Private$\"+ mqName;
			else
				mqPathName = @".\"+ mqName;

			return mqPathName;
		}

		/// <summary>
		/// Shared by all five Create buttons, so each queue follows the same naming rule and
		/// reporting path.
		/// </summary>
		private void CreateQueue(string mqName)
		{
			string mqPathName = FormQueuePathName(mqName);

			try
			{
				// Checking first turns an existing queue into a message on the label rather than a
				// call to Create for a queue that is already there.
				if(MessageQueue.Exists(mqPathName)) 
					lblMessage.Text = string.Format("The message queue named '{0}' already exists.", mqPathName);
				else
				{
					MessageQueue.Create(mqPathName); 
					lblMessage.Text = string.Format("The message queue named '{0}' is successfully created.", mqPathName);
				}
			}
			catch (Exception ex)
			{
				// Catches exceptions from both Exists and Create, including any caused by an empty
				// or malformed name, so the form keeps running.
				MessageBox.Show( string.Format("Error Creating Message Queueu: {0}", ex.ToString()) );
			}
		}

		/// <summary>
		/// Trim strips spaces typed around the name, so " NeoRequestQueue " and "NeoRequestQueue"
		/// target the same queue.
		/// </summary>
		private void btnCreateRequestQueue_Click(object sender, System.EventArgs e)
		{
			CreateQueue(txtRequestQueuePath.Text.Trim());
		}

		private void btnCreateAbortQueue_Click(object sender, System.EventArgs e)
		{
			CreateQueue(txtAbortQueuePath.Text.Trim());
		}

		private void btnCreateInfoQueue_Click(object sender, System.EventArgs e)
		{
			CreateQueue(txtInfoQueuPath.Text.Trim());
		}

		private void btnCreateResponseQueue_Click(object sender, System.EventArgs e)
		{
			CreateQueue(txtResponseQueuePath.Text.Trim());
		}

		private void btnCreateProcessQueue_Click(object sender, System.EventArgs e)
		{
			CreateQueue(txtProcessQueuePath.Text.Trim());
		}
	}
}
