/*
 * Covers two forms. The data-file creator combines one XML file per InputDataType name from a
 * chosen folder into a single data file under the configured XmlDataSourcePath. The queue
 * management form creates queues as private or public. The tests also fix the messages shown for a
 * missing input file and for a missing folder.
 */
using System;
using System.IO;
using System.Messaging;
using System.Windows.Forms;
using System.Xml;
using MideVio.Neo.SharedLibrary;
using MideVio.Neo.SharedLibrary.Enumerations;
using Xunit;

namespace NeoTestAdminConsole.Tests
{
	public class DataFileAndQueueCreationTests
	{
		[Fact]
		public void PreparedDataFileHoldsEveryInputSection()
		{
			using(TestEnvironment environment = new TestEnvironment())
			{
				string inputFolder = Directory.CreateDirectory(Path.Combine(environment.Root, "InputXml")).FullName;
				// Writes one file per enum name, each with a root named after the key and one Row
				// whose Id is key-1, so each section read back can be traced to its source file.
				foreach(string key in Enum.GetNames(typeof(InputDataType)))
					File.WriteAllText(Path.Combine(inputFolder, key + ".xml"), "<" + key + "><Row Id=\"" + key + "-1\" /></" + key + ">");
				FrmDataFileCreator form = new FrmDataFileCreator();
				((TextBox)Ui.Field(form, "txtFileName")).Text = "Plan1.xml";
				((TextBox)Ui.Field(form, "txtFileLocation")).Text = inputFolder;

				Ui.Click(form, "btnPrepareFile_Click");

				// The prepared file is expected in the configured data source folder, not beside
				// the inputs.
				string dataFile = Path.Combine(ProcessorConfigurationView.GetProcessorSettings().XmlDataSourcePath, "Plan1.xml");
				Assert.Equal("Data file " + dataFile + " has been prepared.", Ui.Text(form, "lblMessage"));
				DataFileReader reader = new DataFileReader();
				reader.DataSourceName = dataFile;
				reader.InitiateDataSource();
				XmlDocument section = new XmlDocument();
				// GetData returns the Workstations section, whose first child must be the Row
				// written from Workstations.xml.
				section.Load(reader.GetData("Workstations"));
				Assert.Equal("Workstations-1", section.DocumentElement.FirstChild.Attributes["Id"].Value);
				// An input data file has no plan output sections.
				Assert.Contains("PlanAlerts", Assert.Throws<ArgumentException>(delegate { reader.GetData("PlanAlerts"); }).Message);

				// Removing one input makes the next prepare fail on that file, and the message
				// names its full path.
				File.Delete(Path.Combine(inputFolder, "Shifts.xml"));
				Ui.Click(form, "btnPrepareFile_Click");
				Assert.Equal("Input file " + Path.Combine(inputFolder, "Shifts.xml") + " does not exist.", Ui.Text(form, "lblMessage"));
			}
		}

		[Fact]
		public void MissingInputFolderIsReported()
		{
			using(TestEnvironment environment = new TestEnvironment())
			{
				FrmDataFileCreator form = new FrmDataFileCreator();
				// A path under the test root that is never created.
				string missing = Path.Combine(environment.Root, "NoSuchFolder");
				((TextBox)Ui.Field(form, "txtFileLocation")).Text = missing;
				Ui.Click(form, "btnPrepareFile_Click");
				Assert.Equal("Folder " + missing + " does not exist.", Ui.Text(form, "lblMessage"));
			}
		}

		[Fact]
		public void ManageQueuesCreatesPrivateOrPublicQueues()
		{
			using(new TestEnvironment())
			{
				FrmCreateQueue form = new FrmCreateQueue();
				((CheckBox)Ui.Field(form, "cbPrivate")).Checked = true;
				Ui.Click(form, "btnCreateInfoQueue_Click");
				Assert.True(MessageQueue.Exists(@".\Private$\NeoInfoQueue"));
				Assert.Equal(@"The message queue named '.\Private$\NeoInfoQueue' is successfully created.", Ui.Text(form, "lblMessage"));

				((CheckBox)Ui.Field(form, "cbPrivate")).Checked = false;
				Ui.Click(form, "btnCreateProcessQueue_Click");
				// With Private unchecked the queue gets a public path, and no private queue of
				// that name appears.
				Assert.True(MessageQueue.Exists(@".\NeoProcessQueue"));
				Assert.False(MessageQueue.Exists(@".\Private$\NeoProcessQueue"));
			}
		}
	}
}
