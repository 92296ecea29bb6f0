/*
 * Saves and loads objects as compressed JSON files in the app's persistent data folder, using one
 * shared FullSerializer instance. Saving replaces any existing file. Loading returns null when the
 * file is missing or when parsing or deserializing fails.
 */
using System.IO;
using FullSerializer;
using UnityEngine;

public static class FarmSerializer {
	private static readonly fsSerializer fsSerializer;

	static FarmSerializer() {
		fsSerializer = new fsSerializer();
	}

	public static void Serialize<T>(T data, string fileName) {
		fsData json;

		// Throws when serialization gives a warning or an error, before the existing file is touched.
		fsSerializer.TrySerialize<T>(data, out json).AssertSuccessWithoutWarnings();

		// The old file is deleted only after serialization succeeded, but an exception during the
		// write that follows can leave the file missing or partial.
		if (File.Exists(Application.persistentDataPath + "/" + fileName)) {
			File.Delete(Application.persistentDataPath + "/" + fileName);
		}

		using (StreamWriter writer = new StreamWriter(Application.persistentDataPath + "/" + fileName)) {
			fsJsonPrinter.CompressedJson(json, writer);
		}
	}

	public static T Deserialize<T> (string fileName) where T : class
	{
		if (File.Exists(Application.persistentDataPath + "/" + fileName))
		{
			using (StreamReader reader = new StreamReader(Application.persistentDataPath + "/" + fileName))
			{
				T data = null;

				fsData json;
				try
				{
					json = fsJsonParser.Parse(reader.ReadToEnd());

					// AssertSuccessWithoutWarnings turns even a warning into an exception, which
					// the empty catch swallows. The result then stays null unless TryDeserialize
					// had already assigned it.
					fsSerializer.TryDeserialize(json, ref data).AssertSuccessWithoutWarnings();
				}
				catch
				{
				}				

				return data;
			}
		}

		return null;
	}
}
