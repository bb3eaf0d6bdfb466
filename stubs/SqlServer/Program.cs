// Stand-in for SQL Server: listens on 127.0.0.1 at the port given as the first argument and speaks the part of
// TDS 7.4 that Mono's System.Data.SqlClient uses. A login opens a MariaDB connection (ODBC) with its user, password
// and database; each SQL batch runs there and comes back as NVARCHAR columns.
using System;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, Int32.Parse(args[0]));
			listener.Start();
			while (true)
				new Thread(new Session(listener.AcceptTcpClient()).Run) { IsBackground = true }.Start();
		}
	}

	// One client connection
	public class Session
	{
		private readonly TcpClient m_client;
		private readonly NetworkStream m_stream;
		private readonly MemoryStream m_buffer = new MemoryStream();
		private readonly BinaryWriter m_out;
		private OdbcConnection m_db;

		public Session(TcpClient client)
		{
			m_client = client;
			m_stream = client.GetStream();
			m_out = new BinaryWriter(m_buffer);
		}

		public void Run()
		{
			try
			{
				bool open = true;
				while (open)
				{
					byte[] data = Read(out int type);
					if (data == null)
						break;
					if (type == 0x12)
						PreLogin();
					else if (type == 0x10)
						open = Login(data);
					else if (type == 0x01)
						Batch(data);
					else
						Done(type == 0x06 ? 0x20 : 0, 0); // an attention is acknowledged, anything else ignored
					Send();
				}
			}
			catch (IOException)
			{
			}
			finally
			{
				m_db?.Dispose();
				m_client.Close();
			}
		}

		#region Packets
		// One message: the bodies of its packets up to the one marked end of message
		private byte[] Read(out int type)
		{
			MemoryStream message = new MemoryStream();
			byte[] header = new byte[8];
			type = 0;
			do
			{
				if (!Fill(header))
					return null;
				type = header[0];
				byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
				if (!Fill(body))
					return null;
				message.Write(body, 0, body.Length);
			}
			while ((header[1] & 0x01) == 0);
			return message.ToArray();
		}

		private bool Fill(byte[] buffer)
		{
			for (int got = 0, n; got < buffer.Length; got += n)
				if ((n = m_stream.Read(buffer, got, buffer.Length - got)) <= 0)
					return false;
			return true;
		}

		// Sends what was written as a tabular result in packets of at most 4096 bytes
		private void Send()
		{
			byte[] data = m_buffer.ToArray();
			m_buffer.SetLength(0);
			for (int at = 0, id = 1; at < data.Length; id++)
			{
				int n = Math.Min(4088, data.Length - at);
				byte[] packet = new byte[n + 8];
				packet[0] = 0x04;
				packet[1] = (byte)(at + n == data.Length ? 0x01 : 0x00);
				packet[2] = (byte)((n + 8) >> 8);
				packet[3] = (byte)(n + 8);
				packet[6] = (byte)id;
				Buffer.BlockCopy(data, at, packet, 8, n);
				m_stream.Write(packet, 0, packet.Length);
				at += n;
			}
		}
		#endregion

		#region Messages
		private void PreLogin()
		{
			// VERSION 14.0, ENCRYPTION not supported, INSTOPT ok, MARS off
			m_out.Write(new byte[] { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF,
				14, 0, 0, 0, 0, 0, 0x02, 0x00, 0x00 });
		}

		private bool Login(byte[] data)
		{
			// The password is obfuscated: each byte had its nibbles swapped, then was XORed with 0xA5
			int offset = BitConverter.ToUInt16(data, 44), length = BitConverter.ToUInt16(data, 46) * 2;
			for (int i = offset; i < offset + length; i++)
			{
				int b = data[i] ^ 0xA5;
				data[i] = (byte)(b << 4 | b >> 4);
			}
			string database = Text(data, 68);
			try
			{
				m_db = new OdbcConnection(String.Format("Driver={{MariaDB Unicode}};Server=localhost;Database={0};Uid={1};Pwd={2}",
					database, Text(data, 40), Text(data, 44)));
				m_db.Open();
			}
			catch (OdbcException ex)
			{
				Error(18456, 14, ex.Message);
				Done(0x02, 0);
				return false;
			}
			EnvChange(1, database, String.Empty);
			long start = Begin(0xE3); // collation SQL_Latin1_General_CP1_CI_AS
			m_out.Write(new byte[] { 7, 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 });
			End(start);
			start = Begin(0xAD);
			m_out.Write(new byte[] { 1, 0x74, 0x00, 0x00, 0x04 }); // SQL interface, TDS 7.4 (big-endian)
			BString("Microsoft SQL Server");
			m_out.Write(new byte[] { 14, 0, 0, 0 });
			End(start);
			EnvChange(4, "4096", "4096");
			Done(0, 0);
			return true;
		}

		private void Batch(byte[] data)
		{
			// ALL_HEADERS (its first DWORD is its own length), then the SQL text
			int skip = BitConverter.ToInt32(data, 0);
			try
			{
				using (OdbcCommand command = new OdbcCommand(Encoding.Unicode.GetString(data, skip, data.Length - skip), m_db))
				using (OdbcDataReader reader = command.ExecuteReader())
				{
					bool more;
					do
					{
						long rows = reader.RecordsAffected;
						bool select = reader.FieldCount > 0;
						if (select)
						{
							m_out.Write((byte)0x81);
							m_out.Write((ushort)reader.FieldCount);
							for (int i = 0; i < reader.FieldCount; i++)
							{
								// user type, flags nullable, NVARCHAR(4000) with a collation, name
								m_out.Write(new byte[] { 0, 0, 0, 0, 0x01, 0x00, 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
								BString(reader.GetName(i));
							}
							for (rows = 0; reader.Read(); rows++)
							{
								m_out.Write((byte)0xD1);
								for (int i = 0; i < reader.FieldCount; i++)
								{
									if (reader.IsDBNull(i))
									{
										m_out.Write((ushort)0xFFFF);
										continue;
									}
									byte[] value = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture));
									m_out.Write((ushort)value.Length);
									m_out.Write(value);
								}
							}
						}
						more = reader.NextResult();
						Done((more ? 0x01 : 0) | (rows >= 0 ? 0x10 : 0), rows, select ? 0xC1 : 0xC5); // a SELECT's count is not rows affected
					}
					while (more);
				}
			}
			catch (Exception ex)
			{
				OdbcException odbc = ex as OdbcException;
				Error(odbc != null && odbc.Errors.Count > 0 ? odbc.Errors[0].NativeError : 50000, 16, ex.Message);
				Done(0x02, 0);
			}
		}
		#endregion

		#region Tokens
		// A token with a USHORT length: Begin writes its type and room for the length, End fills it in
		private long Begin(byte token)
		{
			m_out.Write(token);
			m_out.Write((ushort)0);
			return m_buffer.Position;
		}

		private void End(long start)
		{
			long end = m_buffer.Position;
			m_buffer.Position = start - 2;
			m_out.Write((ushort)(end - start));
			m_buffer.Position = end;
		}

		private void EnvChange(byte type, string value, string old)
		{
			long start = Begin(0xE3);
			m_out.Write(type);
			BString(value);
			BString(old);
			End(start);
		}

		private void Error(int number, byte severity, string message)
		{
			long start = Begin(0xAA);
			m_out.Write(number);
			m_out.Write((byte)1);
			m_out.Write(severity);
			m_out.Write((ushort)message.Length);
			m_out.Write(Encoding.Unicode.GetBytes(message));
			BString("SqlServer");
			BString(String.Empty);
			m_out.Write(1);
			End(start);
		}

		private void Done(int status, long rows, int command = 0)
		{
			m_out.Write((byte)0xFD);
			m_out.Write((ushort)status);
			m_out.Write((ushort)command);
			m_out.Write(rows < 0 ? 0L : rows);
		}

		private void BString(string value)
		{
			m_out.Write((byte)value.Length);
			m_out.Write(Encoding.Unicode.GetBytes(value));
		}

		// A LOGIN7 string: its offset and length in characters at position
		private static string Text(byte[] data, int position)
		{
			return Encoding.Unicode.GetString(data, BitConverter.ToUInt16(data, position), BitConverter.ToUInt16(data, position + 2) * 2);
		}
		#endregion
	}
}
