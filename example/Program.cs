// The host's part of Kofax Express, no more: a job, two document converters, release data and the
// host's licence data; it loads the settings file named on the command line, calls the setup and saves on OK.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CB_Database_3._3;
using Kofax.Eclipse.Base;

namespace ExampleHost
{
	public class IndexField : IIndexField
	{
		public string Label { get; set; }
	}

	/// <summary>
	/// Offers the setup three index fields in the order listed.
	/// </summary>
	public class Job : IJob
	{
		public IEnumerable<IIndexField> IndexFields { get; } = new IIndexField[] {
			new IndexField { Label = "Invoice Number" }, new IndexField { Label = "Customer" }, new IndexField { Label = "Invoice Date" } };
	}

	/// <summary>
	/// SerialNumber is what ExportConnectorSettings.Activate sends as "serial", and IsActivated
	/// stays false unless it is set, so ExpressActivated reads false with this host.
	/// </summary>
	public class HostApplication : IApplication
	{
		public bool IsActivated { get; set; }
		public string SerialNumber => "KE-EXAMPLE-0001";
	}

	public class Converter : IDocumentOutputConverter
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
		public string DefaultExtension { get; set; }
		public bool IsCustomizable { get; set; }
		// The converter's own setting
		public bool Searchable;

		/// <summary>
		/// Asks one Yes/No question, with the converter's name as the caption, and keeps the answer
		/// in Searchable; the job and the release data are not used.
		/// </summary>
		public void Setup(IJob job, IDictionary<string, string> releaseData)
		{
			Searchable = DialogResult.Yes == MessageBox.Show("Make the PDF searchable?", Name, MessageBoxButtons.YesNo);
		}

		public void SerializeSettings(Stream output)
		{
			output.WriteByte(Searchable ? (byte)1 : (byte)0);
		}

		public void DeserializeSettings(Stream input)
		{
			// ReadByte gives -1 on an empty stream, so missing settings read as not searchable.
			Searchable = 1 == input.ReadByte();
		}
	}

	public static class Program
	{
		/// <summary>
		/// PDF is the first document converter, which DatabaseExporter.Setup picks when the saved
		/// file type matches no Id.
		/// </summary>
		public static readonly IExporter[] Exporters = new IExporter[] {
			new Converter { Id = new Guid("6C2D3A80-5E1B-4C39-9C1E-2F0C1A1B7D01"), Name = "PDF", DefaultExtension = "PDF", IsCustomizable = true },
			new Converter { Id = new Guid("6C2D3A80-5E1B-4C39-9C1E-2F0C1A1B7D02"), Name = "TIFF", DefaultExtension = "TIF" } };

		/// <summary>
		/// Written in round-trip form ("o") under the key that Utilities.ExportDate parses with
		/// RoundtripKind.
		/// </summary>
		public static readonly Dictionary<string, string> ReleaseData = new Dictionary<string, string> { { "ExportDate", DateTime.Now.ToString("o") } };

		/// <summary>
		/// The Windows Forms dialogs and the clipboard need a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			DatabaseExporter exporter = new DatabaseExporter();
			if (0 < args.Length && File.Exists(args[0]))
			{
				using (FileStream input = File.OpenRead(args[0])) exporter.DeserializeSettings(input);
			}
			// Saves only when the setup closed with OK; File.Create overwrites the file, or
			// creates it when it was missing at start.
			if (exporter.Setup(Exporters, new Job(), ReleaseData, new HostApplication()) && 0 < args.Length)
			{
				using (FileStream output = File.Create(args[0])) exporter.SerializeSettings(output);
			}
		}
	}
}
