using System;

namespace CB_Database.Db
{
	// A table of the database; shown by its name in the table list
	public class TableName
	{
		private readonly string m_Schema;
		private readonly string m_Name;

		// A table by its name alone, as the settings keep it
		public TableName(string name) : this(String.Empty, name)
		{
		}

		public TableName(string schema, string name)
		{
			m_Schema = schema;
			m_Name = name;
		}

		public string Schema
		{
			get { return m_Schema; }
		}

		public string Name
		{
			get { return m_Name; }
		}

		public override string ToString()
		{
			return m_Name;
		}
	}
}
