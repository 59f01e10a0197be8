/*
 * Loads ProcessorSettings by deserializing the settings XML file with XmlSerializer, and each call
 * to GetProcessorSettings reads the file again.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using MideVio.Neo.SharedLibrary.Configuration;

namespace MideVio.Neo.SharedLibrary
{
	public enum DataSourceType
	{
		XMLFile,
		DB
	}

	/// <summary>
	/// Reads the processor settings from the settings file beside the program.
	/// </summary>
	public class ProcessorConfigurationView
	{
		/// <summary>
		/// Resolved against the application's base directory, not the working directory, so the
		/// file is found however the program is started.
		/// </summary>
		public static readonly string SettingsFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NeoProcessorSettings.xml");

		public static ProcessorSettings GetProcessorSettings()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ProcessorSettings));
			using(StreamReader reader = new StreamReader(SettingsFileName))
			{
				return (ProcessorSettings)serializer.Deserialize(reader);
			}
		}
	}
}
