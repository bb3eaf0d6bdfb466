using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Net;
using System.Text;
using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
	// The export connector's licence state. It is activated only when the licence server has accepted an
	// activation code, and only for this process. The server's answer is one line:
	//   "OK"             activated
	//   "OK yyyy-MM-dd"  a trial licence until that date
	//   "ERROR <message>" refused
	public class ExportConnectorSettings
	{
		#region Member variables

		public const string ProductName = "Export to Database";
		private const string DefaultLicenseServer = "http://localhost:8731/activate";

		private static readonly ExportConnectorSettings m_Instance = new ExportConnectorSettings();
		private IApplication m_LicenseData;
		private bool m_Activated;
		private DateTime? m_TrialEnd;
		private bool m_ExpiredRaised;
		private string m_ActivationCode = String.Empty;

		#endregion

		public static event EventHandler Activated;
		public static event EventHandler Expired;

		public static ExportConnectorSettings Instance => m_Instance;

		// The licence server's address: GALRANIA_LICENSE_SERVER, else the default
		public static string LicenseServer
		{
			get
			{
				string url = Environment.GetEnvironmentVariable("GALRANIA_LICENSE_SERVER");
				return String.IsNullOrEmpty(url) ? DefaultLicenseServer : url;
			}
		}

		public bool IsActivated => m_Activated && !IsExpired;

		public bool IsExpiring => m_Activated && m_TrialEnd.HasValue;

		public bool IsExpired
		{
			get
			{
				bool expired = IsExpiring && DateTime.Today > m_TrialEnd.Value;
				if (expired && !m_ExpiredRaised)
				{
					// Raised once; set first, the handlers read the state again
					m_ExpiredRaised = true;
					Expired?.Invoke(this, EventArgs.Empty);
				}
				return expired;
			}
		}

		// Kofax Express's own licence
		public bool ExpressActivated => m_LicenseData != null && m_LicenseData.IsActivated;

		public string ActivationCode => m_ActivationCode;

		private ExportConnectorSettings()
		{
		}

		// Called by the plug-in's start with the host's licence data
		public void SetLicenseData(IApplication licenseData)
		{
			m_LicenseData = licenseData;
		}

		// Sends the activation code to the licence server; throws with the server's message when it refuses.
		// Returns the message to show on success.
		public string Activate(IApplication licenseData, string code)
		{
			m_ActivationCode = code ?? String.Empty;
			string answer;
			try
			{
				using (WebClient client = new WebClient())
				{
					NameValueCollection values = new NameValueCollection();
					values.Add("product", ProductName);
					values.Add("version", GetType().Assembly.GetName().Version.ToString());
					values.Add("serial", licenseData == null ? String.Empty : licenseData.SerialNumber);
					values.Add("code", m_ActivationCode);
					answer = Encoding.UTF8.GetString(client.UploadValues(LicenseServer, "POST", values));
				}
			}
			catch (WebException exception)
			{
				throw new Exception(String.Format("The activation request failed: {0}", exception.Message));
			}

			string line = answer.Split('\n')[0].Trim();
			if (line == "OK" || line.StartsWith("OK "))
			{
				m_TrialEnd = line.Length > 3 ? DateTime.ParseExact(line.Substring(3).Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture) : (DateTime?)null;
				m_Activated = true;
				m_ExpiredRaised = false;
				Activated?.Invoke(this, EventArgs.Empty);
				return m_TrialEnd.HasValue
					? String.Format("{0} has been activated as a trial until {1:d}.", ProductName, m_TrialEnd.Value)
					: String.Format("{0} has been activated.", ProductName);
			}
			if (line.StartsWith("ERROR")) throw new Exception(line.Substring(5).Trim());
			throw new Exception("Unexpected answer from the licence server: " + line);
		}
	}
}
