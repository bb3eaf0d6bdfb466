namespace CB_Database.Db
{
	// A connection to a database as the setup dialog uses it
	public interface IDbConnector
	{
		bool Connected { get; }
		void Close();
		TableName[] GetTables();
		Field[] GetImageFields(TableName table);
		Field[] GetDataFields(TableName table);
	}
}
