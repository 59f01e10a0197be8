/*
 * Drives the main MDI window: the queue tree, the warnings list, the log list filled from the
 * processors' log files, the message list with delete, the refresh button, and menus that open
 * other forms. Helpers append log entries as blocks of labelled lines and show the window. They
 * pump events until the background log load has produced a given number of rows. Other helpers
 * find tree nodes up to two levels below the first root and invoke the private toolbar handler
 * with a chosen button.
 */
using System;
using System.Drawing;
using System.IO;
using System.Messaging;
using System.Windows.Forms;
using MideVio.Neo.QueueMessage;
using Xunit;

namespace NeoTestAdminConsole.Tests
{
	public class MainWindowTests
	{
		/// <summary>
		/// Each entry has the form "time|severity|message" and is split on '|'; for example,
		/// "2026-12-01 09:00|Information|Plan request received" gives severity Information and that
		/// message. Entries are appended to &lt;processor&gt;.log, so repeated calls add to the
		/// file.
		/// </summary>
		internal static void WriteLog(string logPath, string processor, params string[] entries)
		{
			using(StreamWriter writer = new StreamWriter(Path.Combine(logPath, processor + ".log"), true))
			{
				foreach(string entry in entries)
				{
					string[] parts = entry.Split('|');
					writer.WriteLine("----------------------------------------");
					// The time is parsed and rewritten in the current culture's default format.
					writer.WriteLine("Timestamp: " + DateTime.Parse(parts[0]).ToString());
					writer.WriteLine("Message: " + parts[2]);
					writer.WriteLine("Category: General");
					writer.WriteLine("Priority: -1");
					writer.WriteLine("Severity: " + parts[1]);
					writer.WriteLine("Machine: NEOHOST");
					writer.WriteLine("Application Domain: " + processor + ".exe");
					writer.WriteLine("Process Name: " + processor);
				}
			}
		}

		/// <summary>
		/// Shows the main window as Main does and waits for its log list, which fills in the
		/// background.
		/// </summary>
		internal static MDIWorkspace Start(int logItems)
		{
			MDIWorkspace main = new MDIWorkspace();
			main.Show();
			ListView logList = (ListView)Ui.Field(main, "lvwNeoLogMessage");
			// Pumping events lets the background load post its rows. The loop stops after ten
			// seconds, so a missing row fails the assertions instead of hanging the test; with
			// logItems 0 it returns at once.
			DateTime giveUp = DateTime.Now.AddSeconds(10);
			while(logList.Items.Count < logItems && DateTime.Now < giveUp)
				Application.DoEvents();
			return main;
		}

		internal static TreeNode Node(MDIWorkspace main, string text)
		{
			// Searches only the children of the first root node and their own children, and
			// returns the first node whose text matches, or null.
			foreach(TreeNode node in ((TreeView)Ui.Field(main, "tvwQueues")).Nodes[0].Nodes)
			{
				if(node.Text == text)
					return node;
				foreach(TreeNode child in node.Nodes)
					if(child.Text == text)
						return child;
			}
			return null;
		}

		internal static string[] Warnings(MDIWorkspace main)
		{
			ListBox warnings = (ListBox)Ui.Field(main, "lbxWarnings");
			string[] texts = new string[warnings.Items.Count];
			warnings.Items.CopyTo(texts, 0);
			return texts;
		}

