/*
 * Tests the three message entry forms against the queues. The request form sends to the request
 * queue with durations converted between units. The info and abort form routes by type and uses
 * the referenced request's id as the correlation id. The response form offers statuses by type and
 * reports a failed send for a malformed correlation id. The static helpers create all five private
 * queues and read one queue's messages for a single body type, and the main window tests use them
 * as well.
 */
using System;
using System.Messaging;
using System.Windows.Forms;
using MideVio.Neo.QueueMessage;
using Xunit;
using Message = System.Messaging.Message;

namespace NeoTestAdminConsole.Tests
{
	public class MessageEntryTests
	{
		internal static void CreateQueues()
		{
			// Each send in these tests needs its target queue to exist, so all five are created up
			// front.
			foreach(string name in new string[] { "NeoRequestQueue", "NeoProcessQueue", "NeoResponseQueue", "NeoInfoQueue", "NeoAbortQueue" })
				MessageQueue.Create(@".\Private$\" + name);
		}

		internal static Message[] Messages(string queueName, Type bodyType)
		{
			MessageQueue queue = new MessageQueue(@".\Private$\" + queueName);
			// The formatter knows only bodyType, so XmlMessageFormatter.Read throws
			// InvalidOperationException when a body matches no target type.
			queue.Formatter = new XmlMessageFormatter(new Type[] { bodyType });
			// The read filter leaves ArrivedTime off by default, and reading an excluded property
			// throws. CorrelationId is on by default and is set again here.
			queue.MessageReadPropertyFilter.ArrivedTime = true;
			queue.MessageReadPropertyFilter.CorrelationId = true;
			return queue.GetAllMessages();
		}

		/// <summary>
		/// Returns the form's status label text after sending with the given owner, Plan1.xml and
		/// the Order objective.
		/// </summary>
		internal static string SendRequest(string owner)
		{
			string label = null;
			FrmRequestMsgEntry form = new FrmRequestMsgEntry();
			Ui.Run(delegate { form.ShowMe(); }, delegate(Form dialog)
			{
				((TextBox)Ui.Field(dialog, "txtReqOwnerName")).Text = owner;
				((TextBox)Ui.Field(dialog, "txtFileName")).Text = "Plan1.xml";
				((RadioButton)Ui.Field(dialog, "rdoOrder")).Checked = true;
				Ui.Click(dialog, "btnSend_Click");
				label = Ui.Text(dialog, "lblMessage");
			});
			return label;
		}

		[Fact]
		public void RequestMessageIsPutOnTheRequestQueue()
		{
			using(new TestEnvironment())
			{
				CreateQueues();
				string label = SendRequest("Ayse");

				Message sent = Assert.Single(Messages("NeoRequestQueue", typeof(NeoRequestMessage)));
				Assert.Equal("Message has been sent successfully to the Request Queue. Message ID: " + sent.Id, label);
				NeoRequestMessage body = (NeoRequestMessage)sent.Body;
				Assert.Equal("Ayse", body.RequestOwner.name);
				Assert.Equal("Plan1.xml", body.DataFile.name);
				Assert.Equal(ObjectFuncType.Order, body.PlanningParameters.ObjectiveFunction.type);
				// 1209600 seconds is 14 days (14 × 86400), the duration sent when the days field
				// is left untouched.
				Assert.Equal("1209600", body.PlanningParameters.DetailedScheduleDuration.value);
			}
		}

		[Fact]
		public void RunTimeAndScheduleDurationAreConvertedAndCheckedForNumbers()
		{
			// There is no TestEnvironment here because only the form's field conversions are
			// exercised and nothing is sent.
			FrmRequestMsgEntry form = new FrmRequestMsgEntry();
			((TextBox)Ui.Field(form, "txtMaxTimeHour")).Text = (1.5).ToString();
			Ui.Click(form, "txtMaxTimeHour_LostFocus");
			// 1.5 hours × 3600 = 5400 seconds.
			Assert.Equal("5400", Ui.Text(form, "txtMaxTimeSeconds"));
			((TextBox)Ui.Field(form, "txtMaxTimeSeconds")).Text = "7200";
			Ui.Click(form, "txtMaxTimeSeconds_LostFocus");
			// 7200 seconds / 3600 = 2 hours, shown with two decimals in the current culture's
			// format.
			Assert.Equal((2.0).ToString("N2"), Ui.Text(form, "txtMaxTimeHour"));
			((TextBox)Ui.Field(form, "txtScheduleDurDay")).Text = "2";
			Ui.Click(form, "txtScheduleDurDay_LostFocus");
			// 2 days × 86400 = 172800 seconds.
			Assert.Equal("172800", Ui.Text(form, "lblScheduleDuration"));

			((TextBox)Ui.Field(form, "txtMaxTimeHour")).Text = "two";
			((TextBox)Ui.Field(form, "txtMaxTimeSeconds")).Text = "two";
			((TextBox)Ui.Field(form, "txtScheduleDurDay")).Text = "two";
			// Each non-numeric field raises its own message, in the order the handlers run.
			Assert.Equal(new string[] {
				"Enter a numeric value in Max Run Time field.",
				"Enter a positive integer value in Max Run Time Seconds field.",
				"Enter a numeric value for schedule duration." },
				Ui.Run(delegate
				{
					Ui.Click(form, "txtMaxTimeHour_LostFocus");
					Ui.Click(form, "txtMaxTimeSeconds_LostFocus");
					Ui.Click(form, "txtScheduleDurDay_LostFocus");
				}).ToArray());
			// A rejected day value leaves the last valid duration in place.
			Assert.Equal("172800", Ui.Text(form, "lblScheduleDuration"));
		}

		[Fact]
		public void AbortMessageGoesToTheAbortQueueAndNeedsAReferenceId()
		{
			using(new TestEnvironment())
			{
				CreateQueues();
				SendRequest("Ayse");
				string requestId = Messages("NeoRequestQueue", typeof(NeoRequestMessage))[0].Id;
				string label = null;
				// The Abort type routes the message to the abort queue; the empty info queue check
				// below confirms nothing went there.
				Ui.Run(delegate { new FrmInfoAbortMsgEntry().ShowMe(requestId, Common.MessageType.Abort); }, delegate(Form dialog)
				{
					((TextBox)Ui.Field(dialog, "txtReqOwnerName")).Text = "Ayse";
					Ui.Click(dialog, "btnSendMsg_Click");
					label = Ui.Text(dialog, "lblMessage");
				});

				Assert.Equal("Message sent successfully to the queue.", label);
				Message sent = Assert.Single(Messages("NeoAbortQueue", typeof(NeoAbortInfoMessage)));
				// The reference id is used both as the message's correlation id and as
				// RefMessage.ID in the body.
				Assert.Equal(requestId, sent.CorrelationId);
				Assert.Equal(requestId, ((NeoAbortInfoMessage)sent.Body).RefMessage.ID);
				Assert.Empty(Messages("NeoInfoQueue", typeof(NeoAbortInfoMessage)));

				FrmInfoAbortMsgEntry empty = new FrmInfoAbortMsgEntry();
				// A fresh form with no reference id refuses to send and says so.
				Assert.Equal(new string[] { "Reference Message ID should be entered." }, Ui.Run(delegate { Ui.Click(empty, "btnSendMsg_Click"); }).ToArray());
			}
		}

		[Fact]
		public void ResponseStatusesFollowTheTypeAndABadCorrelationIdFailsTheSend()
		{
			using(new TestEnvironment())
			{
				CreateQueues();
				SendRequest("Ayse");
				string requestId = Messages("NeoRequestQueue", typeof(NeoRequestMessage))[0].Id;
				string[] statuses = null;
				Ui.Run(delegate { new FrmResponseMsgEntry().ShowMe(requestId, Common.MessageType.Information); }, delegate(Form dialog)
				{
					ComboBox status = (ComboBox)Ui.Field(dialog, "cmbResponseStatus");
					statuses = new string[status.Items.Count];
					status.Items.CopyTo(statuses, 0);
					status.SelectedItem = "INPROCESS";
					Ui.Click(dialog, "btnSend_Click");
				});
				// For the Information type these four statuses are offered, in this order.
				Assert.Equal(new string[] { "CONTINUING", "INFORM", "INPROCESS", "BACKUPED" }, statuses);
				Message response = Assert.Single(Messages("NeoResponseQueue", typeof(NeoResponseMessage)));
				Assert.Equal(requestId, response.CorrelationId);
				Assert.Equal(ResponseType.INPROCESS, ((NeoResponseMessage)response.Body).ResponseStatus.value);
				Assert.Equal(MideVio.Neo.QueueMessage.MessageType.Information, ((NeoResponseMessage)response.Body).MessageInfo.type);

				FrmResponseMsgEntry form = new FrmResponseMsgEntry();
				((TextBox)Ui.Field(form, "txtCorrelation")).Text = "not a message id";
				string message = Assert.Single(Ui.Run(delegate { Ui.Click(form, "btnSend_Click"); }));
				Assert.StartsWith("Error sending message to queue: ", message);
				Assert.Equal("Message could not be sent.", Ui.Text(form, "lblMessage"));
				Assert.Single(Messages("NeoResponseQueue", typeof(NeoResponseMessage)));
			}
		}
	}
}
