/*
 * Exposes named game settings as static typed properties over the key/value strings loaded by
 * GameConfigMetaDataManager. Each property reads the shared map on every access, with no caching,
 * and converts the string to a float, an int or a list. Missing keys yield -1, -1.0f or null
 * instead of throwing, so GameConfigMetaDataManager.Init must have run for configured values to
 * appear. Lookups use the string values in GameConfigKey, which must match the table's ID column
 * entries.
 */
using System.Collections.Generic;
public class GameConfig
{
    /// <summary>
    /// Constant names and their string values differ in places: MAX_Chariot_LEVEL looks up
    /// "MAX_EQUIP_LEVEL" and UNLOCK_CHARIOT_SLOT looks up "UnlockRoleLevel". Renaming a constant
    /// changes nothing at run time, but changing its string changes which table row is read.
    /// </summary>
    private class GameConfigKey
    {
        public const string HitSoundProbability = "HitSoundProbability";
        public const string BornSoundProbability = "BornSoundProbability";
        public const string BornInterval = "BornInterval";

        public const string ScreenMaxDistance = "ScreenMaxDistance";
        public const string ScreenMonsterNumber = "ScreenMonsterNumber";

        public const string DragHurtCD = "DragHurtCD";

        public const string Gravity = "Gravity";
        public const string Friction = "Friction";
        public const string AirResistance = "AirResistance";
        public const string ReboundLoss = "ReboundLoss";
        public const string DragCoefficient = "DragCoefficient";
        public const string HitBackSpeed = "HitBackSpeed";

        public const string CameraMLeftPos = "CameraMLeftPos";
        public const string CameraMidPos = "CameraMidPos";
        public const string CameraMRightPos = "CameraMRightPos";

        public const string CameraSLeftPos = "CameraSLeftPos";
        public const string CameraSRightPos = "CameraSRightPos";

        public const string GroundReboundLoss = "GroundReboundLoss";
        public const string GroundReboundMinSpeed = "GroundReboundMinSpeed";
		
		public const string MAX_MY_SKILL_COUNT = "MAX_MY_SKILL_COUNT";
		public const string MAX_SKILL_LEVEL = "MAX_SKILL_LEVEL";
		public const string MAX_GUNS_LEVEL = "MAX_GUNS_LEVEL";
		public const string MAX_Chariot_LEVEL = "MAX_EQUIP_LEVEL";
		public const string MAX_VITALITY = "MAX_VITALITY";
		
		public const string DEFAULT_CHAPTER_ID = "DEFAULT_CHAPTER_ID";
		public const string MIN_CHAPTER_ID = "MIN_CHAPTER_ID";
		public const string MAX_CHAPTER_ID = "MAX_CHAPTER_ID";
		
		public const string MAX_SOLODIER_COUNT = "MAX_SOLODIER_COUNT";
		
		public const string DEATH_EFFECT_LIST = "Zombie_DeathEffect";
		
		public const string HIT_BLOOD_EFFECT = "Zombie_HitBloodEffect";
		
		public const string LIM_BLOOD_EFFECT = "Zombie_LimBloodbEffect";
		
		public const string UNLOCK_CHARIOT_SLOT = "UnlockRoleLevel";

		public const string NEWBIE_LEVEL_GUIDEID = "NEWBIE_LEVEL_GUIDEID";
		
		public const string NEWBIE_LEVEL_INVINCIBLE = "NEWBIE_LEVEL_INVINCIBLE";
		
		public const string DEFAULT_SKILL_ID = "Default_Skill_ID";
		public const string DEFAULT_VIRAL_SPEED = "Default_Viral_Speed";
		
		public const string LANGUAGE = "Language";
	}

	/// <summary>
	/// -1.0f here means either that there is no such key or that the parser fell back, so callers
	/// cannot tell those cases from a configured -1.
	/// </summary>
	public static float GroundReboundLoss
    {
        get
        {
            return GetFloatValue(GameConfigKey.GroundReboundLoss);
        }
    }

    public static float GroundReboundMinSpeed
    {
        get
        {
            return GetFloatValue(GameConfigKey.GroundReboundMinSpeed);
        }
    }

    public static float HitBackSpeed
    {
        get
        {
            return GetFloatValue(GameConfigKey.HitBackSpeed);
        }
    }

