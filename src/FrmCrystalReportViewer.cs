using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;


namespace NeoTestAdminConsole
{
	/// <summary>
	/// Summary description for FrmCrystalReportViewer.
	/// </summary>
	public class FrmCrystalReportViewer : System.Windows.Forms.Form
	{
		private string reportFileName;
		private string [] rptParamNames;
        private object [] rptParamValues;

		private CrystalDecisions.Windows.Forms.CrystalReportViewer rptViewer;

		private DataSet dsReport;

		private string reportPath;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmCrystalReportViewer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Report file names given to ShowMe are resolved relative to this folder.
			reportPath	= Path.Combine( Common.GetAppSetupRootDirectory() , @"Resource\Report");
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

		/// <param name="reportFileName"></param>
		/// <param name="rptParamNames"></param>
		/// <param name="rptParamValues"></param>
		/// <param name="dsReport"></param>
		public void ShowMe(string reportFileName, string [] rptParamNames, object [] rptParamValues, DataSet dsReport)
		{
			this.reportFileName		= reportFileName;
			this.rptParamNames		= rptParamNames;
			this.rptParamValues		= rptParamValues;
			this.dsReport			= dsReport;

			try
			{
				this.ShowCrystalReport(null);
				this.ShowDialog();
				// The report is released once the dialog is closed.
				((ReportDocument)rptViewer.ReportSource).Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error occurred trying to load report "+this.reportFileName+". Error: "+ex.Message);
			}
		}

		/// <summary>
		/// Same as the other overload but also opens the named subreports. Null or an empty array
		/// behaves exactly like the first overload.
		/// </summary>
		public void ShowMe(string reportFileName, string[] subReportNames, string [] rptParamNames, object [] rptParamValues, DataSet dsReport)
		{
			this.reportFileName		= reportFileName;
			this.rptParamNames		= rptParamNames;
			this.rptParamValues		= rptParamValues;
			this.dsReport			= dsReport;

			try
			{
				this.ShowCrystalReport(subReportNames);
				this.ShowDialog();
				// The report is released once the dialog is closed.
				((ReportDocument)rptViewer.ReportSource).Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error occurred trying to load report "+this.reportFileName+". Error: "+ex.Message);
			}
		}

		private void ShowCrystalReport(string[] subReportNames)
		{
			//Open Parent Report
			ReportDocument oRpt	= new ReportDocument();
			oRpt.Load(Path.Combine(reportPath,reportFileName));

			if (subReportNames != null && subReportNames.Length > 0 )
			{
				for (int i = 0; i < subReportNames.Length; i++)
				{
					//load Sub Report
					oRpt.OpenSubreport(subReportNames[i]);
				}
			}

			//Set the data source for the report using the passed in dataset.
			oRpt.SetDataSource(dsReport);

			// Names and values are paired by index, so rptParamValues needs at least as many
			// entries as rptParamNames.
			if (rptParamNames != null && rptParamNames.Length > 0 )
			{
				ParameterFields paramFields	= CreateCrystalParameters(oRpt,rptParamNames,rptParamValues);
				rptViewer.ParameterFieldInfo= paramFields;
			}

			//Bind the report to the viewer
			rptViewer.ReportSource = oRpt;

		}

		/// <summary>
		/// Each name gets one discrete value, applied both to the report definition and to the
		/// field list handed to the viewer. For example, {"PlanId"} with {42} yields a single field
		/// PlanId = 42.
		/// </summary>
		private ParameterFields CreateCrystalParameters(ReportDocument oRpt, string[] paramAd,object[] paramDeger)
		{
			ParameterFields paramFields			= new ParameterFields();
			ParameterField paramField			= null;
			ParameterDiscreteValue discreteVal	= null;
			ParameterValues currentValues;

			for(int i=0, count = paramAd.Length; i < count ;i++)
			{
				paramField						= new ParameterField();
				discreteVal						= new ParameterDiscreteValue();
				currentValues					= new ParameterValues();

				// The same name is used to look up the report's own parameter, so it has to match
				// a parameter defined in the report.
				paramField.ParameterFieldName	= paramAd[i].ToString();
				discreteVal.Value				= paramDeger[i];

				currentValues.Add(discreteVal);
				oRpt.DataDefinition.ParameterFields[paramField.ParameterFieldName].ApplyCurrentValues(currentValues);

				paramField.CurrentValues.Add(discreteVal);
				paramFields.Add(paramField);
			}

			return paramFields;
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rptViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// rptViewer
			// 
			this.rptViewer.ActiveViewIndex = -1;
			this.rptViewer.DisplayGroupTree = false;
			this.rptViewer.Location = new System.Drawing.Point(0, 8);
			this.rptViewer.Name = "rptViewer";
			this.rptViewer.ReportSource = null;
			this.rptViewer.Size = new System.Drawing.Size(920, 512);
			this.rptViewer.TabIndex = 6;
			// 
			// FrmCrystalReportViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(920, 525);
			this.Controls.Add(this.rptViewer);
			this.Name = "FrmCrystalReportViewer";
			this.Text = "Plan Output Report ";
			this.Resize += new System.EventHandler(this.FrmCrystalReportViewer_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The client size leaves out the border and title bar. With the viewer's Top of 8, a client
		/// area 530 high gives a viewer 522 high.
		/// </summary>
		private void FrmCrystalReportViewer_Resize(object sender, System.EventArgs e)
		{
			rptViewer.Width		= ClientSize.Width;
			rptViewer.Height	= ClientSize.Height - rptViewer.Top;
		}
	}
}
