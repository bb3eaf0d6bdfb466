using System;
using System.Collections.Generic;
using System.IO;

namespace GALRANIA.Common
{
	// Writes values to a stream in the form that Deserializer reads
	public class Serializer
	{
		private readonly BinaryWriter m_Writer;

		public Serializer(Stream stream)
		{
			m_Writer = new BinaryWriter(stream);
		}

		public void Write(int value)
		{
			m_Writer.Write(value);
		}

		public void Write(bool value)
		{
			m_Writer.Write(value);
		}

		// A null string is written as an empty one
		public void Write(string value)
		{
			m_Writer.Write(value ?? String.Empty);
		}

		// The length first, then the bytes; null is written as no bytes
		public void Write(byte[] value)
		{
			if (null == value) value = new byte[0];
			m_Writer.Write(value.Length);
			m_Writer.Write(value);
		}

		public void Write(Guid value)
		{
			m_Writer.Write(value.ToByteArray());
		}

		// The count first, then each key and its value
		public void Write(Dictionary<string, string> value)
		{
			Write(null == value ? 0 : value.Count);
			if (null == value) return;
			foreach (KeyValuePair<string, string> keyValuePair in value)
			{
				Write(keyValuePair.Key);
				Write(keyValuePair.Value);
			}
		}
	}
}
