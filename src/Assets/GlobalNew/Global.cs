/*
 * Holds game-wide settings and progress as statics: enum definitions, resource paths, the player's
 * money and skill multiplier kept encoded through Common.bSF in memory, and the current and
 * highest unlocked level kept in PlayerPrefs. Start registers the instance, reloads the unlocked
 * level and, if a PointBase object with ParametersHQ exists, takes its Cost as the starting money.
 * Every money change is broadcast as PLAYER_MONEY.
 */
using System;
using UnityEngine;

public class Global : MonoBehaviour
{
	public enum UnitType
	{
		Defender,
		Attacker,
		SmallPlatform,
		BigPlatform,
		FlightPlatform
	}

	public enum UnitClass
	{
		LightUnit,
		MediumUnit,
		HeavyUnit,
		FlightUnit,
		UltraHeavyUnit
	}

	public enum ReserchType
	{
		soldierHp,
		soldierArmor,
		soldierSpdShoot,
		carHP,
		carArmor,
		carSpdShoot,
		tankHP,
		tankArmor,
		tankSpdShoot,
		buildingHP,
		buildingArmor
	}

	public enum TypeExplosion
	{
		Base,
		Insanity,
		Spray,
		Upwards
	}

	private static Global _instance;

    public static string ADS_KEY = "YOUR_ADS_KEY";

	private const string DEFAULTH_PLAYER_MONEY = "NDAwMA==";

	private static string playerMoney;

	[SerializeField]
	private static int openingGameLevel;

	private const string KEY_OPENING_GAME_LEVEL = "OpeningGameLevel";

	private const string KEY_CURRENT_LEVEL = "CurrentLevel";

	private static string skillLevelMultipler = "MQ==";

	public static string RES_PATH_ATTACKERS = "Prefabs/Units/Attackers/";

	public static string RES_PATH_DEFENDERS = "Prefabs/Units/Defenders/";

    public static string RES_PATH_UI = "Prefabs/UI/";

	public static int DEF_ADS_POINT = 10;

	public static int DEF_SCENE_ID;

	public static Global Instance => _instance;

	private void Start()
	{
		// -1 is SleepTimeout.NeverSleep, which keeps the screen on.
		Screen.sleepTimeout = -1;
		_instance = this;
		LoadOpeningLevel();
		try
		{
			ParametersHQ component = GameObject.FindGameObjectWithTag("PointBase").GetComponent<ParametersHQ>();
			if (component != null)
			{
				Global.PlayerMoney = component.Cost;
			}
		}
		catch
		{
		}
	}

    private void Update()
    {
        // Forces a full garbage collection every 30th frame.
        if (Time.frameCount % 30 == 0)
            System.GC.Collect();
    }

    public static int GetDefPlayerMoney => Convert.ToInt32(Common.bSF.Decode(DEFAULTH_PLAYER_MONEY));

	public static int CurrentLevel
	{
		get
		{
			return PlayerPrefs.GetInt(KEY_CURRENT_LEVEL, 0);
		}
		set
		{
			PlayerPrefs.SetInt(KEY_CURRENT_LEVEL, value);
		}
	}

	public static int PlayerMoney
	{
		get
		{
			// Each read decodes and parses the stored text again.
			return Convert.ToInt32(Common.bSF.Decode(playerMoney));
		}
		set
		{
			playerMoney = Common.bSF.Encode(value.ToString());
			// Listeners receive the value read back after encoding.
			Messenger<int>.Broadcast("PLAYER_MONEY", PlayerMoney);
		}
	}

	public static int OpeningGameLevel
	{
		get
		{
			// Reloads from PlayerPrefs first, so a value assigned through the setter lasts only
			// until the next read.
			LoadOpeningLevel();
			return openingGameLevel;
		}
		set
		{
			openingGameLevel = value;
		}
	}

	public static double SkillLevelMultipler
	{
		get
		{
			return Convert.ToDouble(Common.bSF.Decode(skillLevelMultipler));
		}
		set
		{
			skillLevelMultipler = Common.bSF.Encode(value.ToString());
		}
	}

	public static bool LoadOpeningLevel()
	{
		try
		{
			if (PlayerPrefs.HasKey(KEY_OPENING_GAME_LEVEL))
			{
				OpeningGameLevel = PlayerPrefs.GetInt(KEY_OPENING_GAME_LEVEL, 1);
			}
			else
			{
				OpeningGameLevel = 1;
			}
			return true;
		}
		catch
		{
			return false;
		}
	}

	public static bool SaveOpeningLevel(int noLevel)
	{
		try
		{
			// Only raises the unlocked level: with OpeningGameLevel 3, noLevel 2 stores 3 and
			// noLevel 1 stores nothing.
			if (noLevel + 1 >= OpeningGameLevel)
			{
				PlayerPrefs.SetInt(KEY_OPENING_GAME_LEVEL, noLevel + 1);
				LoadOpeningLevel();
			}
			return true;
		}
		catch
		{
			return false;
		}
	}
}
