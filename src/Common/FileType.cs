using System;
using System.Collections.Generic;
using System.IO;
using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
	// One document converter of the host, as an item of the file type list
	public class FileType
	{
		private readonly IExporter m_Exporter;
		private readonly IJob m_Job;
		private readonly IDictionary<string, string> m_ReleaseData;

		public FileType(IExporter exporter, IJob job, IDictionary<string, string> releaseData)
		{
			m_Exporter = exporter;
			m_Job = job;
			m_ReleaseData = releaseData;
		}

		public Guid Id
		{
			get { return m_Exporter.Id; }
		}

		public string DefaultExtension
		{
			get { return m_Exporter.DefaultExtension; }
		}

		public bool IsCustomizable
		{
			get { return m_Exporter.IsCustomizable; }
		}

		// Shows the converter's own setup
		public void Setup()
		{
			m_Exporter.Setup(m_Job, m_ReleaseData);
		}

		public void SerializeSettings(Stream output)
		{
			m_Exporter.SerializeSettings(output);
		}

		public void DeserializeSettings(Stream input)
		{
			m_Exporter.DeserializeSettings(input);
		}

		// The name shown in the list
		public override string ToString()
		{
			return m_Exporter.Name;
		}
	}
}
