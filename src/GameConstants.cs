/*
 * Holds fixed game tuning shared statically across the game: vehicle, episode and level counts,
 * unlock prices, per-level time and hit limits, reward amounts, scene names, the save file name
 * and dialog texts.
 */
using UnityEngine;

public class GameConstants : MonoBehaviour {

	public const int  totalVehicles    = 5;
	public const int totalEpisodes        = 2;
	public const int  totalLevelPerEpisode = 8;
	 public static int[]episodesPrices = { 0, 2500  };
	public static int[] vehiclesPrices = { 0, 1000 , 1500 , 2000 , 3000  };
	public static float[] vehiclesTimePrices = { 0F , 300F , 500F  , 1000F, 2000F  };
	/// <summary>
	/// Indexed [episode, level] with two rows of eight, matching totalEpisodes and
	/// totalLevelPerEpisode; for example [1,0] gives 240.
	/// </summary>
	public static float[,] timeForLevels = new float[,] { { 400F, 50  , 60 , 70 , 80, 90 , 100 , 120  }  , { 240 , 260 , 280 , 300 , 320 , 340 , 360 , 380   }  };
	/// <summary>
	/// Also indexed [episode, level], but static and not readonly: collisions with hurdles
	/// decrement entries in place during play.
	/// </summary>
	public static int[,] hitsForLevels = new int[,] { { 1, 2 , 3  , 3 , 3, 4 , 4 , 5  } , { 1, 2 , 3  , 3 , 3, 4 , 4 , 5  }};
	public static int showRateAfter=3;
	public static int VideoAdsFrequency=3;
	public static int LevelBonus = 100;
	public static int LevelfailBonus = 10;
	public static string menusScene="Menus";
	public static string[] scenes = new string[]{"City", "City"};
	/// <summary>
	/// UserData appends this to Application.persistentDataPath to build the save path, so it keeps
	/// its leading slash.
	/// </summary>
	public static string fileName="/data.dat";

	public static bool LevelMenuAdded = true;

	public static string OutOfCoinMessage="Not Enough Coins";
	public static string VehicleUnlockMessage="Do you want to unlock this vehicle?";
	public static string EpisodeUnlockMessage="Do you want to unlock this episode?";
	
	


}
