using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace NeoTestAdminConsole
{
	/// <summary>
	/// Shows one Schedule element of a planned schedule, opened by a double-click on its bar in the
	/// schedule chart: the element's attributes, then one row per element below it (such as
	/// OpMaterial or ResDetail) with its attributes.
	/// </summary>
	public class FrmPlanOutputScheduleItemViewer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListView lvwAttributes;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListView lvwDetails;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button btnClose;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmPlanOutputScheduleItemViewer()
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

		/// <summary>
		/// Lists the schedule and shows the form modally over sender, the chart that was
		/// double-clicked. The form is disposed when it is closed.
		/// </summary>
		public void ShowMe(object sender, XmlNode schedule)
		{
			foreach(XmlAttribute attribute in schedule.Attributes)
				lvwAttributes.Items.Add(new ListViewItem(new string[]{attribute.Name, AttributeText(attribute)}));
			// Child rows may sit in group elements (OpMaterials/OpMaterial), so every element below
			// the schedule that has attributes is a row.
			foreach(XmlNode child in schedule.SelectNodes(".//*[@*]"))
			{
				string values=string.Empty;
				foreach(XmlAttribute attribute in child.Attributes)
					values+=attribute.Name+"="+AttributeText(attribute)+"  ";
				lvwDetails.Items.Add(new ListViewItem(new string[]{child.Name, values.Trim()}));
			}
			this.ShowDialog(sender as IWin32Window);
			this.Dispose();
		}

		/// <summary>
		/// Times (attributes named ...Time) are shown as the schedule chart shows them, dd-MM-yyyy
		/// HH:mm:ss, read from the same fixed positions of the NEO date text (yyyy-MM-ddTHH:mm:ss).
		/// Other values are shown as they are.
		/// </summary>
		private string AttributeText(XmlAttribute attribute)
		{
			if(!attribute.Name.EndsWith("Time"))
				return attribute.Value;
			string neoDate=attribute.Value;
			return new DateTime(Convert.ToInt32(neoDate.Substring(0,4)),Convert.ToInt32(neoDate.Substring(5,2)),Convert.ToInt32(neoDate.Substring(8,2)),Convert.ToInt32(neoDate.Substring(11,2)),Convert.ToInt32(neoDate.Substring(14,2)),Convert.ToInt32(neoDate.Substring(17,2))).ToString("dd-MM-yyyy HH:mm:ss");
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lvwAttributes = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.label2 = new System.Windows.Forms.Label();
			this.lvwDetails = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Schedule";
			// 
			// lvwAttributes
			// 
			this.lvwAttributes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeader1,
																							this.columnHeader2});
			this.lvwAttributes.FullRowSelect = true;
			this.lvwAttributes.GridLines = true;
			this.lvwAttributes.Location = new System.Drawing.Point(8, 24);
			this.lvwAttributes.Name = "lvwAttributes";
			this.lvwAttributes.Size = new System.Drawing.Size(416, 200);
			this.lvwAttributes.TabIndex = 1;
			this.lvwAttributes.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Attribute";
			this.columnHeader1.Width = 150;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Value";
			this.columnHeader2.Width = 240;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 232);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Details";
			// 
			// lvwDetails
			// 
			this.lvwDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.columnHeader3,
																						 this.columnHeader4});
			this.lvwDetails.FullRowSelect = true;
			this.lvwDetails.GridLines = true;
			this.lvwDetails.Location = new System.Drawing.Point(8, 248);
			this.lvwDetails.Name = "lvwDetails";
			this.lvwDetails.Size = new System.Drawing.Size(416, 120);
			this.lvwDetails.TabIndex = 3;
			this.lvwDetails.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Element";
			this.columnHeader3.Width = 110;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Attributes";
			this.columnHeader4.Width = 280;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(344, 376);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 23);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			// 
			// FrmPlanOutputScheduleItemViewer
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(432, 408);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lvwDetails);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lvwAttributes);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmPlanOutputScheduleItemViewer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Plan Output Viewer: Schedule Item";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
