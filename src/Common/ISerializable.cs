using System;

namespace GALRANIA.Common
{
	// An object that writes itself to a Serializer and reads itself back from a Deserializer
	public interface ISerializable
	{
		// Identifies the kind of data, e.g. on the clipboard
		Guid TypeId { get; }

		// A short readable name of the data
		string Label { get; }

		ISerializable Deserialize(Deserializer reader);

		void Serialize(Serializer writer);
	}
}
