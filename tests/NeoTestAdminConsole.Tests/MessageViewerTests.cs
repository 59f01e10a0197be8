using System;
using System.Messaging;
using System.Windows.Forms;
using MideVio.Neo.QueueMessage;
using Xunit;
using Message = System.Messaging.Message;

namespace NeoTestAdminConsole.Tests
{
	public class MessageViewerTests
	{
		/// <summary>
		/// Double-clicks the first message of the queue in the main window and hands the viewer it
		/// opens to check.
		/// </summary>
		private static void OpenMessage(MDIWorkspace main, string queueName, Action<Form> check)
		{
			// The queue store lives under the environment's own root, so row 0 is a message this
			// test sent.
			MainWindowTests.Select(main, queueName, 0);
			// The double-click opens the viewer modally; Run's timer passes it to check and closes
			// it when check returns.
			Ui.Run(delegate { Ui.Click(main, "lvwMessages_DoubleClick"); }, check);
		}

		[Fact]
		public void RequestIsViewedMovedToTheProcessQueueAndFoundAgainFromThere()
		{
			using(new TestEnvironment())
			{
				MessageEntryTests.CreateQueues();
				// The request journal keeps what is received from the request queue, as the
				// request viewer expects.
				new MessageQueue(@".\Private$\NeoRequestQueue").UseJournalQueue = true;
				MessageEntryTests.SendRequest("Ayse");
				// The id of the sent request is kept so it can later be matched against the moved
				// copy's correlation id and the viewer's label.
				string requestId = MessageEntryTests.Messages("NeoRequestQueue", typeof(NeoRequestMessage))[0].Id;
				MDIWorkspace main = MainWindowTests.Start(0);

				string owner = null;
				// owner is filled inside the dialog check and asserted outside it; an exception
				// thrown inside the check is held by Run and rethrown only after the action
				// returns.
				OpenMessage(main, "NeoRequestQueue", delegate(Form viewer)
				{
					owner = Ui.Text(viewer, "lblName");
					Ui.Click(viewer, "btnMove_Click");
					Assert.Equal("Request message has been successfully moved to the Process Queue", Ui.Text(viewer, "lblMessage"));
				});
				Assert.Equal("Ayse", owner);
				Assert.Empty(MessageEntryTests.Messages("NeoRequestQueue", typeof(NeoRequestMessage)));
				// The moved copy does not keep the request's id: it points back to the request
				// through its correlation id.
				Message moved = Assert.Single(MessageEntryTests.Messages("NeoProcessQueue", typeof(NeoRequestMessage)));
				Assert.Equal(requestId, moved.CorrelationId);

				string correlationId = null;
				string requestMessage = null;
				OpenMessage(main, "NeoProcessQueue", delegate(Form viewer)
				{
					correlationId = Ui.Text(viewer, "lblCorrelationId");
					// The request dialog opened here is handled by this nested Run and not the
					// outer one, because only the innermost Run acts on dialogs.
					Ui.Run(delegate { Ui.Click(viewer, "btnShowRequest_Click"); }, delegate(Form request) { requestMessage = Ui.Text(request, "lblMessage"); });
				});
				Assert.Equal(requestId, correlationId);
				Assert.Equal("Planning request message is found in Process Queue.", requestMessage);
				main.Close();
			}
		}

		[Fact]
		public void RequestIsDeletedFromTheViewer()
		{
			using(new TestEnvironment())
			{
				MessageEntryTests.CreateQueues();
				MessageEntryTests.SendRequest("Ayse");
				MDIWorkspace main = MainWindowTests.Start(0);
				// Receiving removes the message from both the queue and the main window's list, as
				// the two asserts below check.
				OpenMessage(main, "NeoRequestQueue", delegate(Form viewer) { Ui.Click(viewer, "btnReceive_Click"); });
				Assert.Empty(MessageEntryTests.Messages("NeoRequestQueue", typeof(NeoRequestMessage)));
				Assert.Empty(((ListView)Ui.Field(main, "lvwMessages")).Items);
				main.Close();
			}
		}

		[Fact]
		public void InfoAbortAndResponseMessagesShowTheirFields()
		{
			using(new TestEnvironment())
			{
				MessageEntryTests.CreateQueues();
				MessageEntryTests.SendRequest("Ayse");
				string requestId = MessageEntryTests.Messages("NeoRequestQueue", typeof(NeoRequestMessage))[0].Id;
				// The entry forms open as modal dialogs, so each is filled and sent from within a
				// Run check; both refer back to the request by its id.
				Ui.Run(delegate { new FrmInfoAbortMsgEntry().ShowMe(requestId, Common.MessageType.Information); }, delegate(Form entry)
				{
					((TextBox)Ui.Field(entry, "txtReqOwnerLocationName")).Text = "Izmir Plant";
					Ui.Click(entry, "btnSendMsg_Click");
				});
				// The type passed to ShowMe is what the response viewer later shows as its type
				// label, Request.
				Ui.Run(delegate { new FrmResponseMsgEntry().ShowMe(requestId, Common.MessageType.Request); }, delegate(Form entry)
				{
					((TextBox)Ui.Field(entry, "txtLogFile")).Text = "Plan1.log";
					((ComboBox)Ui.Field(entry, "cmbResponseStatus")).SelectedItem = "REJECT";
					Ui.Click(entry, "btnSend_Click");
				});
				MDIWorkspace main = MainWindowTests.Start(0);

				string[] info = null;
				OpenMessage(main, "NeoInfoQueue", delegate(Form viewer) { info = new string[] { Ui.Text(viewer, "lblRefMessageId"), Ui.Text(viewer, "lblLocation") }; });
				Assert.Equal(new string[] { requestId, "Izmir Plant" }, info);

				string[] response = null;
				OpenMessage(main, "NeoResponseQueue", delegate(Form viewer) { response = new string[] { Ui.Text(viewer, "lblType"), Ui.Text(viewer, "lblStatus"), Ui.Text(viewer, "lblLogFile") }; });
				Assert.Equal(new string[] { "Request", "REJECT", "Plan1.log" }, response);
				main.Close();
			}
		}

		[Fact]
		public void AMessageThatIsNotThereTimesOutAndIsReported()
		{
			using(new TestEnvironment())
			{
				MessageEntryTests.CreateQueues();
				// A message id in the queue's guid-backslash-number form that matches no sent
				// message.
				string missing = Guid.NewGuid().ToString() + @"\99";
				Assert.Equal(new string[] {
					"This message could not be found in Request Journal Queue.",
					"Message content could not be read from the queue" },
					Ui.Run(delegate { new FrmRequestMsgViewer().ShowMe(missing); }).ToArray());
				// Peeking for the same id with no wait shows what the queue itself reports: a
				// timeout, not a not-found error.
				MessageQueueException timeout = Assert.Throws<MessageQueueException>(delegate { new MessageQueue(@".\Private$\NeoRequestQueue").PeekById(missing, TimeSpan.Zero); });
				Assert.Equal(MessageQueueErrorCode.IOTimeout, timeout.MessageQueueErrorCode);
			}
		}
	}
}
