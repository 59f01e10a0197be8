/*
 * Checks the schedule view of the plan output viewer, which draws a plan's schedule as a Gantt
 * chart. Each test opens the view through PlanOutputViewerTests.ShowView and works on its private
 * controls by reflection. Chart flattens the grid rows and their bars into strings, AssertSpan
 * reads the visible time span, and Items reads a two-column list. The tests cover grouping bars by
 * machine or customer, zooming and panning, the detail form behind a bar, the schedule grid query,
 * an empty schedule, and printing, whose page order is traced by calling the print handlers
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PlexityHide.GTP;
using Xunit;

namespace NeoTestAdminConsole.Tests
{
	public class ScheduleViewerTests
	{
		/// <summary>
		/// Each row of the chart: its key, then its bars in order, S for the setup layout and O for
		/// the operation layout, each with its start and stop.
		/// </summary>
		private static string[] Chart(Gantt gantt)
		{
			// One string per root row of the grid, in display order.
			string[] rows = new string[gantt.Grid.GridStructure.RootNodes.Count];
			for(int i = 0; i < rows.Length; i++)
			{
				GridNode node = gantt.Grid.GridStructure.RootNodes[i];
				rows[i] = node.GetCell(0).Content.Value.ToString();
				// The bars sit in a private list of the row's first layer, read here in drawing
				// order. The layout's position in the chart's layouts picks the letter: index 0
				// gives S and index 1 gives O. HH:mm drops the day, so a bar that ends the next
				// morning reads like 13:00-09:00.
				foreach(TimeItem bar in (List<TimeItem>)Ui.Field(GanttRow.FromGridNode(node).Layers[0], "TimeItems"))
					rows[i] += " " + "SO"[gantt.TimeItemLayouts.IndexOf(bar.TimeItemLayout)] + bar.Start.ToString("HH:mm") + "-" + bar.Stop.ToString("HH:mm");
			}
			return rows;
		}

		private static void AssertSpan(Gantt gantt, DateTime start, DateTime stop)
		{
			// Comparing both ends as one array makes a failure show start and stop together.
			Assert.Equal(new DateTime[] { start, stop }, new DateTime[] { gantt.DateScaler.StartTime, gantt.DateScaler.StopTime });
		}

		private static string[] Items(Form form, string listName)
		{
			ListView list = (ListView)Ui.Field(form, listName);
			string[] items = new string[list.Items.Count];
			// Each entry joins the item's text and its first subitem, as in "WorkOrderID:
			// WO-3001".
			for(int i = 0; i < items.Length; i++)
				items[i] = list.Items[i].Text + ": " + list.Items[i].SubItems[1].Text;
			return items;
		}

		[Fact]
		public void BarsAreDrawnPerMachineThenPerCustomer()
		{
			using(new TestEnvironment())
			{
				PlanOutputViewerTests.ShowView("rdoSchedule", delegate(Form view)
				{
					Gantt gantt = (Gantt)Ui.Field(view, "gantt1");
					Assert.Equal(PlanOutputViewerTests.RequestId, Ui.Text(view, "lblRequestMessageID"));
					Assert.Equal("Machine", gantt.Grid.Columns[0].Title);
					// Grouped by machine, M-01 has two setup and operation pairs, and M-02 has one
					// operation bar that runs into the next day.
					Assert.Equal(new string[] { "M-01 S08:00-08:30 O08:30-12:30 S12:30-13:30 O13:30-16:00", "M-02 O13:00-09:00", "M-03 S07:00-07:45 O07:45-11:00" }, Chart(gantt));
					((ComboBox)Ui.Field(view, "cboBaseColumn")).SelectedItem = "CustomerId";
					// Choosing CustomerId rebuilds the grid with a single column, titled Customer.
					Assert.Equal("Customer", Assert.Single(gantt.Grid.Columns).Title);
					// Regrouped by customer, M-01's first pair and M-02's bar both fall under
					// C-01, while M-01's second pair moves to a row of its own, C-02.
					Assert.Equal(new string[] { "C-01 S08:00-08:30 O08:30-12:30 O13:00-09:00", "C-02 S12:30-13:30 O13:30-16:00", "C-03 S07:00-07:45 O07:45-11:00" }, Chart(gantt));
				});
			}
		}

		[Fact]
		public void AScheduleWithoutTheChosenBaseColumnIsReported()
		{
			using(new TestEnvironment())
			{
				// Dropping C-03's CustomerId attribute leaves one schedule element without the
				// column that is chosen next.
				string plan = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SamplePlan.K2N")).Replace(" CustomerId=\"C-03\"", "");
				PlanOutputViewerTests.ShowView("rdoSchedule", plan, delegate(Form view)
				{
					// The form catches the failure and shows it in a message box; Run returns that
					// box's text, which names the exception type.
					string message = Assert.Single(Ui.Run(delegate { ((ComboBox)Ui.Field(view, "cboBaseColumn")).SelectedItem = "CustomerId"; }));
					Assert.StartsWith("Error occured while trying to create chart from Schedule Data. Error:System.NullReferenceException", message);
				});
			}
		}

		[Fact]
		public void ZoomAndPanMoveTheSpan()
		{
			using(new TestEnvironment())
			{
				PlanOutputViewerTests.ShowView("rdoSchedule", delegate(Form view)
				{
					Gantt gantt = (Gantt)Ui.Field(view, "gantt1");
					// The initial span covers one whole day, midnight to midnight.
					AssertSpan(gantt, new DateTime(2026, 3, 3), new DateTime(2026, 3, 4));
					Ui.Click(view, "btnZoomIn_Click");
					// Zoom in with the initial settings takes one hour off each end, so 24 hours
					// become 22.
					AssertSpan(gantt, new DateTime(2026, 3, 3, 1, 0, 0), new DateTime(2026, 3, 3, 23, 0, 0));
					((NumericUpDown)Ui.Field(view, "nupTimeType")).Value = 2;
					Ui.Click(view, "btnPanRight_Click");
					// With the step set to 2, panning right moves both ends two hours later and
					// keeps the 22-hour length.
					AssertSpan(gantt, new DateTime(2026, 3, 3, 3, 0, 0), new DateTime(2026, 3, 4, 1, 0, 0));
					((ComboBox)Ui.Field(view, "cboTimeType")).SelectedItem = "Day";
					Ui.Click(view, "btnZoomOut_Click");
					// With the unit set to Day, zoom out widens the span by two days at each end.
					AssertSpan(gantt, new DateTime(2026, 3, 1, 3, 0, 0), new DateTime(2026, 3, 6, 1, 0, 0));
					Ui.Click(view, "btnPanLeft_Click");
					// Pan left then moves both ends two days earlier.
					AssertSpan(gantt, new DateTime(2026, 2, 27, 3, 0, 0), new DateTime(2026, 3, 4, 1, 0, 0));
				});
			}
		}

		[Fact]
		public void DoubleClickOnABarListsItsSchedule()
		{
			using(new TestEnvironment())
			{
				PlanOutputViewerTests.ShowView("rdoSchedule", delegate(Form view)
				{
					// 10:30 in the first row, within the operation bar of M-01's first schedule.
					Control area = ((Gantt)Ui.Field(view, "gantt1")).TimeItemArea;
					// If the area spans the 24 hours of the initial view, 21/48 of its width is
					// 10.5 hours, that is 10:30; y = 10 lies in the first row.
					Cursor.Position = area.PointToScreen(new Point(area.ClientSize.Width * 21 / 48, 10));
					string[] attributes = null;
					string[] details = null;
					// The handler opens the detail form of the bar under the cursor modally, and
					// its two lists are copied out in the check.
					Ui.Run(delegate { Ui.Click(view, "gantt1_OnTimeItemAreaDoubleClick"); }, delegate(Form item)
					{
						attributes = Items(item, "lvwAttributes");
						details = Items(item, "lvwDetails");
					});
					// The element has eleven attributes; only two are checked by value.
					Assert.Equal(11, attributes.Length);
					Assert.Contains("WorkOrderID: WO-3001", attributes);
					Assert.Contains("OpStartTime: 03-03-2026 08:30:00", attributes);
					// Resource lines come first, then material lines.
					Assert.Equal(new string[] { "ResDetail: ResourceId=OPR-1  Qty=1", "ResDetail: ResourceId=TOOL-5  Qty=2", "OpMaterial: MaterialID=MAT-100  Qty=200", "OpMaterial: MaterialID=MAT-110  Qty=100" }, details);
				});
			}
		}

		[Fact]
		public void ScheduleGridIsQueriedByMachine()
		{
			using(new TestEnvironment())
			{
				PlanOutputViewerTests.ShowView("rdoSchedule", delegate(Form view)
				{
					Ui.Click(view, "btnScheduleGrid_Click");
					// The grid form is shown modelessly and kept in a field of the view; Run
					// closes only modal dialogs, so the finally below closes it.
					Form grid = (Form)Ui.Field(view, "scheduleGridForm");
					try
					{
						Assert.True(grid.Visible);
						Assert.Equal(PlanOutputViewerTests.RequestId, Ui.Text(grid, "lblRequestMsgID"));
						((DateTimePicker)Ui.Field(grid, "dateTimePickerMin")).Value = new DateTime(2026, 3, 1);
						((DateTimePicker)Ui.Field(grid, "dateTimePickerMax")).Value = new DateTime(2026, 3, 31);
						((TextBox)Ui.Field(grid, "txtMachineId")).Text = "M-02";
						Ui.Click(grid, "btnQuery_Click");
						// The date range and machine id narrow the schedule rows down to M-02's
						// single row.
						Assert.Equal(1, PlanOutputViewerTests.Rows(grid, "dgSchedule"));
						// The same query runs with Thai as the current culture and must still find
						// the one row.
						PlanOutputViewerTests.InThaiCulture(delegate { Ui.Click(grid, "btnQuery_Click"); });
						Assert.Equal(1, PlanOutputViewerTests.Rows(grid, "dgSchedule"));
						((CheckBox)Ui.Field(grid, "cbNoFilter")).Checked = true;
						Ui.Click(grid, "btnQuery_Click");
						// With filtering turned off, all four schedule rows come back.
						Assert.Equal(4, PlanOutputViewerTests.Rows(grid, "dgSchedule"));
					}
					finally
					{
						grid.Close();
					}
				});
			}
		}

		[Fact]
		public void AScheduleWithoutElementsIsReportedAndNotShown()
		{
			using(new TestEnvironment())
			{
				// ShowFile returns the message box texts; an empty PlannedSchedule yields only
				// this one.
				Assert.Equal(new string[] { "Generated schedule does not contain any elements." }, PlanOutputViewerTests.ShowFile("rdoSchedule", "<NeoDataFile><PlannedSchedule /></NeoDataFile>", false));
			}
		}

		[Fact]
		public void PagesArePrintedInPairsOfTheSpanAndTheNext()
		{
			using(new TestEnvironment())
			{
				PlanOutputViewerTests.ShowView("rdoSchedule", delegate(Form view)
				{
					FrmPlanOutputScheduleViewer form = (FrmPlanOutputScheduleViewer)view;
					Gantt gantt = (Gantt)Ui.Field(view, "gantt1");
					// Without a printer Mono's preview draws no page; the preview is opened only to
					// start the print as the form does, and is closed.
					Ui.Run(delegate { Ui.Click(view, "btnPrintPreview_Click"); });
					DateTime printedFrom = DateTime.MinValue;
					// Each time the date scale draws, its start time is recorded, so every printed
					// page shows which span it held.
					gantt.OnDateScalerDrawString += delegate(DateScaler scaler, DateScalerDrawStringEventArgs e) { printedFrom = scaler.StartTime; };
					// pd_PrintPage is private and taken by reflection, while pd_BeginPrint and
					// pd_EndPrint are called directly.
					MethodInfo printPage = typeof(FrmPlanOutputScheduleViewer).GetMethod("pd_PrintPage", BindingFlags.Instance | BindingFlags.NonPublic);
					List<string> pages = new List<string>();
					// BeginPrint runs first, as in a print job, before any page is asked for.
					form.pd_BeginPrint(null, new PrintEventArgs());
					using(Bitmap paper = new Bitmap(850, 250))
					using(Graphics graphics = Graphics.FromImage(paper))
					{
						PrintPageEventArgs page;
						// The loop ends when no more pages are asked for, or after ten pages, so
						// paging that never ends fails the assert instead of hanging.
						do
						{
							// Margins 200 high leave room for the date scale and one row.
							page = new PrintPageEventArgs(graphics, new Rectangle(0, 0, 800, 200), new Rectangle(0, 0, 850, 250), null);
							printPage.Invoke(form, new object[] { null, page });
							// Each page is recorded as the day and time of its span's start, plus
							// whether the handler asked for another page.
							pages.Add(printedFrom.ToString("dd HH:mm") + (page.HasMorePages ? " more" : " last"));
						}
						while(page.HasMorePages && pages.Count < 10);
					}
					form.pd_EndPrint(null, new PrintEventArgs());
					// With one row per page, the three rows give three bands, and each band is
					// printed twice, for the shown day and then the next, which makes six pages.
					Assert.Equal(new string[] { "03 00:00 more", "04 00:00 more", "03 00:00 more", "04 00:00 more", "03 00:00 more", "04 00:00 last" }, pages.ToArray());
					// After EndPrint the chart is back on the span it had before printing.
					AssertSpan(gantt, new DateTime(2026, 3, 3), new DateTime(2026, 3, 4));
				});
			}
		}
	}
}
