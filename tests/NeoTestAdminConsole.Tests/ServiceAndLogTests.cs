using System;
using System.IO;
using System.Windows.Forms;
using MideVio.Neo.QueueMessage;
using Xunit;

namespace NeoTestAdminConsole.Tests
{
	public class ServiceAndLogTests
	{
		private static void ServiceToolbar(Form manager, string buttonName)
		{
			// The toolbar has one handler for all its buttons; invoking it with event args that
			// carry the named button acts as a click on that button.
			manager.GetType().GetMethod("toolBar_ButtonClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(manager, new object[] { null, new ToolBarButtonClickEventArgs((ToolBarButton)Ui.Field(manager, buttonName)) });
		}

		private static void SelectService(Form manager, string serviceName)
		{
			// Selects the named item and clears every other one, so afterwards exactly that
			// service is selected, or none if the name is absent.
			foreach(ListViewItem item in ((ListView)Ui.Field(manager, "lvwServices")).Items)
				item.Selected = item.Text == serviceName;
		}

		[Fact]
		public void ServicesAreStartedAndStoppedAndTheWarningsFollow()
		{
			using(TestEnvironment environment = new TestEnvironment())
			{
				MessageEntryTests.CreateQueues();
				foreach(string service in new string[] { "NeoPlanningRequestProcessor", "NeoInformationRequestProcessor", "NeoAbortRequestProcessor", "NeoLogProcessor" })
					environment.InstallService(service, "Running");
				// Writing the file again overwrites the status, leaving only the planning
				// processor stopped.
				environment.InstallService("NeoPlanningRequestProcessor", "Stopped");
				MDIWorkspace main = MainWindowTests.Start(0);
				// The stopped processor gives the only warning when the main window starts.
				Assert.Equal(new string[] { "NeoPlanningRequestProcessor service is not running. The service should be started to enable processing of Plan Request Messages." }, Warnings(main));

				string[] messages = null;
				Ui.Run(delegate { MainWindowTests.Toolbar(main, "tbbService"); }, delegate(Form manager)
				{
					// Start with no service selected is refused with a message instead of acting.
					ServiceToolbar(manager, "tbbStart");
					messages = new string[] { Ui.Text(manager, "lblMessage"), null, null };
					SelectService(manager, "NeoPlanningRequestProcessor");
					// Start is enabled for the stopped service.
					Assert.True(((ToolBarButton)Ui.Field(manager, "tbbStart")).Enabled);
					ServiceToolbar(manager, "tbbStart");
					messages[1] = Ui.Text(manager, "lblMessage");
					SelectService(manager, "NeoAbortRequestProcessor");
					// Start is disabled for a service that is already running, so only Stop
					// applies.
					Assert.False(((ToolBarButton)Ui.Field(manager, "tbbStart")).Enabled);
					ServiceToolbar(manager, "tbbStop");
					messages[2] = Ui.Text(manager, "lblMessage");
				});
				Assert.Equal(new string[] {
					"Please select the service to start.",
					"Service NeoPlanningRequestProcessor has been started.",
					"Service NeoAbortRequestProcessor has been stopped." }, messages);
				// The statuses written by the manager are read back from the service store files.
				Assert.Equal("Running", environment.ServiceStatus("NeoPlanningRequestProcessor"));
				Assert.Equal("Stopped", environment.ServiceStatus("NeoAbortRequestProcessor"));
				// The warning list follows the change: the started processor's warning is gone and
				// the stopped one's is shown.
				Assert.Equal(new string[] { "NeoAbortRequestProcessor service is not running. The service should be started to enable processing of Abort Request Messages." }, Warnings(main));

				File.Delete(Path.Combine(environment.ServiceStore, "NeoLogProcessor"));
				MainWindowTests.Toolbar(main, "tbbRefreshWarningsErrors");
				// A missing service gets its own not-installed warning, read here as the second
				// entry.
				Assert.Equal("NeoLogProcessor service is not installed. The service should be installed and started to process Log Messages.", Warnings(main)[1]);
				main.Close();
			}
		}

		private static string[] Warnings(MDIWorkspace main)
		{
			return MainWindowTests.Warnings(main);
		}

		[Fact]
		public void LogViewerWalksTheLogListUpAndDown()
		{
			using(TestEnvironment environment = new TestEnvironment())
			{
				// Two lines in time|severity|message form; the list shows the later one first.
				MainWindowTests.WriteLog(environment.LogPath, "InformationRequestProcessor", "2026-12-01 09:00|Information|First", "2026-12-02 09:00|Warning|Second");
				MDIWorkspace main = MainWindowTests.Start(2);
				((ListView)Ui.Field(main, "lvwNeoLogMessage")).Items[0].Selected = true;
				string[] shown = new string[3];
				string[] messages = null;
				Ui.Run(delegate { Ui.Click(main, "lvwNeoLogMessage_DoubleClick"); }, delegate(Form viewer)
				{
					// The viewer opens on the selected top item, which is the later entry.
					shown[0] = Ui.Text(viewer, "txtMessage");
					// The inner Run collects the message boxes raised at either end of the log.
					messages = Ui.Run(delegate
					{
						// The list holds the newest entry first, so Up from the top cannot move
						// and reports the end of the log; Down then moves to the older entry.
						Ui.Click(viewer, "btnUp_Click");
						Ui.Click(viewer, "btnDown_Click");
						shown[1] = Ui.Text(viewer, "txtMessage") + "/" + Ui.Text(viewer, "lblSeverity");
						// Down from the oldest entry reports the beginning of the log, and Up
						// returns to the newer one.
						Ui.Click(viewer, "btnDown_Click");
						Ui.Click(viewer, "btnUp_Click");
						shown[2] = Ui.Text(viewer, "txtMessage");
					}).ToArray();
				});
				Assert.Equal(new string[] { "Second", "First/Information", "Second" }, shown);
				Assert.Equal(new string[] { "You have reached the end of the log.", "You have reached the beginning of the log." }, messages);
				main.Close();
			}
		}

		[Fact]
		public void LogFilesAreArchivedAndArchivesDeleted()
		{
			using(TestEnvironment environment = new TestEnvironment())
			{
				MainWindowTests.WriteLog(environment.LogPath, "AbortRequestProcessor", "2026-12-01 09:00|Information|Started");
				FrmServiceLogFileManager manager = new FrmServiceLogFileManager();
				manager.Show();
				ListView logFiles = (ListView)Ui.Field(manager, "lvwServiceLogFiles");
				ListView archives = (ListView)Ui.Field(manager, "lvwServiceLogFileArchives");
				logFiles.Items[0].Selected = true;

				// Run clicks Yes on the confirmation box, so the archive goes ahead, and that
				// box's text is the only message returned.
				Assert.Equal(new string[] { "Are you sure you want to archive file AbortRequestProcessor.log?" }, Ui.Run(delegate { Ui.Click(manager, "btnArchive_Click"); }).ToArray());
				Assert.Empty(logFiles.Items);
				string archived = Assert.Single(Directory.GetFiles(Path.Combine(environment.LogPath, "Archive")));
				// The archived name is the log's name with a 14-digit suffix added before the
				// extension.
				Assert.Matches(@"AbortRequestProcessor_\d{14}\.log$", archived);
				Assert.Equal(Path.GetFileName(archived), archives.Items[0].Text);

				archives.Items[0].Selected = true;
				// Run answers Yes to the delete confirmation as well; the outcome is reported in
				// the form's label, not in a box.
				Ui.Run(delegate { Ui.Click(manager, "btnDeleteArchiveFile_Click"); });
				Assert.Equal("Selected 1 archive file successfully deleted.", Ui.Text(manager, "lblMessage"));
				Assert.Empty(Directory.GetFiles(Path.Combine(environment.LogPath, "Archive")));
				manager.Close();
			}
		}

		[Fact]
		public void AnArchiveFolderThatCannotBeMadeIsReported()
		{
			using(TestEnvironment environment = new TestEnvironment())
			{
				// A file already holds the archive folder's name.
				File.WriteAllText(Path.Combine(environment.LogPath, "Archive"), "");
				FrmServiceLogFileManager manager = new FrmServiceLogFileManager();
				// Show raises the error box while the form opens, and the form ends up hidden.
				string message = Assert.Single(Ui.Run(delegate { manager.Show(); }));
				Assert.StartsWith("Error trying to create Archive folder! Error: ", message);
				Assert.False(manager.Visible);
			}
		}

		[Fact]
		public void LogFileOpensInNotepad()
		{
			using(TestEnvironment environment = new TestEnvironment())
			{
				// The stubs folder is put first on PATH, so the program the double-click starts is
				// looked up there first.
				string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
				string path = Environment.GetEnvironmentVariable("PATH");
				Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + path);
				try
				{
					MainWindowTests.WriteLog(environment.LogPath, "AbortRequestProcessor", "2026-12-01 09:00|Information|Started");
					FrmServiceLogFileManager manager = new FrmServiceLogFileManager();
					manager.Show();
					((ListView)Ui.Field(manager, "lvwServiceLogFiles")).Items[0].Selected = true;
					// No message box is expected from opening the file.
					Assert.Empty(Ui.Run(delegate { Ui.Click(manager, "lvwServiceLogFiles_DoubleClick"); }));
					manager.Close();
				}
				finally
				{
					// PATH stays changed for the whole process, so it is restored even when the
					// test fails.
					Environment.SetEnvironmentVariable("PATH", path);
				}
			}
		}

