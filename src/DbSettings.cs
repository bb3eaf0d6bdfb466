using System;
using CB_Database_3._3;
using GALRANIA.Common;

namespace CB_Database
{

	internal class DbSettings : ISerializable
	{
		internal DatabaseSettings BaseSettings = new DatabaseSettings();
		internal byte[] ImageConverterSettings = new byte[0];

		public Guid TypeId => new Guid("{9F841613-34A2-4a58-8234-DD4F0737AA9D}");

		public string Label => "Db";

		public ISerializable Deserialize(Deserializer reader)
		{
			try
			{
				// A leading version number of 0 is the only format accepted; any other value is
				// treated as a read failure.
				if (reader.ReadInt32() == 0)
				{
					this.BaseSettings = new DatabaseSettings(reader);
					this.ImageConverterSettings = reader.ReadArrayByte();
				}
				else
				{
					throw new Exception("Deserialization: Unexpected version.");
				}
			}
			catch (Exception)
			{
				// Any failure, including an unexpected version or a read error, leaves both fields
				// at their defaults instead of throwing, and the object is still returned.
				this.BaseSettings = new DatabaseSettings();
				this.ImageConverterSettings = new byte[0];
			}
			return this;
		}

		public void Serialize(Serializer writer)
		{
			// Writes the version first, then the two fields, matching the order Deserialize reads
			// them in.
			writer.Write(0);
			this.BaseSettings.Serialize(writer);
			writer.Write(this.ImageConverterSettings);
		}
	}
}
