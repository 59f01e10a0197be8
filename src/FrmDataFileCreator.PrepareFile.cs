using System;
using System.IO;
using System.Xml;
using MideVio.Neo.SharedLibrary;
using MideVio.Neo.SharedLibrary.Enumerations;

namespace NeoTestAdminConsole
{
	public partial class FrmDataFileCreator
	{
		/// <summary>
		/// Reads "&lt;key&gt;.xml" from the chosen folder for each input section and writes them,
		/// in the form DataFileReader reads, into one data file in XmlDataSourcePath, where the
		/// planning service looks for the data file a request names.
		/// </summary>
		private void btnPrepareFile_Click(object sender, System.EventArgs e)
		{
			string inputFolder = txtFileLocation.Text.Trim();
			if(!Directory.Exists(inputFolder))
			{
				lblMessage.Text = string.Format("Folder {0} does not exist.", inputFolder);
				return;
			}

			try
			{
				XmlDocument dataFile = new XmlDocument();
				dataFile.AppendChild(dataFile.CreateElement("NeoDataFile"));
				foreach(string sectionKey in Enum.GetNames(typeof(InputDataType)))
				{
					string inputFile = Path.Combine(inputFolder, sectionKey + ".xml");
					if(!File.Exists(inputFile))
					{
						lblMessage.Text = string.Format("Input file {0} does not exist.", inputFile);
						return;
					}
					XmlDocument section = new XmlDocument();
					section.Load(inputFile);
					dataFile.DocumentElement.AppendChild(dataFile.ImportNode(section.DocumentElement, true));
				}

				string dataFileName = Path.Combine(ProcessorConfigurationView.GetProcessorSettings().XmlDataSourcePath, txtFileName.Text.Trim());
				dataFile.Save(dataFileName);
				lblMessage.Text = string.Format("Data file {0} has been prepared.", dataFileName);
			}
			catch(Exception ex)
			{
				lblMessage.Text = "Data file could not be prepared. Error: " + ex.Message;
			}
		}
	}
}
