using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MideVio.Neo.SharedLibrary;
using MideVio.Neo.SharedLibrary.Configuration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NeoTestAdminConsole.Tests
{
	/// <summary>
	/// A temporary home for one test: the queue and service stores of the stand-ins, and log and data
	/// folders, with the shipped settings file beside the program pointing at them. Dispose puts the
	/// shipped settings back.
	/// </summary>
	public class TestEnvironment : IDisposable
	{
		public readonly string Root;
		public readonly string LogPath;
		public readonly string ServiceStore;
		private readonly string shippedSettings;

		public TestEnvironment()
		{
			Root = Path.Combine(Path.GetTempPath(), "neo-test-" + Guid.NewGuid().ToString("N"));
			LogPath = Path.Combine(Root, "Log");
			ServiceStore = Path.Combine(Root, "Services");
			Directory.CreateDirectory(LogPath);
			Directory.CreateDirectory(ServiceStore);
			Environment.SetEnvironmentVariable("NEO_QUEUE_STORE", Path.Combine(Root, "Queues"));
			Environment.SetEnvironmentVariable("NEO_SERVICE_STORE", ServiceStore);
			shippedSettings = File.ReadAllText(ProcessorConfigurationView.SettingsFileName);
			ProcessorSettings settings = ProcessorConfigurationView.GetProcessorSettings();
			settings.LogFilePath = LogPath;
			settings.XmlDataSourcePath = Directory.CreateDirectory(Path.Combine(Root, "Input")).FullName;
			settings.XmlDataDestinationPath = Directory.CreateDirectory(Path.Combine(Root, "Output")).FullName;
			settings.SchemaUri = Path.Combine(Common.GetAppSetupRootDirectory(), "Schema") + Path.DirectorySeparatorChar;
			Common.SaveConfigurationData(settings);
		}

		public void Dispose()
		{
			File.WriteAllText(ProcessorConfigurationView.SettingsFileName, shippedSettings);
			Directory.Delete(Root, true);
		}

		public void InstallService(string name, string status)
		{
			File.WriteAllText(Path.Combine(ServiceStore, name), status);
		}

		public string ServiceStatus(string name)
		{
			return File.ReadAllText(Path.Combine(ServiceStore, name)).Trim();
		}
	}

	/// <summary>
	/// Drives the forms as an operator would: private handlers and fields by name, and the modal
	/// dialogs (message boxes and ShowDialog forms) that a call opens.
	/// </summary>
	public static class Ui
	{
		private static int runLevel;

		public static object Field(object target, string name)
		{
			return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
		}

		public static string Text(object target, string controlName)
		{
			return ((Control)Field(target, controlName)).Text;
		}

		public static void Click(object target, string handlerName)
		{
			target.GetType().GetMethod(handlerName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// Runs the action; each modal dialog it opens is given to onDialog (when set) and then
		/// closed. Returns the text of each message box that was shown.
		/// </summary>
		public static List<string> Run(Action action, Action<Form> onDialog)
		{
			List<string> messages = new List<string>();
			// Dialogs already open belong to an outer Run.
			List<Form> seen = new List<Form>(OpenForms());
			Exception failure = null;
			Form failed = null;
			// Only the innermost Run handles dialogs, so a dialog opened from onDialog is left to
			// the Run that onDialog started.
			int level = ++runLevel;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				if(level != runLevel)
					return;
				// A failed check can leave a control whose exception stops its dialog from closing
				// the first time; it is closed again until it is gone.
				if(failed != null && failed.Visible)
				{
					failed.Close();
					return;
				}
				// One dialog a tick, the newest first: a dialog with a message box open over it does
				// not close until that box is gone.
				List<Form> forms = new List<Form>(OpenForms());
				forms.Reverse();
				foreach(Form form in forms)
				{
					if(!form.Modal || seen.Contains(form))
						continue;
					seen.Add(form);
					string message = MessageBoxText(form);
					Button yes = YesButton(form);
					if(message != null)
						messages.Add(message);
					if(yes != null)
					{
						// The operator confirms what the message box asks.
						yes.PerformClick();
						return;
					}
					if(message == null && onDialog != null && failure == null)
					{
						// An exception must not reach the message loop, which would show it in a
						// dialog of its own; it is thrown again when the action returns.
						try
						{
							onDialog(form);
						}
						catch(Exception ex)
						{
							failure = ex;
							failed = form;
						}
					}
					form.Close();
					return;
				}
			};
			// An exception that a form's event handler lets out goes to the message loop, which
			// would show it in a dialog of its own; it fails the call instead.
			System.Threading.ThreadExceptionEventHandler unhandled = delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
			{
				if(failure == null)
					failure = e.Exception;
			};
			Application.ThreadException += unhandled;
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				runLevel--;
				timer.Stop();
				timer.Dispose();
				Application.ThreadException -= unhandled;
			}
			if(failure != null)
				throw new Exception("A dialog check failed", failure);
			return messages;
		}

		public static List<string> Run(Action action)
		{
			return Run(action, null);
		}

		private static Button YesButton(Form form)
		{
			foreach(Control control in form.Controls)
				if(control is Button && control.Text == "Yes")
					return (Button)control;
			return null;
		}

		private static IEnumerable<Form> OpenForms()
		{
			foreach(Form form in Application.OpenForms)
				yield return form;
		}

		/// <summary>
		/// Mono's message box is a form of its own that keeps its text in a private field.
		/// </summary>
		private static string MessageBoxText(Form form)
		{
			if(form.GetType().Name != "MessageBoxForm")
				return null;
			return (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}
	}
}
