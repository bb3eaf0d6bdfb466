/*
 * Connects to a database through an ODBC data source name, and lists the data source names that
 * the driver manager knows. The constructor builds an OdbcConnection from the DSN, user name and
 * password, and gives it the timeout. It passes that connection to DbConnector together with a
 * text that holds only the DSN and the user. GetDatabases calls odbc32 directly: it allocates an
 * environment handle, sets it to ODBC 3, reads the data sources from the first one on, and frees
 * the handle in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Runtime.InteropServices;
using System.Text;

namespace CB_Database.Db.Odbc
{
	// A database through an ODBC data source
	public class OdbcConnector : DbConnector
	{
		/// <summary>
		/// These are the values that these ODBC API constants have in the ODBC headers.
		/// </summary>
		private const short SQL_HANDLE_ENV = 1;
		private const int SQL_ATTR_ODBC_VERSION = 200;
		private const short SQL_FETCH_NEXT = 1;
		private const short SQL_FETCH_FIRST = 2;

		[DllImport("odbc32.dll")]
		private static extern short SQLAllocHandle(short handleType, IntPtr inputHandle, out IntPtr outputHandle);

		[DllImport("odbc32.dll")]
		private static extern short SQLSetEnvAttr(IntPtr environmentHandle, int attribute, IntPtr value, int stringLength);

		[DllImport("odbc32.dll", CharSet = CharSet.Unicode)]
		private static extern short SQLDataSourcesW(IntPtr environmentHandle, short direction, StringBuilder serverName, short bufferLength1, out short nameLength1, StringBuilder description, short bufferLength2, out short nameLength2);

		[DllImport("odbc32.dll")]
		private static extern short SQLFreeHandle(short handleType, IntPtr handle);

		public OdbcConnector(string logDirectory, string dsn, string userName, string password, int timeout)
			: base(logDirectory, new OdbcConnection(new OdbcConnectionStringBuilder { Dsn = dsn, ["UID"] = userName, ["PWD"] = password }.ConnectionString) { ConnectionTimeout = timeout }, String.Format("DSN={0};UID={1}", dsn, userName), timeout)
		{
		}

		// The data source names that the ODBC driver manager knows
		public static string[] GetDatabases()
		{
			List<string> names = new List<string>();
			IntPtr environment;
			if (0 != SQLAllocHandle(SQL_HANDLE_ENV, IntPtr.Zero, out environment)) return names.ToArray();
			try
			{
				// (IntPtr)3 is SQL_OV_ODBC3, passed as the value itself rather than as a pointer
				// to it; the return code of this call is not checked.
				SQLSetEnvAttr(environment, SQL_ATTR_ODBC_VERSION, (IntPtr)3, 0);
				StringBuilder name = new StringBuilder(256);
				StringBuilder description = new StringBuilder(1024);
				short nameLength, descriptionLength;
				// The first call asks for SQL_FETCH_FIRST and each later call asks for
				// SQL_FETCH_NEXT. The loop casts the return code to ushort, so SQL_ERROR (-1)
				// becomes 65535 and ends the loop just as SQL_NO_DATA (100) does.
				short direction = SQL_FETCH_FIRST;
				// SQL_SUCCESS or SQL_SUCCESS_WITH_INFO until SQL_NO_DATA
				while (1 >= (ushort)SQLDataSourcesW(environment, direction, name, (short)name.Capacity, out nameLength, description, (short)description.Capacity, out descriptionLength))
				{
					names.Add(name.ToString());
					direction = SQL_FETCH_NEXT;
				}
			}
			finally
			{
				SQLFreeHandle(SQL_HANDLE_ENV, environment);
			}
			return names.ToArray();
		}
	}
}
