using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using PlexityHide.GTP;
using Xunit;

namespace NeoTestAdminConsole.Tests
{
	public class ScheduleViewerTests
	{
		[Fact]
		public void Probe()
		{
			using(new TestEnvironment())
			{
				PlanOutputViewerTests.ShowView("rdoSchedule", delegate(Form view)
				{
					Gantt gantt = (Gantt)Ui.Field(view, "gantt1");
					Console.WriteLine("area " + gantt.TimeItemArea.ClientRectangle + " screen " + gantt.TimeItemArea.PointToScreen(Point.Empty) + " visible " + view.Visible);
					Console.WriteLine("span " + gantt.DateScaler.StartTime + " " + gantt.DateScaler.StopTime);
					Cursor.Position = gantt.TimeItemArea.PointToScreen(new Point(200, 10));
					Console.WriteLine("mouse " + Control.MousePosition);
					System.Collections.Generic.List<string> m = Ui.Run(delegate { Ui.Click(view, "btnPrintPreview_Click"); }, delegate(Form f) { Console.WriteLine("dialog " + f.GetType() + " printers " + PrinterSettings.InstalledPrinters.Count + " valid " + ((PrintPreviewDialog)f).Document.PrinterSettings.IsValid); ((PrintPreviewDialog)f).Document.PrintPage += delegate { Console.WriteLine("page printed"); }; });
					Console.WriteLine("msgs " + string.Join("|", m.ToArray()));
					Console.WriteLine("firstInx " + Ui.Field(view, "firstInx"));
					PrintPageEventArgs args = new PrintPageEventArgs(Graphics.FromImage(new Bitmap(10, 10)), new Rectangle(0, 0, 800, 200), new Rectangle(0, 0, 850, 250), null);
					Console.WriteLine("args ok");
				});
			}
		}
	}
}