    public static float DragCoefficient
    {
        get
        {
            return GetFloatValue(GameConfigKey.DragCoefficient);
        }
    }

    public static float Gravity
    {
        get
        {
            return GetFloatValue(GameConfigKey.Gravity);
        }
    }

    public static float Friction
    {
        get
        {
            return GetFloatValue(GameConfigKey.Friction);
        }
    }

    public static float AirResistance
    {
        get
        {
            return GetFloatValue(GameConfigKey.AirResistance);
        }
    }

    public static float ReboundLoss
    {
        get
        {
            return GetFloatValue(GameConfigKey.ReboundLoss);
        }
    }

    public static float ScreenMaxDistance
    {
        get
        {
            return GetFloatValue(GameConfigKey.ScreenMaxDistance);
        }
    }

    /// <summary>
    /// Integer settings follow the same rule and return -1 when the key is missing.
    /// </summary>
    public static int ScreenMonsterNumber
    {
        get
        {
            return GetIntValue(GameConfigKey.ScreenMonsterNumber);
        }
    }

    public static float DragHurtCD
    {
        get
        {
            return GetFloatValue(GameConfigKey.DragHurtCD);
        }
    }

    /// <summary>
    /// Returned as stored, with no clamp to any range applied here.
    /// </summary>
    public static float HitSoundProbability
    {
        get
        {
            return GetFloatValue(GameConfigKey.HitSoundProbability);
        }
    }

    public static float BornSoundProbability
    {
        get
        {
            return GetFloatValue(GameConfigKey.BornSoundProbability);
        }
    }

    public static float BornInterval
    {
        get
        {
            return GetFloatValue(GameConfigKey.BornInterval);
        }
    }

    public static float CameraMLeftPos
    {
        get
        {
            return GetFloatValue(GameConfigKey.CameraMLeftPos);
        }
    }

    public static float CameraMidPos
    {
        get
        {
            return GetFloatValue(GameConfigKey.CameraMidPos);
        }
    }

    public static float CameraMRightPos
    {
        get
        {
            return GetFloatValue(GameConfigKey.CameraMRightPos);
        }
    }

    public static float CameraSLeftPos
    {
        get
        {
            return GetFloatValue(GameConfigKey.CameraSLeftPos);
        }
    }

    public static float CameraSRightPos
    {
        get
        {
            return GetFloatValue(GameConfigKey.CameraSRightPos);
        }
    }

	/// <summary>
	/// Returns -1 when the key is absent, so using it directly as a limit or a size needs a check
	/// first.
	/// </summary>
	public static int MAX_MY_SKILL_COUNT
    {
        get
        {
            return GetIntValue(GameConfigKey.MAX_MY_SKILL_COUNT);
        }
    }
	
	public static int MAX_SKILL_LEVEL
    {
        get
        {
            return GetIntValue(GameConfigKey.MAX_SKILL_LEVEL);
        }
    }
	
	public static int MAX_GUNS_LEVEL
    {
        get
        {
            return GetIntValue(GameConfigKey.MAX_GUNS_LEVEL);
        }
    }

	public static int MAX_Chariot_LEVEL
    {
        get
        {
            return GetIntValue(GameConfigKey.MAX_Chariot_LEVEL);
        }
    }

	public static int MAX_VITALITY
    {
        get
        {
            return GetIntValue(GameConfigKey.MAX_VITALITY);
        }
    }
	
	/// <summary>
	/// The chapter settings are three independent keys, and nothing here checks that
	/// DEFAULT_CHAPTER_ID lies between MIN_CHAPTER_ID and MAX_CHAPTER_ID.
	/// </summary>
	public static int DEFAULT_CHAPTER_ID
    {
        get
        {
            return GetIntValue(GameConfigKey.DEFAULT_CHAPTER_ID);
        }
    }
	
	public static int MIN_CHAPTER_ID
    {
        get
        {
            return GetIntValue(GameConfigKey.MIN_CHAPTER_ID);
        }
    }
	
	public static int MAX_CHAPTER_ID
    {
        get
        {
            return GetIntValue(GameConfigKey.MAX_CHAPTER_ID);
        }
    }
	
	public static int NEWBIE_LEVEL_GUIDEID
    {
        get
        {
            return GetIntValue(GameConfigKey.NEWBIE_LEVEL_GUIDEID);
        }
    }
	
