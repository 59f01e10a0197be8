// Stand-in for the Windows service control manager (System.ServiceProcess), which Mono lacks here.
// A service is installed when the store folder holds a file named after it; the file holds the
// service's status. The folder is NEO_SERVICE_STORE, else "NeoTestAdminConsole/Services" under the
// user's local application data. Nothing runs: Start, Continue and Stop only change the recorded
// status.
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
	public enum ServiceControllerStatus
	{
		Stopped = 1,
		StartPending = 2,
		StopPending = 3,
		Running = 4,
		ContinuePending = 5,
		PausePending = 6,
		Paused = 7
	}

	public class TimeoutException : SystemException
	{
		public TimeoutException(string message) : base(message)
		{
		}
	}

	public class ServiceController : Component
	{
		private string serviceName;

		public ServiceController(string name)
		{
			if(name == null || name.Trim().Length == 0)
				throw new ArgumentException("Invalid service name.");
			this.serviceName = name;
		}

		public string ServiceName
		{
			get { return serviceName; }
		}

		/// <summary>
		/// Throws InvalidOperationException when the service is not installed, as on Windows.
		/// </summary>
		public ServiceControllerStatus Status
		{
			get
			{
				if(!File.Exists(RecordFile))
					throw new InvalidOperationException(string.Format("Service {0} was not found on computer '.'.", serviceName));
				return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllText(RecordFile).Trim());
			}
		}

		public bool CanStop
		{
			get { return Status == ServiceControllerStatus.Running; }
		}

		public void Start()
		{
			if(Status != ServiceControllerStatus.Stopped)
				throw new InvalidOperationException(string.Format("Cannot start service {0} on computer '.'. An instance of the service is already running.", serviceName));
			File.WriteAllText(RecordFile, ServiceControllerStatus.Running.ToString());
		}

		public void Continue()
		{
			if(Status != ServiceControllerStatus.Paused)
				throw new InvalidOperationException(string.Format("Cannot resume {0} service on computer '.'.", serviceName));
			File.WriteAllText(RecordFile, ServiceControllerStatus.Running.ToString());
		}

		public void Stop()
		{
			if(!CanStop)
				throw new InvalidOperationException(string.Format("Cannot stop {0} service on computer '.'.", serviceName));
			File.WriteAllText(RecordFile, ServiceControllerStatus.Stopped.ToString());
		}

		public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
		{
			DateTime giveUp = DateTime.Now + timeout;
			while(Status != desiredStatus)
			{
				if(DateTime.Now >= giveUp)
					throw new TimeoutException("Time out has expired and the operation has not been completed.");
				Thread.Sleep(250);
			}
		}

		private string RecordFile
		{
			get
			{
				string store = Environment.GetEnvironmentVariable("NEO_SERVICE_STORE");
				if(store == null || store.Length == 0)
					store = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Path.Combine("NeoTestAdminConsole", "Services"));
				return Path.Combine(store, serviceName);
			}
		}
	}
}
