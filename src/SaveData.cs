/*
 * Keeps a single SaveData that survives scene loads and records the most recent scene index. Save
 * overwrites SaveData.dat under the persistent data path with that index as a 4-byte int. Load
 * reads it back into RecentLevel and leaves RecentLevel unchanged when the file does not exist.
 */
using System;
using System.IO;
using UnityEngine;

public class SaveData : MonoBehaviour {

	public static SaveData save;
	public int RecentLevel;
	
	void Awake(){
		
		// The first instance becomes the static save and persists; any later copy destroys itself.
		if (save == null)
		{
			DontDestroyOnLoad (gameObject);
			save = this;
		}
		
		else if (save != this)
		{
			Destroy (gameObject);
		}
	}

	void Update () {


	}

	public void Save()
	{
		RecentLevel = Application.loadedLevel;

		FileStream file = File.Create (Application.persistentDataPath + "/SaveData.dat");
		PlayerData data = new PlayerData();
		data.RecentLevel = RecentLevel;
		BinaryWriter writer = new BinaryWriter (file);
		writer.Write (data.RecentLevel);
		writer.Close ();

	}

	public void Load()
	{
		if (File.Exists (Application.persistentDataPath + "/SaveData.dat"))
		{
			FileStream file = File.Open (Application.persistentDataPath + "/SaveData.dat", FileMode.Open);
			BinaryReader reader = new BinaryReader (file);
			PlayerData data = new PlayerData();
			data.RecentLevel = reader.ReadInt32 ();
			reader.Close ();

			RecentLevel = data.RecentLevel;
		}
	}
}

[Serializable]
class PlayerData
{
	public int RecentLevel;
}