	public static int NEWBIE_LEVEL_INVINCIBLE
    {
        get
        {
            return GetIntValue(GameConfigKey.NEWBIE_LEVEL_INVINCIBLE);
        }
    }
	
	public static int MAX_SOLODIER_COUNT
    {
        get
        {
            return GetIntValue(GameConfigKey.MAX_SOLODIER_COUNT);
        }
    }
	
	/// <summary>
	/// Returns null when the key is missing, so callers must check before iterating. Otherwise the
	/// list comes from TabTableReaderHelper splitting the stored string.
	/// </summary>
	public static List<string> DEATH_EFFECT_LIST
    {
        get
        {
            return GetStringValueList(GameConfigKey.DEATH_EFFECT_LIST);
        }
    }
	
	public static List<string> HIT_BLOOD_EFFECT
    {
        get
        {
            return GetStringValueList(GameConfigKey.HIT_BLOOD_EFFECT);
        }
    }
	
	public static List<string> LIM_BLOOD_EFFECT
    {
        get
        {
            return GetStringValueList(GameConfigKey.LIM_BLOOD_EFFECT);
        }
    }
	
	/// <summary>
	/// Parsed to integers by TabTableReaderHelper.StringToIntList, or null when the key is absent.
	/// </summary>
	public static List<int> UNLOCK_CHARIOT_SLOT
    {
        get
        {
            return GetIntValueList(GameConfigKey.UNLOCK_CHARIOT_SLOT);
        }
    }
	
	public static int DEFAULT_SKILL_ID
    {
        get
        {
            return GetIntValue(GameConfigKey.DEFAULT_SKILL_ID);
        }
    }
	
	public static float DEFAULT_VIRAL_SPEED
    {
        get
        {
            return GetFloatValue(GameConfigKey.DEFAULT_VIRAL_SPEED);
        }
    }
	
	/// <summary>
	/// The integer is cast without a range check, so a missing key gives (eLanguageType)(-1).
	/// </summary>
	public static eLanguageType LANGUAGE
    {
        get
        {	
			return (eLanguageType)(GetIntValue(GameConfigKey.LANGUAGE));
        }
    }
	
	// Support
    static Dictionary<string, string> MetaDataMap
    {
        // Reads the public field of the shared GameConfigMetaDataManager directly, so every
        // property sees that map's current contents.
        get
        {
            return GameConfigMetaDataManager.Instance.mMetaDataMap;
        }
    }

    /// <summary>
    /// Checks ContainsKey first so an absent key gives -1.0f. A present key's string is handed to
    /// StringHelper.StringToFloat with -1.0f as the fallback argument.
    /// </summary>
    static float GetFloatValue(string key)
    {
        if (!MetaDataMap.ContainsKey(key))
        {
            return -1.0f;
        }

        return StringHelper.StringToFloat(MetaDataMap[key], -1.0f);
    }

    /// <summary>
    /// Same shape as GetFloatValue, with -1 as both the missing-key result and the fallback passed
    /// to StringHelper.StringToInt.
    /// </summary>
    static int GetIntValue(string key)
    {
        if (!MetaDataMap.ContainsKey(key))
        {
            return -1;
        }

        return StringHelper.StringToInt(MetaDataMap[key], -1);
    }

    /// <summary>
    /// Returns string.Empty for a missing key and the raw stored string otherwise.
    /// </summary>
    static string GetStringValue(string key)
    {
        if (!MetaDataMap.ContainsKey(key))
        {
            return string.Empty;
        }

        return MetaDataMap[key];
    }
	
	/// <summary>
	/// Starts from null, so the early return for a missing key gives null rather than an empty
	/// list.
	/// </summary>
	static List<string> GetStringValueList(string key)
    {
        List<string> list = null;
		
        if (!MetaDataMap.ContainsKey(key))
        {
            return list;
        }

        list = TabTableReaderHelper.StringToStringList(MetaDataMap[key]);

        return list;
    }
	
	/// <summary>
	/// Integer counterpart of GetStringValueList, with the same null result for a missing key.
	/// </summary>
	static List<int> GetIntValueList(string key)
    {
        List<int> list = null;
		
        if (!MetaDataMap.ContainsKey(key))
        {
            return list;
        }

        list = TabTableReaderHelper.StringToIntList(MetaDataMap[key]);

        return list;
    }
}
