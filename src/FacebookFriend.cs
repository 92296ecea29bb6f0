/*
 * Keeps a Facebook friend's name and ID for serialization and caches the friend's picture as a PNG
 * named after the ID in persistent storage. The texture field is excluded from serialization, so
 * after loading it is rebuilt lazily from that file.
 */
using UnityEngine;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;
using FullSerializer;


[DataContract]
public class FacebookFriend
{
	[fsIgnore]
	private Texture2D tex;

	[DataMember]
	public string Name;
	[DataMember]
	public string FacebookID;

	public FacebookFriend() {}

	// Pass a texture from FB
	public FacebookFriend(string id, string name, Texture2D tex)
	{
		FacebookID = id;
		Name = name;
		// This assigns through the property, not the field, so constructing a friend with a
		// texture writes its PNG to disk at once.
		Texture = tex;
	}

	public Texture2D Texture
	{		
		get 
		{
			// The 128x128 size is only a placeholder, because LoadImage resizes the texture to the
			// PNG's own dimensions.
			if (tex == null && HasTextureData)
			{
				try
				{
					tex = new Texture2D(128,128);
					tex.LoadImage(File.ReadAllBytes(TexturePath));
				}
				catch(UnityException ex)
				{
					Debug.Log("Restore texture data problem: " + ex.Message);
				}
			}

			return tex;
		}	
		set
		{
			tex = value;

			// Setting null clears only the cached texture and leaves the saved PNG, so the next
			// read reloads it.
			if (tex != null)
			{
				try
				{
					File.WriteAllBytes(TexturePath, tex.EncodeToPNG());
				}
				catch
				{
					Debug.Log("Save texture data problem");
				}
			}
		}
	}

	[fsIgnore]
	private string TexturePath
	{
		get
		{
			
			return Application.persistentDataPath + "/" + FacebookID +".png";
		}
	}

	[fsIgnore]
	public bool HasTextureData
	{
		get { return File.Exists(TexturePath); }
	}
}
