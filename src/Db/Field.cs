using System;

namespace CB_Database.Db
{
	// A column of a table; shown by its name and equal to a field or a string of the same name
	public class Field
	{
		private readonly string m_Name;
		private readonly string m_Type;

		public Field() : this(String.Empty, String.Empty)
		{
		}

		public Field(string name, string type)
		{
			m_Name = name;
			m_Type = type;
		}

		public string Name
		{
			get { return m_Name; }
		}

		public string Type
		{
			get { return m_Type; }
		}

		public override string ToString()
		{
			return m_Name;
		}

		public override bool Equals(object obj)
		{
			Field field = obj as Field;
			return String.Equals(m_Name, (null != field) ? field.Name : obj as string);
		}

		public override int GetHashCode()
		{
			return m_Name.GetHashCode();
		}
	}
}
