using System.Data.SqlClient;

namespace CB_Database.Db.Sql
{
	// A SQL Server database through its connect string
	public class SqlConnector : DbConnector
	{
		public SqlConnector(string logDirectory, string connectString, int timeout)
			: base(logDirectory, CreateConnection(connectString, timeout), HidePassword(connectString), timeout)
		{
		}

		// The connect timeout is the command timeout unless the connect string sets it
		private static SqlConnection CreateConnection(string connectString, int timeout)
		{
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectString);
			if (!builder.ShouldSerialize("Connect Timeout")) builder.ConnectTimeout = timeout;
			return new SqlConnection(builder.ConnectionString);
		}

		// The connect string as logged
		private static string HidePassword(string connectString)
		{
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectString);
			builder.Remove("Password");
			return builder.ConnectionString;
		}
	}
}