		internal static void Toolbar(MDIWorkspace main, string buttonName)
		{
			// The handler is private, so it is found by reflection and called with a null sender
			// and event args wrapping the named toolbar button.
			main.GetType().GetMethod("tblMain_ButtonClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(main, new object[] { null, new ToolBarButtonClickEventArgs((ToolBarButton)Ui.Field(main, buttonName)) });
		}

		[Fact]
		public void MainWindowShowsQueuesLogMessagesAndWarnings()
		{
			using(TestEnvironment environment = new TestEnvironment())
			{
				// Only the request and process queues exist and the log processor is stopped, so
				// each missing queue and the stopped service is expected to give one warning.
				MessageQueue.Create(@".\Private$\NeoRequestQueue");
				MessageQueue.Create(@".\Private$\NeoProcessQueue");
				environment.InstallService("NeoPlanningRequestProcessor", "Running");
				environment.InstallService("NeoInformationRequestProcessor", "Running");
				environment.InstallService("NeoAbortRequestProcessor", "Running");
				environment.InstallService("NeoLogProcessor", "Stopped");
				WriteLog(environment.LogPath, "PlanningRequestProcessor", "2026-12-01 09:00|Information|Plan request received", "2026-12-10 08:00|Error|Data file is missing");
				WriteLog(environment.LogPath, "AbortRequestProcessor", "2026-12-05 12:00|Warning|Nothing to abort");

				MDIWorkspace main = Start(3);

				// Existing queues are blue and tagged with a direct format name, and a journal
				// node's tag adds ;JOURNAL. Missing queues are gray and have no tag.
				Assert.Equal(Color.Blue, Node(main, "NeoRequestQueue").ForeColor);
				Assert.Equal(@"FormatName:DIRECT=OS:.\Private$\NeoRequestQueue", Node(main, "NeoRequestQueue").Tag);
				Assert.Equal(@"FormatName:DIRECT=OS:.\Private$\NeoProcessQueue;JOURNAL", Node(main, @"NeoProcessQueue\Journal$").Tag);
				Assert.Equal(Color.Gray, Node(main, "NeoInfoQueue").ForeColor);
				Assert.Null(Node(main, "NeoInfoQueue").Tag);
				// The warnings are compared in order: the stopped service first, then the missing
				// queues.
				Assert.Equal(new string[] {
					"NeoLogProcessor service is not running. The service should be started to enable processing of Log Messages.",
					"NeoResponseQueue is not created. The queue should be created from Queue menu to make NEO application run properly.",
					"NeoInfoQueue is not created. The queue should be created from Queue menu to make NEO application run properly.",
					"NeoAbortQueue is not created. The queue should be created from Queue menu to make NEO application run properly." },
					Warnings(main));

				ListView logList = (ListView)Ui.Field(main, "lvwNeoLogMessage");
				// Entries from both log files are merged and shown newest first: the Error, then
				// the Warning, then the Information. Column 4 holds the message text.
				Assert.Equal(3, logList.Items.Count);
				Assert.Equal("Data file is missing", logList.Items[0].SubItems[4].Text);
				Assert.Equal("Nothing to abort", logList.Items[1].SubItems[4].Text);
				Assert.Equal("Plan request received", logList.Items[2].SubItems[4].Text);
				main.Close();
			}
		}

		[Fact]
		public void MissingLogFilePathIsAWarning()
		{
			using(new TestEnvironment())
			{
				MideVio.Neo.SharedLibrary.Configuration.ProcessorSettings settings = MideVio.Neo.SharedLibrary.ProcessorConfigurationView.GetProcessorSettings();
				// An empty log path, saved through Common, must be reported as a warning when the
				// window starts.
				settings.LogFilePath = "";
				Common.SaveConfigurationData(settings);
				MDIWorkspace main = Start(0);
				Assert.Contains("Log file path could not be found in Middleware Configuration. Reconfigure the application from 'Tools->Configure' menu.", Warnings(main));
				main.Close();
			}
		}

		[Fact]
		public void ALogFileThatCannotBeReadIsReported()
		{
			using(TestEnvironment environment = new TestEnvironment())
			{
				WriteLog(environment.LogPath, "PlanningRequestProcessor", "2026-12-01 09:00|Information|Plan request received");
				// The running service holds its log locked for writing.
				using(new FileStream(Path.Combine(environment.LogPath, "PlanningRequestProcessor.log"), FileMode.Open, FileAccess.Write, FileShare.None))
				{
					MDIWorkspace main = null;
					// The exclusive lock makes the log unreadable, so one error message is
					// expected and the list stays empty. Start(0) returns immediately, so events
					// are pumped for three more seconds to let the background read fail and
					// report.
					string message = Assert.Single(Ui.Run(delegate
					{
						main = Start(0);
						DateTime giveUp = DateTime.Now.AddSeconds(3);
						while(DateTime.Now < giveUp)
							Application.DoEvents();
					}));
					Assert.StartsWith("Error in reading log messages : ", message);
					Assert.Empty(((ListView)Ui.Field(main, "lvwNeoLogMessage")).Items);
					main.Close();
				}
			}
		}

		internal static void Select(MDIWorkspace main, string queueName, int messageIndex)
		{
			((TreeView)Ui.Field(main, "tvwQueues")).SelectedNode = Node(main, queueName);
			// A negative index selects only the queue; otherwise the message at that row of the
			// message list is selected as well.
			if(messageIndex >= 0)
				((ListView)Ui.Field(main, "lvwMessages")).Items[messageIndex].Selected = true;
		}

		[Fact]
		public void SelectedQueueListsItsMessagesNewestFirstAndDeleteRemovesTheSelected()
		{
			using(new TestEnvironment())
			{
				MessageEntryTests.CreateQueues();
				MessageEntryTests.SendRequest("Ayse");
				// Sleeping for over a second separates the two sends in time, so newest-first
				// order is unambiguous.
				System.Threading.Thread.Sleep(1100);
				MessageEntryTests.SendRequest("Veli");
				// The test takes index 1 as the later send.
				string newest = MessageEntryTests.Messages("NeoRequestQueue", typeof(NeoRequestMessage))[1].Id;
				MDIWorkspace main = Start(0);

				Select(main, "NeoRequestQueue", -1);
				ListView messages = (ListView)Ui.Field(main, "lvwMessages");
				Assert.Equal(2, messages.Items.Count);
				Assert.Equal(newest, messages.Items[0].Text);
				// Delete with no message selected asks for a selection and removes nothing.
				Assert.Equal(new string[] { "Please select the message to delete from the message list." }, Ui.Run(delegate { Toolbar(main, "tbbDeleteMsg"); }).ToArray());

				messages.Items[0].Selected = true;
				// Deleting the selected newest message removes it from both the list and the
				// queue, leaving the earlier one.
				Toolbar(main, "tbbDeleteMsg");
				Assert.Single(messages.Items);
				Assert.NotEqual(newest, messages.Items[0].Text);
				Assert.Single(MessageEntryTests.Messages("NeoRequestQueue", typeof(NeoRequestMessage)));
				main.Close();
			}
		}

		[Fact]
		public void RefreshQueuesShowsAQueueCreatedSinceStart()
		{
			using(new TestEnvironment())
			{
				MDIWorkspace main = Start(0);
				Assert.Equal(Color.Gray, Node(main, "NeoInfoQueue").ForeColor);
				Select(main, "NeoInfoQueue", -1);
				// A queue that does not exist cannot be used for a delete, so the message asks for
				// a queue first.
				Assert.Equal(new string[] { "Please select a queue from the queue list first, then select the message to delete from the message list." }, Ui.Run(delegate { Toolbar(main, "tbbDeleteMsg"); }).ToArray());
				MessageQueue.Create(@".\Private$\NeoInfoQueue");
				// Refresh rereads the queues, and the node turns blue once its queue exists.
				Toolbar(main, "tbbRefreshQueues");
				Assert.Equal(Color.Blue, Node(main, "NeoInfoQueue").ForeColor);
				main.Close();
			}
		}

		[Fact]
		public void SendMenusPrefillFromTheSelectedQueue()
		{
			using(new TestEnvironment())
			{
				MessageEntryTests.CreateQueues();
				MessageEntryTests.SendRequest("Ayse");
				string requestId = MessageEntryTests.Messages("NeoRequestQueue", typeof(NeoRequestMessage))[0].Id;
				MDIWorkspace main = Start(0);

				Select(main, "NeoRequestQueue", 0);
				string referenceId = null;
				// With a request message selected, the info send dialog must open with that
				// message's id as the reference, which is read from the dialog passed to the
				// second delegate.
				Ui.Run(delegate { Ui.Click(main, "mniSendInfoMessage_Click"); }, delegate(Form dialog) { referenceId = Ui.Text(dialog, "txtRefMessageId"); });
				Assert.Equal(requestId, referenceId);

				Select(main, "NeoAbortQueue", -1);
				bool abortChecked = false;
				// Selecting the abort queue makes the response dialog open with the Abort type
				// chosen.
				Ui.Run(delegate { Ui.Click(main, "mniSendResponseMessage_Click"); }, delegate(Form dialog) { abortChecked = ((RadioButton)Ui.Field(dialog, "rdoAbort")).Checked; });
				Assert.True(abortChecked);
				main.Close();
			}
		}

		[Fact]
		public void QueueAndHelpMenusOpenTheirForms()
		{
			using(new TestEnvironment())
			{
				MDIWorkspace main = Start(0);
				int tab = -1;
				Ui.Run(delegate { Ui.Click(main, "mniCreateQueue_Click"); }, delegate(Form dialog) { tab = ((TabControl)Ui.Field(dialog, "tabControl1")).SelectedIndex; });
				// Create Queue opens the configurator on its message queue tab.
				Assert.Equal(FrmConfigurator.MESSAGEQUEUE_TAB_INDEX, tab);

				Form manage = null;
				Ui.Run(delegate { Ui.Click(main, "mniManageQueue_Click"); }, delegate(Form dialog) { manage = dialog; });
				Assert.IsType<FrmCreateQueue>(manage);

				string version = null;
				Ui.Run(delegate { Toolbar(main, "tbbHelp"); }, delegate(Form dialog) { version = Ui.Text(dialog, "lblVersion"); });
				// The about dialog shows the console assembly's version.
				Assert.Equal("Version " + typeof(MDIWorkspace).Assembly.GetName().Version, version);
				main.Close();
			}
		}
	}
}
