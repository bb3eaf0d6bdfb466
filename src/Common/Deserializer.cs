/*
 * Wraps the stream in a BinaryReader and reads each value in the layout that Serializer writes, so
 * callers must read the same types in the same order as they were written.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace GALRANIA.Common
{
	// Reads back the values that a Serializer wrote, in the same order
	public class Deserializer
	{
		private readonly BinaryReader m_Reader;

		public Deserializer(Stream stream)
		{
			m_Reader = new BinaryReader(stream);
		}

		public int ReadInt32()
		{
			return m_Reader.ReadInt32();
		}

		public bool ReadBoolean()
		{
			return m_Reader.ReadBoolean();
		}

		public string ReadString()
		{
			return m_Reader.ReadString();
		}

		public byte[] ReadArrayByte()
		{
			int length = m_Reader.ReadInt32();
			byte[] value = m_Reader.ReadBytes(length);
			// ReadBytes returns fewer bytes at the end of the stream, so a short read fails here
			// instead of giving a truncated array.
			if (value.Length != length) throw new EndOfStreamException();
			return value;
		}

		public Guid ReadGuid()
		{
			return new Guid(m_Reader.ReadBytes(16));
		}

		public Dictionary<string, string> ReadDictionary()
		{
			Dictionary<string, string> value = new Dictionary<string, string>();
			// A count of zero or less gives an empty dictionary, and a repeated key keeps its last
			// value.
			for (int count = ReadInt32(); 0 < count; count--)
			{
				string key = ReadString();
				value[key] = ReadString();
			}
			return value;
		}
	}
}
