namespace CB_Database
{

	internal class DbSettings : GALRANIA.Common.ISerializable
	{
		internal CB_Database_3._3.DatabaseSettings BaseSettings = new CB_Database_3._3.DatabaseSettings();
		internal byte[] ImageConverterSettings = new byte[0];

		public System.Guid TypeId => new System.Guid("{9F841613-34A2-4a58-8234-DD4F0737AA9D}");

		public string Label => "Db";

		public GALRANIA.Common.ISerializable Deserialize(GALRANIA.Common.Deserializer reader)
		{
			try
			{
				if (reader.ReadInt32() == 0)
				{
					this.BaseSettings = new CB_Database_3._3.DatabaseSettings(reader);
					this.ImageConverterSettings = reader.ReadArrayByte();
				}
				else
				{
					throw new System.Exception("Deserialization: Unexpected version.");
				}
			}
			catch (System.Exception)
			{
				this.BaseSettings = new CB_Database_3._3.DatabaseSettings();
				this.ImageConverterSettings = new byte[0];
			}
			return this;
		}

		public void Serialize(GALRANIA.Common.Serializer writer)
		{
			writer.Write(0);
			this.BaseSettings.Serialize(writer);
			writer.Write(this.ImageConverterSettings);
		}
	}
}
