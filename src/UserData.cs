/*
 * Keeps player progress and settings in static fields and persists them to a binary file under the
 * persistent data path. Awake loads the file if it exists, copying values into the statics only
 * when the whole record reads back, then rewrites the file from the statics. Arrays are stored as
 * a length followed by their elements. Selection and session fields such as currentLevel and
 * remainingTimeForLevel are not saved.
 */
#region NameSpaces
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.IO;
#endregion

public class UserData : SingeltonBase<UserData> {

	public static int totalCoins=1000;
	public static bool isSound=true;
	public static bool isAdsRemoved =false;
	public static float TotalPlayTime = 0;
    public static int currentVehicle=0;
	public static int currentEpisode=0;
	public static int currentLevel=0;
	public static bool[] unlockedEpisodes = { true, false };
	public static int[] unlockedLevel = new int[2]{ 0, 0 };
	public static bool[] unlockedVehicles = { true, false, false, false, false };
	public static int highScore=0;
	public static float remainingTimeForLevel=0;
	public static int userControl=0;

	public static bool isRated = false;
	public static int countForRate=0;
	public static int accelerometerFactor=2;//0.steering 1.tilt 2.buttons


	/// <summary>
	/// Snapshot of the saved statics; the byte layout comes from WriteSavedata and ReadSavedata,
	/// not from this class or its attribute.
	/// </summary>
	[Serializable]
	private  class Savedata
	{
		public int highScore=0;
		public int totalCoins;
		public bool isSound;
		public bool isAdsRemoved =false;
		public float TotalPlayTime = 0f;
		public bool[] unlockedEpisodes = { true, false };
		public int[] unlockedLevel = new int[2]{ 0, 0 };
		public bool[] unlockedVehicles = { true, false, false, false, false };
		public int userControl=0;
		public bool isRated = false;
	}
	void Awake()
	{
		LoadData();
	}
	// Use this for initialization
	void Start ()
    {
	    
	}

    // Update is called once per frame
    void Update ()
    {
	
	}
	private void LoadData()
	{
		if (File.Exists(Application.persistentDataPath + GameConstants.fileName))
		{
			FileStream file = File.Open(Application.persistentDataPath +GameConstants.fileName, FileMode.Open);
			// ReadSavedata returns null on any read error, such as a truncated file, which leaves
			// the defaults in place.
			Savedata data = ReadSavedata(new BinaryReader(file));

			if (data != null)
			{
				highScore=data.highScore;
				totalCoins=data.totalCoins;
				isSound=data.isSound;
				isAdsRemoved=data.isAdsRemoved;
				TotalPlayTime=data.TotalPlayTime;
				// Arrays are taken as read, so a stored length other than the defaults gives
				// arrays of that length, and a count of -1 gives null.
				unlockedEpisodes=data.unlockedEpisodes;
				unlockedLevel=data.unlockedLevel;
				unlockedVehicles=data.unlockedVehicles;
				userControl=data.userControl;
				isRated=data.isRated;
			}

			file.Close();
		}
		// Runs whether or not a file existed, so the first launch creates it with default values.
		SaveData();
	}

	public void SaveData()
	{
		// FileMode.Create replaces the whole file on each save.
		FileStream file = File.Open(Application.persistentDataPath +GameConstants.fileName, FileMode.Create);
		
		Savedata data = new Savedata();

		data.highScore=highScore;
		data.totalCoins=totalCoins;
		data.isSound=isSound;
		data.isAdsRemoved=isAdsRemoved;
		data.TotalPlayTime=TotalPlayTime;
		data.unlockedEpisodes=unlockedEpisodes;
		data.unlockedLevel=unlockedLevel;
		data.unlockedVehicles=unlockedVehicles;
		data.userControl=userControl;
		data.isRated=isRated;

		BinaryWriter writer = new BinaryWriter(file);
		WriteSavedata(writer, data);
		writer.Flush();
		file.Close();

	}

	/// <summary>
	/// Order is int high score, int coins, bool sound, bool ads removed, float play time, three
	/// length-prefixed arrays, int control, bool rated; ReadSavedata must read in exactly this
	/// order.
	/// </summary>
	private static void WriteSavedata(BinaryWriter writer, Savedata data)
	{
		writer.Write(data.highScore);
		writer.Write(data.totalCoins);
		writer.Write(data.isSound);
		writer.Write(data.isAdsRemoved);
		writer.Write(data.TotalPlayTime);
		WriteBoolArray(writer, data.unlockedEpisodes);
		WriteIntArray(writer, data.unlockedLevel);
		WriteBoolArray(writer, data.unlockedVehicles);
		writer.Write(data.userControl);
		writer.Write(data.isRated);
	}

	private static Savedata ReadSavedata(BinaryReader reader)
	{
		try
		{
			Savedata data = new Savedata();
			data.highScore=reader.ReadInt32();
			data.totalCoins=reader.ReadInt32();
			data.isSound=reader.ReadBoolean();
			data.isAdsRemoved=reader.ReadBoolean();
			data.TotalPlayTime=reader.ReadSingle();
			data.unlockedEpisodes=ReadBoolArray(reader);
			data.unlockedLevel=ReadIntArray(reader);
			data.unlockedVehicles=ReadBoolArray(reader);
			data.userControl=reader.ReadInt32();
			data.isRated=reader.ReadBoolean();
			return data;
		}
		catch (Exception)
		{
			return null;
		}
	}

	private static void WriteBoolArray(BinaryWriter writer, bool[] values)
	{
		// A null array is written as count -1 with no elements, and ReadBoolArray turns it back
		// into null.
		int count = values == null ? -1 : values.Length;
		writer.Write(count);
		for (int i = 0; i < count; i++)
			writer.Write(values[i]);
	}

	private static void WriteIntArray(BinaryWriter writer, int[] values)
	{
		int count = values == null ? -1 : values.Length;
		writer.Write(count);
		for (int i = 0; i < count; i++)
			writer.Write(values[i]);
	}

	private static bool[] ReadBoolArray(BinaryReader reader)
	{
		int count = ReadCount(reader);
		if (count < 0)
			return null;
		bool[] values = new bool[count];
		for (int i = 0; i < count; i++)
			values[i] = reader.ReadBoolean();
		return values;
	}

	private static int[] ReadIntArray(BinaryReader reader)
	{
		int count = ReadCount(reader);
		if (count < 0)
			return null;
		int[] values = new int[count];
		for (int i = 0; i < count; i++)
			values[i] = reader.ReadInt32();
		return values;
	}

	private static int ReadCount(BinaryReader reader)
	{
		int count = reader.ReadInt32();
		// Each element takes at least one byte, so a count above the stream length cannot be
		// valid; it throws, and ReadSavedata catches this and returns null.
		if (count < -1 || count > reader.BaseStream.Length)
			throw new InvalidDataException();
		return count;
	}
}
