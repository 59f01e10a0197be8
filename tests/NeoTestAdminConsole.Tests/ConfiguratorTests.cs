/*
 * Exercises the configurator form inside a TestEnvironment. Settings typed into its controls and
 * saved are read back through ProcessorConfigurationView and by a freshly built form. Invalid
 * fields produce one combined report and leave the settings file unchanged. The queue buttons
 * create, report and delete private queues. Controls and handlers are named by strings here, so
 * renaming them in the form breaks these tests only at run time.
 */
using System;
using System.IO;
using System.Messaging;
using System.Windows.Forms;
using MideVio.Neo.SharedLibrary;
using MideVio.Neo.SharedLibrary.Configuration;
using Xunit;

namespace NeoTestAdminConsole.Tests
{
	public class ConfiguratorTests
	{
		[Fact]
		public void SavedSettingsAreReadBackByTheForm()
		{
			using(new TestEnvironment())
			{
				FrmConfigurator form = new FrmConfigurator();
				// These are the defaults before any edit: the language starts as en-US, and the
				// tolerance description shows the 0 to 0.5 range that validation later enforces.
				Assert.Equal("en-US", ((ComboBox)Ui.Field(form, "cmbAppLanguage")).SelectedValue);
				Assert.Equal("Value must be between 0 and 0.5.", Ui.Text(form, "lblCplexIntegralityToleranceDescription"));
				((ComboBox)Ui.Field(form, "cmbAppLanguage")).SelectedValue = "tr-TR";
				((TextBox)Ui.Field(form, "txtCompanyCode")).Text = "KS01";
				((ComboBox)Ui.Field(form, "cmbCplexSolverEmphasis")).SelectedItem = "Optimality";
				// Every core of the machine may be used, not one a processor socket.
				((TextBox)Ui.Field(form, "txtCplexNumberOfCpus")).Text = Environment.ProcessorCount.ToString();

				// Saving must yield exactly one message, the success text; any validation message
				// would lengthen the array and fail the check.
				Assert.Equal(new string[] { "Configuration data saved successfully." }, Ui.Run(delegate { Ui.Click(form, "btnSaveConfiguration_Click"); }).ToArray());

				// Reads the settings back through the shared library rather than the form, so the
				// check proves the save reached the persisted settings.
				ProcessorSettings saved = ProcessorConfigurationView.GetProcessorSettings();
				Assert.Equal("tr-TR", saved.AppLanguage);
				Assert.Equal("KS01", saved.CompanyInfo.CompanyCode);
				Assert.Equal(SolverEmphasis.Optimality, saved.CplexParameters.MipEmphasis);
				Assert.Equal(Environment.ProcessorCount, saved.CplexParameters.NumberOfCPUs);
				// Values never touched on the form must survive the save, here the timer's service
				// name and the abort queue's direct format name.
				Assert.Equal("NeoPlanningRequestProcessor", saved.TimerIntervals["RequestProcessorTimerInterval"].ServiceName);
				Assert.Equal(@"FormatName:DIRECT=OS:.\Private$\NeoAbortQueue", saved.MessageQueues["AbortQueuePath"].Path);

				// A second form loads from the saved settings, so the edits must appear without
				// relying on the first form's state.
				FrmConfigurator reopened = new FrmConfigurator();
				Assert.Equal("KS01", Ui.Text(reopened, "txtCompanyCode"));
				Assert.Equal("tr-TR", ((ComboBox)Ui.Field(reopened, "cmbAppLanguage")).SelectedValue);
				Assert.Equal("Optimality", Ui.Text(reopened, "cmbCplexSolverEmphasis"));
			}
		}

		[Fact]
		public void InvalidFieldsAreReportedAndNothingIsSaved()
		{
			using(new TestEnvironment())
			{
				// This snapshot of the settings file is compared at the end to show that a failed
				// validation writes nothing.
				string before = File.ReadAllText(ProcessorConfigurationView.SettingsFileName);
				FrmConfigurator form = new FrmConfigurator();
				((TextBox)Ui.Field(form, "txtTimerIntervalInfoProcessor")).Text = "soon";
				((TextBox)Ui.Field(form, "txtProcessJournalQCleanupInterval")).Text = "-1";
				((TextBox)Ui.Field(form, "txtCplexIntegralityTolerance")).Text = "0.75";
				((TextBox)Ui.Field(form, "txtCplexNumberOfCpus")).Text = (Environment.ProcessorCount + 1).ToString();
				((TextBox)Ui.Field(form, "txtCplexMaxMemoryLimit")).Text = int.MaxValue.ToString();

				// Assert.Single requires every problem to be gathered into one message; the
				// Contains checks below then find each field's text in it.
				string message = Assert.Single(Ui.Run(delegate { Ui.Click(form, "btnSaveConfiguration_Click"); }));

				// Field names in the expected texts come from the labels' current text, so
				// relabelling a field keeps the test in step.
				Assert.Contains("Please enter a numeric value in field '" + Ui.Text(form, "lblInfoProcessor") + "'.", message);
				Assert.Contains("Please enter a value greater than 0 in field '" + Ui.Text(form, "lblProcessJournalQCleanupInterval") + "'.", message);
				Assert.Contains("Please enter a value between 0 and 0.5 in field '" + Ui.Text(form, "lblCplexIntegralityTolerance") + "'.", message);
				// One above the core count is the smallest rejected value; the count itself is
				// accepted in the save test.
				Assert.Contains("Number of CPUs cannot be greater than " + Environment.ProcessorCount, message);
				// int.MaxValue is treated as more memory than the machine has; only the fixed
				// start of the message is checked.
				Assert.Contains("Total memory available to the operating system is", message);
				Assert.Equal(before, File.ReadAllText(ProcessorConfigurationView.SettingsFileName));
			}
		}

		[Fact]
		public void QueuesAreCreatedWithTheProcessJournalAndDeletedFromTheForm()
		{
			using(new TestEnvironment())
			{
				FrmConfigurator form = new FrmConfigurator();
				// The process queue is expected to be created with a journal, which
				// UseJournalQueue confirms on a new MessageQueue for the same path.
				Ui.Click(form, "btnCreateProcessQueue_Click");
				Assert.Equal(@"The message queue named '.\Private$\NeoProcessQueue' is successfully created.", Ui.Text(form, "lblMessage"));
				Assert.True(new MessageQueue(@".\Private$\NeoProcessQueue").UseJournalQueue);

				Ui.Click(form, "btnCreateResponseQueue_Click");
				Assert.True(MessageQueue.Exists(@".\Private$\NeoResponseQueue"));
				// Creating the same queue a second time is reported as already existing rather
				// than failing.
				Ui.Click(form, "btnCreateResponseQueue_Click");
				Assert.Equal(@"The message queue named '.\Private$\NeoResponseQueue' already exists.", Ui.Text(form, "lblMessage"));

				Ui.Click(form, "btnDeleteProcessQueue_Click");
				Assert.Equal(@"The message queue named '.\Private$\NeoProcessQueue' is successfully deleted.", Ui.Text(form, "lblMessage"));
				Assert.False(MessageQueue.Exists(@".\Private$\NeoProcessQueue"));
				// Deleting a queue that is already gone reports that it does not exist.
				Ui.Click(form, "btnDeleteProcessQueue_Click");
				Assert.Equal(@"The message queue named '.\Private$\NeoProcessQueue' does not exist.", Ui.Text(form, "lblMessage"));
			}
		}
	}
}
