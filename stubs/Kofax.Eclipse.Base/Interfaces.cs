// Stand-in for the Kofax Express host SDK (Kofax.Eclipse.Base): the interfaces that the
// plug-in calls, with only the members it uses. The host implements them; no logic here.
using System;
using System.Collections.Generic;
using System.IO;

namespace Kofax.Eclipse.Base
{
	/// <summary>The host's own licence data.</summary>
	public interface IApplication
	{
		bool IsActivated { get; }
		string SerialNumber { get; }
	}

	/// <summary>One installed exporter of the host.</summary>
	public interface IExporter
	{
		Guid Id { get; }
		string Name { get; }
		string DefaultExtension { get; }
		bool IsCustomizable { get; }
		void Setup(IJob job, IDictionary<string, string> releaseData);
		void SerializeSettings(Stream output);
		void DeserializeSettings(Stream input);
	}

	/// <summary>An exporter that writes a document to a file.</summary>
	public interface IDocumentOutputConverter : IExporter
	{
	}

	public interface IJob
	{
		IEnumerable<IIndexField> IndexFields { get; }
	}

	public interface IIndexField
	{
		string Label { get; }
	}
}