		[Fact]
		public void MessageLogOfARequestIsShownOrSaidToBeMissing()
		{
			using(TestEnvironment environment = new TestEnvironment())
			{
				MessageEntryTests.CreateQueues();
				MessageEntryTests.SendRequest("Ayse");
				string requestId = MessageEntryTests.Messages("NeoRequestQueue", typeof(NeoRequestMessage))[0].Id;
				// A request's log is found by its id with each backslash swapped for #, plus .log.
				File.WriteAllText(Path.Combine(environment.LogPath, requestId.Replace("\\", "#") + ".log"), "Planning started\r\nPlanning finished");
				MDIWorkspace main = MainWindowTests.Start(0);

				string[] shown = null;
				MainWindowTests.Select(main, "NeoRequestQueue", 0);
				// The request viewer's log button opens the log viewer as a second modal dialog,
				// which the nested Run hands to the inner check.
				Ui.Run(delegate { Ui.Click(main, "lvwMessages_DoubleClick"); }, delegate(Form requestViewer)
				{
					Ui.Run(delegate { Ui.Click(requestViewer, "btnShowMessageLog_Click"); }, delegate(Form logViewer)
					{
						shown = new string[] { Ui.Text(logViewer, "lblName"), Ui.Text(logViewer, "txtMessageLog") };
					});
				});
				Assert.Equal(new string[] { "Ayse", "Planning started\r\nPlanning finished" }, shown);

				string selection = null;
				// Opened from the menu, the log viewer has no request chosen; picking the first id
				// in its combo loads that request's log.
				Ui.Run(delegate { Ui.Click(main, "mniViewMessageLog_Click"); }, delegate(Form logViewer)
				{
					((ComboBox)Ui.Field(logViewer, "cmbMessageId")).SelectedIndex = 0;
					selection = Ui.Text(logViewer, "txtMessageLog");
				});
				Assert.Equal("Planning started\r\nPlanning finished", selection);

				Assert.Equal(new string[] { "Message log for this request has not been generated." },
					Ui.Run(delegate { new FrmMessageLogViewer().ShowMe(Guid.NewGuid().ToString() + @"\5", "Veli", "L1", "Plant"); }).ToArray());
				main.Close();
			}
		}
	}
}
