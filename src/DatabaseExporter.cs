using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CB_Database;
using CB_Database.Dialogs;
using GALRANIA.Common;
using Kofax.Eclipse.Base;

namespace CB_Database_3._3
{
	/// <summary>The export connector that Kofax Express creates: it keeps the settings and shows the setup.</summary>
	public class DatabaseExporter
	{
		private DbSettings m_Settings = new DbSettings();

		/// <summary>The folder of the communication log.</summary>
		public static string LogDirectory => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CB_Database", "Log");

		internal DbSettings Settings => m_Settings;

		public bool Setup(IEnumerable<IExporter> exporters, IJob job, IDictionary<string, string> releaseData, IApplication licenseData)
		{
			ExportConnectorSettings.Instance.SetLicenseData(licenseData);

			// Give the chosen converter its settings back
			IExporter converter = exporters.FirstOrDefault(exporter => exporter.Id == m_Settings.BaseSettings.FileType);
			if (null != converter && 0 < m_Settings.ImageConverterSettings.Length)
			{
				using (MemoryStream memoryStream = new MemoryStream(m_Settings.ImageConverterSettings))
				{
					converter.DeserializeSettings(memoryStream);
				}
			}
			// Settings with no known file type take the first document converter
			if (null == converter) m_Settings.BaseSettings.FileType = exporters.First(exporter => exporter is IDocumentOutputConverter).Id;

			using (SetupDialog dlg = new SetupDialog(m_Settings.BaseSettings, LogDirectory, m_Settings.BaseSettings.Log, exporters, job, releaseData, licenseData))
			{
				if (DialogResult.OK != dlg.ShowDialog(m_Settings.BaseSettings.Connected)) return false;
			}

			// Keep the settings of the chosen converter
			converter = exporters.First(exporter => exporter.Id == m_Settings.BaseSettings.FileType);
			using (MemoryStream memoryStream = new MemoryStream())
			{
				converter.SerializeSettings(memoryStream);
				m_Settings.ImageConverterSettings = memoryStream.ToArray();
			}
			return true;
		}

		public void SerializeSettings(Stream output)
		{
			m_Settings.Serialize(new Serializer(output));
		}

		public void DeserializeSettings(Stream input)
		{
			m_Settings.Deserialize(new Deserializer(input));
		}
	}
}
