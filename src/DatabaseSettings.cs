/*
 * Holds the setup's values with their defaults and turns them into a versioned binary record and
 * back. Serialize writes a version number and then every field in a fixed order. The Deserializer
 * constructor checks the version and reads the fields in that same order, so a field added to one
 * must be added at the same place in the other. Version 1 keeps the password and the connect
 * string as byte arrays encrypted with the Windows data protection API for the current user, while
 * version 0 kept them as plain strings.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using CB_Database.Db;
using GALRANIA.Common;

namespace CB_Database_3._3
{
	/// <summary>The settings that the setup dialog shows and saves.</summary>
	internal class DatabaseSettings
	{
		internal int DbType = 0;
		internal string Dsn = String.Empty;
		internal string DsnByField = String.Empty;
		internal bool Connected = false;
		internal string UserName = String.Empty;
		internal string Password = String.Empty;
		internal string SqlConnectString = String.Empty;
		internal int Timeout = 15;
		internal bool Log = false;
		/// <summary>
		/// Rebuilt from its name on reading, so a table saved as null comes back as a TableName
		/// with an empty name.
		/// </summary>
		internal TableName Table = new TableName(String.Empty);
		internal bool ConvertBackSlash = false;
		internal bool UseAccessName = false;
		internal int AccessName = 0;
		internal string AccessCustomName = String.Empty;
		internal bool MultiCreate = false;
		internal string MultiCreateField = String.Empty;
		internal string MultiLineNumberField = String.Empty;
		internal string RecordName = String.Empty;
		internal string RecordValue = String.Empty;
		internal string ExportFolder = String.Empty;
		internal bool ImageFileCreate = false;
		internal bool UploadImage = false;
		internal string ImageField = String.Empty;
		internal string Field = String.Empty;
		internal Guid FileType = Guid.Empty;
		/// <summary>
		/// Kept in stored form; for batch "B1" and document 3 it evaluates to "B1_3".
		/// </summary>
		internal string DocumentName = EvaluateDocumentName.DefaultDocumentName;
		internal bool LowercaseExtension = false;
		internal string BackupFolder = String.Empty;
		internal Dictionary<string, string> IndexFieldMapping = new Dictionary<string, string>();
		/// <summary>
		/// In the date format tokens this is year, any one character, month, any one character,
		/// day.
		/// </summary>
		internal string DateFormat = "YYYY?MM?DD";

		internal DatabaseSettings()
		{
		}

		internal DatabaseSettings(Deserializer reader)
		{
			// Version 0 kept the password and the connect string as they were typed
			int version = reader.ReadInt32();
			// Any other version throws before a single field is read.
			if (version != 0 && version != 1) throw new Exception("Deserialization: Unexpected version.");
			DbType = reader.ReadInt32();
			Dsn = reader.ReadString();
			DsnByField = reader.ReadString();
			Connected = reader.ReadBoolean();
			UserName = reader.ReadString();
			// The version decides the layout: a length-prefixed string in version 0, and a
			// length-prefixed byte array read by ReadArrayByte in version 1.
			Password = (0 == version) ? reader.ReadString() : Unprotect(reader.ReadArrayByte());
			SqlConnectString = (0 == version) ? reader.ReadString() : Unprotect(reader.ReadArrayByte());
			Timeout = reader.ReadInt32();
			Log = reader.ReadBoolean();
			Table = new TableName(reader.ReadString());
			ConvertBackSlash = reader.ReadBoolean();
			UseAccessName = reader.ReadBoolean();
			AccessName = reader.ReadInt32();
			AccessCustomName = reader.ReadString();
			MultiCreate = reader.ReadBoolean();
			MultiCreateField = reader.ReadString();
			MultiLineNumberField = reader.ReadString();
			RecordName = reader.ReadString();
			RecordValue = reader.ReadString();
			ExportFolder = reader.ReadString();
			ImageFileCreate = reader.ReadBoolean();
			UploadImage = reader.ReadBoolean();
			ImageField = reader.ReadString();
			Field = reader.ReadString();
			FileType = reader.ReadGuid();
			DocumentName = reader.ReadString();
			LowercaseExtension = reader.ReadBoolean();
			BackupFolder = reader.ReadString();
			IndexFieldMapping = reader.ReadDictionary();
			DateFormat = reader.ReadString();
		}

		internal void Serialize(Serializer writer)
		{
			// Always version 1, so a version 0 record that is read and saved again comes back with
			// its secrets encrypted.
			writer.Write(1);
			writer.Write(DbType);
			writer.Write(Dsn);
			writer.Write(DsnByField);
			writer.Write(Connected);
			writer.Write(UserName);
			writer.Write(Protect(Password));
			writer.Write(Protect(SqlConnectString));
			writer.Write(Timeout);
			writer.Write(Log);
			// The table is null when none is chosen
			writer.Write((Table == null) ? String.Empty : Table.Name);
			writer.Write(ConvertBackSlash);
			writer.Write(UseAccessName);
			writer.Write(AccessName);
			writer.Write(AccessCustomName);
			writer.Write(MultiCreate);
			writer.Write(MultiCreateField);
			writer.Write(MultiLineNumberField);
			writer.Write(RecordName);
			writer.Write(RecordValue);
			writer.Write(ExportFolder);
			writer.Write(ImageFileCreate);
			writer.Write(UploadImage);
			writer.Write(ImageField);
			writer.Write(Field);
			writer.Write(FileType);
			writer.Write(DocumentName);
			writer.Write(LowercaseExtension);
			writer.Write(BackupFolder);
			// The count comes first and then each key and value, which ReadDictionary reads back.
			writer.Write(IndexFieldMapping);
			writer.Write(DateFormat);
		}

		// The secrets are encrypted for the current user
		private static byte[] Protect(string value)
		{
			return ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser);
		}

		// Settings that another user saved give an empty secret, to be typed again
		private static string Unprotect(byte[] value)
		{
			try
			{
				// The null entropy and the CurrentUser scope must match those in Protect, or
				// decryption fails.
				return Encoding.UTF8.GetString(ProtectedData.Unprotect(value, null, DataProtectionScope.CurrentUser));
			}
			catch (CryptographicException)
			{
				return String.Empty;
			}
		}
	}
}
