/*
 * UI tests for the plan output viewer. Each test runs inside a TestEnvironment and writes a plan
 * output file into the configured XmlDataDestinationPath. It opens the viewer through Ui.Run,
 * picks the first entry in cmbMessageId and a view radio button, and clicks show. It then drives
 * the filter controls of the resulting MDI child and checks grid row counts, labels, report text
 * or the message boxes raised. ShowView and ShowFile share this setup, and the remaining helpers
 * read grids, set date ranges and switch culture for the tests.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MideVio.Neo.SharedLibrary;
using Xunit;

namespace NeoTestAdminConsole.Tests
{
	public class PlanOutputViewerTests
	{
		/// <summary>
		/// The request id contains a backslash. The output file name replaces it with '#', while
		/// the viewer label is expected to show the id unchanged.
		/// </summary>
		internal const string RequestId = @"0f8fad5b-d9cb-469f-a165-70867728950e\17";

		/// <summary>
		/// Puts the sample plan output of a request into XmlDataDestinationPath, opens Tools → View
		/// Plan Output, shows the view the radio button names and hands its child window to check.
		/// </summary>
		internal static void ShowView(string radioButton, Action<Form> check)
		{
			// Reads SamplePlan.K2N from the test output directory, so every ShowView test works on
			// the same sample data and the row counts below depend on it.
			ShowView(radioButton, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SamplePlan.K2N")), check);
		}

		internal static void ShowView(string radioButton, string plan, Action<Form> check)
		{
			// The file name is derived from RequestId with each backslash turned into '#', giving
			// "0f8fad5b-d9cb-469f-a165-70867728950e#17.K2N".
			string outputFile = Path.Combine(ProcessorConfigurationView.GetProcessorSettings().XmlDataDestinationPath, RequestId.Replace("\\", "#") + ".K2N");
			File.WriteAllText(outputFile, plan);
			// Set only as the callback's last step and asserted after Ui.Run returns, so a
			// callback that never runs fails the test instead of passing silently.
			bool checkedView = false;
			Ui.Run(delegate { new FrmPlanOutputViewer().ShowWithFileSelection(); }, delegate(Form viewer)
			{
				((ComboBox)Ui.Field(viewer, "cmbMessageId")).SelectedIndex = 0;
				((RadioButton)Ui.Field(viewer, radioButton)).Checked = true;
				Ui.Click(viewer, "btnShowPlanOutput_Click");
				// Assert.Single requires that showing the plan output left exactly one MDI child,
				// and that child is what the check receives.
				check(Assert.Single(viewer.MdiChildren));
				checkedView = true;
			});
			Assert.True(checkedView);
		}

		/// <summary>
		/// Puts an output file holding the text into XmlDataDestinationPath, shows the view the radio
		/// button names on it, checks whether the view is left on screen and returns the message
		/// boxes shown.
		/// </summary>
		internal static string[] ShowFile(string radioButton, string text, bool shown)
		{
			// Uses a fixed name with no request id, so the test controls the file's whole content,
			// including broken XML.
			File.WriteAllText(Path.Combine(ProcessorConfigurationView.GetProcessorSettings().XmlDataDestinationPath, "Plan.K2N"), text);
			string[] messages = null;
			Ui.Run(delegate { new FrmPlanOutputViewer().ShowWithFileSelection(); }, delegate(Form viewer)
			{
				((ComboBox)Ui.Field(viewer, "cmbMessageId")).SelectedIndex = 0;
				((RadioButton)Ui.Field(viewer, radioButton)).Checked = true;
				// The inner Ui.Run wraps only the click, so the returned array holds just the
				// message boxes raised while showing the view.
				messages = Ui.Run(delegate { Ui.Click(viewer, "btnShowPlanOutput_Click"); }).ToArray();
				// A view counts as shown only if some MDI child is still visible after the click.
				Assert.Equal(shown, Array.Exists(viewer.MdiChildren, delegate(Form child) { return child.Visible; }));
			});
			return messages;
		}

		/// <summary>
		/// Runs the action under a culture whose calendar is not the Gregorian one: its year 2569
		/// is 2026.
		/// </summary>
		internal static void InThaiCulture(Action action)
		{
			// The caller's culture is saved and restored in the finally block, so a failing action
			// does not leave th-TH on the test thread.
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
			try
			{
				action();
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		internal static int Rows(Form view, string gridName)
		{
			// Counts through the bound DataView rather than its table, so the result reflects the
			// filter the last query applied.
			return ((DataView)((DataGrid)Ui.Field(view, gridName)).DataSource).Count;
		}

		/// <summary>
		/// Sets the shared range of 3 to 6 March 2026 used by several queries.
		/// </summary>
		internal static void SetDates(Form view, string minPicker, string maxPicker)
		{
			((DateTimePicker)Ui.Field(view, minPicker)).Value = new DateTime(2026, 3, 3);
			((DateTimePicker)Ui.Field(view, maxPicker)).Value = new DateTime(2026, 3, 6);
		}

		[Fact]
		public void AlertsAreListedAndQueriedByTypeAndDate()
		{
			using(new TestEnvironment())
			{
				ShowView("rdoAlerts", delegate(Form view)
				{
					Assert.Equal(RequestId, Ui.Text(view, "lblRequestMsgId"));
					// The sample holds five alerts before any filter is applied.
					Assert.Equal(5, Rows(view, "dgPlanAlerts"));
					SetDates(view, "dateTimePickerMin", "dateTimePickerMax");
					((ComboBox)Ui.Field(view, "cmbAlertType")).SelectedItem = "Material";
					Ui.Click(view, "btnQuery_Click");
					// Type Material together with the date range leaves one alert.
					Assert.Equal(1, Rows(view, "dgPlanAlerts"));
					// Repeats the query under a non-Gregorian calendar, so the filter must read
					// the pickers' dates the same way in any culture.
					InThaiCulture(delegate { Ui.Click(view, "btnQuery_Click"); });
					Assert.Equal(1, Rows(view, "dgPlanAlerts"));
					((CheckBox)Ui.Field(view, "cbNoFilter")).Checked = true;
					Ui.Click(view, "btnQuery_Click");
					Assert.Equal(5, Rows(view, "dgPlanAlerts"));
				});
			}
		}

		[Fact]
		public void MaterialRequirementsAreQueriedBySupplierAndDates()
		{
			using(new TestEnvironment())
			{
				ShowView("rdoMaterialReq", delegate(Form view)
				{
					Assert.Equal(4, Rows(view, "dgMaterialRequirements"));
					((DateTimePicker)Ui.Field(view, "dtpickerRequiredDateMin")).Value = new DateTime(2026, 3, 1);
					((DateTimePicker)Ui.Field(view, "dtpickerRequiredDateMax")).Value = new DateTime(2026, 3, 31);
					((DateTimePicker)Ui.Field(view, "dtpickerRequiredOrderDateMin")).Value = new DateTime(2026, 3, 1);
					((DateTimePicker)Ui.Field(view, "dtpickerRequiredOrderDateMax")).Value = new DateTime(2026, 3, 31);
					((TextBox)Ui.Field(view, "txtSupplierId")).Text = "SUP-03";
					Ui.Click(view, "btnQuery_Click");
					// Supplier SUP-03 across all of March matches three of the four rows.
					Assert.Equal(3, Rows(view, "dgMaterialRequirements"));
					// The whole last day counts: MAT-100 is required at 06:00 on the 6th.
					((DateTimePicker)Ui.Field(view, "dtpickerRequiredDateMax")).Value = new DateTime(2026, 3, 6);
					// Under th-TH, a maximum of the 6th must still build the filter from the
					// Gregorian date and keep MAT-100.
					InThaiCulture(delegate { Ui.Click(view, "btnQuery_Click"); });
					Assert.Equal(1, Rows(view, "dgMaterialRequirements"));
				});
			}
		}

		[Fact]
		public void AGridShowsRowsAgainAfterAQueryWithoutRowsAndCanBeEnteredEmpty()
		{
			using(new TestEnvironment())
			{
				ShowView("rdoMaterialReq", delegate(Form view)
				{
					DataGrid grid = (DataGrid)Ui.Field(view, "dgMaterialRequirements");
					((TextBox)Ui.Field(view, "txtMaterialId")).Text = "NONE";
					Ui.Click(view, "btnQuery_Click");
					// VisibleRowCount is taken from the grid itself, so it shows what is drawn
					// rather than what the DataView holds.
					Assert.Equal(0, grid.VisibleRowCount);
					((CheckBox)Ui.Field(view, "cbNoFilter")).Checked = true;
					Ui.Click(view, "btnQuery_Click");
					// After an empty result, removing the filter must bring back all four rows.
					Assert.Equal(4, grid.VisibleRowCount);
					((CheckBox)Ui.Field(view, "cbNoFilter")).Checked = false;
					Ui.Click(view, "btnQuery_Click");
					// Focusing a grid that holds no rows must not fail, and the grid must stay
					// empty.
					grid.Focus();
					Assert.Equal(0, grid.VisibleRowCount);
				});
			}
		}

		[Fact]
		public void StockForecastsAreQueriedByQuantity()
		{
			using(new TestEnvironment())
			{
				ShowView("rdoStockForecast", delegate(Form view)
				{
					Assert.Equal(5, Rows(view, "dgStockForecasts"));
					SetDates(view, "dateTimePickerMin", "dateTimePickerMax");
					((TextBox)Ui.Field(view, "txtQuantityMin")).Text = "10";
					Ui.Click(view, "btnQuery_Click");
					Assert.Equal(3, Rows(view, "dgStockForecasts"));
				});
			}
		}

		[Fact]
		public void PerformanceSummaryAndAverageDailySetupTime()
		{
			using(new TestEnvironment())
			{
				ShowView("rdoPerformance", delegate(Form view)
				{
					Assert.Equal(3, Rows(view, "dgPerformanceMeasures"));
					// The total setup time of the sample machines is 9000.
					Assert.Equal("9000", Ui.Text(view, "lblTotalSetupTime"));
					// The expected text is formatted with the current culture, matching a label
					// formatted the same way.
					Assert.Equal((78.25m).ToString(), Ui.Text(view, "lblAvgUtilRate"));
					((TextBox)Ui.Field(view, "txtNumberOfPlanDays")).Text = "4";
					// The Leave handler is invoked directly to recalculate the average: 9000 over
					// 4 days gives 2250.
					Ui.Click(view, "txtNumberOfPlanDays_Leave");
					Assert.Equal("2250", Ui.Text(view, "lblAvgDailySetupTime"));
				});
			}
		}

		[Fact]
		public void PerformanceOfAPlanWithoutMachinesIsShownEmpty()
		{
			using(new TestEnvironment())
			{
				// A PerformanceMeasures element with no machines must show the view and raise no
				// message box.
				Assert.Empty(ShowFile("rdoPerformance", "<NeoDataFile><PerformanceMeasures /></NeoDataFile>", true));
			}
		}

		[Fact]
		public void ShipmentsAreQueriedByCustomer()
		{
			using(new TestEnvironment())
			{
				ShowView("rdoDemandShipments", delegate(Form view)
				{
					Assert.Equal(4, Rows(view, "dgShipments"));
					SetDates(view, "dateTimePickerMin", "dateTimePickerMax");
					((TextBox)Ui.Field(view, "txtCustomerId")).Text = "C-01";
					Ui.Click(view, "btnQuery_Click");
					// Customer C-01 within the date range keeps two of the four shipments.
					Assert.Equal(2, Rows(view, "dgShipments"));
				});
			}
		}

		[Fact]
		public void DataIntegrityAlertsAreQueriedBySeverity()
		{
			using(new TestEnvironment())
			{
				ShowView("rdoDataIntegrityAlerts", delegate(Form view)
				{
					Assert.Equal(4, Rows(view, "dgDataValidationAlerts"));
					((ComboBox)Ui.Field(view, "cmbSeverity")).SelectedItem = "Error";
					Ui.Click(view, "btnQuery_Click");
					// Severity Error keeps two of the four data integrity alerts.
					Assert.Equal(2, Rows(view, "dgDataValidationAlerts"));
				});
			}
		}

		[Fact]
		public void ReportIsShownWithTheRequestIdParameter()
		{
			using(new TestEnvironment())
			{
				ShowView("rdoAlerts", delegate(Form view)
				{
					string shown = null;
					// The report opens as a form of its own; its text is read from the first child
					// control of rptViewer.
					Ui.Run(delegate { Ui.Click(view, "btnShowReport_Click"); }, delegate(Form report)
					{
						shown = ((Control)Ui.Field(report, "rptViewer")).Controls[0].Text;
					});
					Assert.Contains("CRPlanAlerts.rpt", shown);
					// The report must receive the request id unchanged, backslash included, as its
					// pRequestMessageID parameter.
					Assert.Contains("pRequestMessageID = " + RequestId, shown);
					Assert.Contains("MAT-120 falls 35.25 units below its minimum stock", shown);
				});
			}
		}

		[Fact]
		public void AnUnreadableFileIsReportedOnceAndNoViewIsShown()
		{
			using(new TestEnvironment())
			{
				foreach(string radioButton in new string[] { "rdoAlerts", "rdoDataIntegrityAlerts", "rdoSchedule" })
				{
					// Truncated XML must raise exactly one message naming an XmlException and
					// leave no visible view, for each of the three views.
					string message = Assert.Single(ShowFile(radioButton, "<NeoDataFile><PlanAlerts>", false));
					Assert.StartsWith("Error occured while trying to ", message);
					Assert.Contains("XmlException", message);
				}
			}
		}

		[Fact]
		public void AFileThatHasGoneIsReported()
		{
			using(new TestEnvironment())
			{
				string outputFile = Path.Combine(ProcessorConfigurationView.GetProcessorSettings().XmlDataDestinationPath, "Gone.K2N");
				// An empty file is written so the request is listed in cmbMessageId; it is then
				// deleted after the viewer opens, just before the click.
				File.WriteAllText(outputFile, "");
				string[] messages = null;
				Ui.Run(delegate { new FrmPlanOutputViewer().ShowWithFileSelection(); }, delegate(Form viewer)
				{
					((ComboBox)Ui.Field(viewer, "cmbMessageId")).SelectedIndex = 0;
					File.Delete(outputFile);
					messages = Ui.Run(delegate { Ui.Click(viewer, "btnShowPlanOutput_Click"); }).ToArray();
					Assert.Empty(viewer.MdiChildren);
				});
				// The only message expected is the one saying the output file was not generated.
				Assert.Equal(new string[] { "Output file for this request has not been generated." }, messages);
			}
		}
	}
}
