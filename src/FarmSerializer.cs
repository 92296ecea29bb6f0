using System.IO;
using FullSerializer;
using UnityEngine;

public static class FarmSerializer {
	private static readonly fsSerializer fsSerializer;

	static FarmSerializer() {
		fsSerializer = new fsSerializer();
	}

	public static void Serialize<T>(T data, string fileName) {
		fsData data_;

		// Throws when serialization gives a warning or an error, before the existing file is touched.
		fsSerializer.TrySerialize<T>(data, out data_).AssertSuccessWithoutWarnings();

		// An existing file is deleted first, so the writer starts from an empty file.
		if (File.Exists(Application.persistentDataPath + "/" + fileName)) {
			File.Delete(Application.persistentDataPath + "/" + fileName);
		}

		using (StreamWriter writer = new StreamWriter(Application.persistentDataPath + "/" + fileName)) {
			fsJsonPrinter.CompressedJson(data_, writer);
		}
	}

	public static T Deserialize<T> (string fileName) where T : class
	{
		if (File.Exists(Application.persistentDataPath + "/" + fileName))
		{
			using (StreamReader reader = new StreamReader(Application.persistentDataPath + "/" + fileName))
			{
				T data = null;

				fsData data_;
				fsResult result;
				// A parse or deserialize failure is swallowed; data may then be null or partly
				// filled.
				try
				{
					data_ = fsJsonParser.Parse(reader.ReadToEnd());

					result = fsSerializer.TryDeserialize(data_, ref data);
					result.AssertSuccessWithoutWarnings();
				}
				catch
				{
				}				

				return data;
			}
		}

		// No file returns null, so callers must handle a first run.
		return null;
	}
}
