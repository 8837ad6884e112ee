/*
 * Wraps PlayerPrefs in static get/set overload pairs, each pair keyed by one of the string
 * constants below. Values that were never written read as 0 or the default string, so the storage
 * convention sets each default: most flags store 1 for on and start off; Vibrate, Effect,
 * VolumeSound, VolumeBGM and WifiAD store 0 for on and start on; Guest, ShopGift and OldData go
 * only by whether the key exists. Per-item settings build their key by appending an index or enum
 * name to a constant.
 */
using System;

using UnityEngine;

public class GlobalPrefs
{
	static string kUDID = "kUDID";
	static string kUID = "kUID";

	static string kControl = "kControl";
	static string kControlFlip = "kControlFlip";
	static string kLengthMax = "kLengthMax";
	static string kSkinIndex = "kSkinIndex";
	static string kSkillIndex = "kSkillIndex";
	static string kSkillIndex2 = "kSkillIndex2";
	static string kSkillHas = "kSkillHas";
	static string kSkinHas = "kSkinHas";
	static string kName = "kName";
	static string kDate = "kDate";
	static string kDay7Index = "kDay7Index";
	static string kShareURL = "kShareURL";
	static string kShareShortURL = "kShareShortURL";
	static string kVolumeSound = "kVolumeSound";
	static string kVolumeBGM = "kVolumeBGM";
	static string kRate = "kRate";
	static string kTree = "kTree";
	static string kIsForSale = "kIsForSale";
	static string kGuidePurify = "kGuidePurify";
	static string kOldPlayer = "kOldPlayer";
	static string kCheat = "kCheat";
    static string kDifficulty = "kDifficulty";
	static string kEffect = "kEffect";
	static string kVibrate = "kVibrate";
	static string kAutoSellChest = "kAutoSellChest";
	static string kAutoSellMiner = "kAutoSellMiner";
	static string kTeamList = "kTeamList";

	static string kWifiAD = "kWifiAD";
	static string kShareAndroid = "kShareAndroid";
	static string kRateIOS = "kRateIOS";
	static string kCorePeice = "kCorePeice";

	// Version技能开关
	static string kVersionSkill = "kVersionSkill";
	static string kVersionSkillNew = "kVersionSkillNew";

	static string kCloudToken = "kCloudToken";

	static string kAccount = "kAccount";
	static string kToken = "kToken";
	static string kGuest = "kGuest";

	static string kShopGift = "kShopGift";
	static string kOldData = "kOldData";

	/// <summary>
	/// Removing all three keys makes IsAccount and IsGuest return false, makes Account return 0 and
	/// makes Token return the PlayerPrefs default string.
	/// </summary>
	public static void ClearAccount()
	{
		PlayerPrefs.DeleteKey(kAccount);
		PlayerPrefs.DeleteKey(kToken);
		PlayerPrefs.DeleteKey(kGuest);
	}

	public static bool IsAccount()
	{
		return PlayerPrefs.HasKey(kAccount);
	}

	/// <summary>
	/// The id is stored as a string, and uint.TryParse sets aid to 0 when parsing fails, so "42"
	/// gives 42 while "abc" or a negative number gives 0.
	/// </summary>
	public static uint Account()
	{
		if(PlayerPrefs.HasKey(kAccount))
		{
			uint aid = 0;
			uint.TryParse(PlayerPrefs.GetString(kAccount), out aid);
			return aid;
		}

		return 0;
	}

	public static void Account(uint a)
	{
		PlayerPrefs.SetString(kAccount, a.ToString());
	}

	public static string Token()
	{
		return PlayerPrefs.GetString(kToken);
	}

	public static void Token(string t)
	{
		PlayerPrefs.SetString(kToken, t);
	}

	public static bool IsGuest()
	{
		return PlayerPrefs.HasKey(kGuest);
	}

	/// <summary>
	/// IsGuest checks only whether the key exists, so clearing guest state must delete the key;
	/// storing 0 would still read as a guest.
	/// </summary>
	public static void Guest(bool isGuest)
	{
		if(isGuest)
			PlayerPrefs.SetInt(kGuest, 1);
		else
			PlayerPrefs.DeleteKey(kGuest);
	}

	public static void TeamList(int index)
	{
		PlayerPrefs.SetInt(kTeamList, index);
	}

	/// <summary>
	/// Returns true until HideGiftPoint writes the key; the stored value itself is never read.
	/// </summary>
	public static bool ShowGiftPoint()
	{
		return !PlayerPrefs.HasKey(kShopGift);
	}

	public static void HideGiftPoint()
	{
		PlayerPrefs.SetInt(kShopGift, 1);
	}

	/// <summary>
	/// True while kOldData is absent, so it stays true until OldDateOver has been called once.
	/// </summary>
	public static bool OldData()
	{
		return !PlayerPrefs.HasKey(kOldData);
	}

	public static void OldDateOver()
	{
		PlayerPrefs.SetInt(kOldData, 1);
	}

	public static string CloudToken()
	{
		return PlayerPrefs.GetString(kCloudToken);
	}

	public static void CloudToken(string token)
	{
		PlayerPrefs.SetString(kCloudToken, token);
	}

	public static bool RateIOS()
	{
		return PlayerPrefs.GetInt(kRateIOS) == 1;
	}

	public static void RateIOS(bool open)
	{
		PlayerPrefs.SetInt(kRateIOS, open ? 1 : 0);
	}

	public static bool ShareAndroid()
	{
		return PlayerPrefs.GetInt(kShareAndroid) == 1;
	}

	public static void ShareAndroid(bool open)
	{
		PlayerPrefs.SetInt(kShareAndroid, open ? 1 : 0);
	}

	public static bool WifiAD()
	{
		// The meaning is inverted: an absent key or a stored 0 means on, and the setter below
		// writes 0 for open and 1 for closed.
		return !PlayerPrefs.HasKey(kWifiAD) || PlayerPrefs.GetInt(kWifiAD) == 0;
	}

	public static void WifiAD(bool open)
	{
		PlayerPrefs.SetInt(kWifiAD, open ? 0 : 1);
	}

	/// <summary>
	/// Gets the auto sell miner.
	/// </summary>
	/// <returns><c>true</c>, if auto sell miner was gotten, <c>false</c> otherwise.</returns>
	/// <param name="type">Type.</param>
	public static bool AutoSellMiner(GlobalConfig.QualityType type)
	{
		// The key is kAutoSellMiner followed by the QualityType name, so each quality has its own
		// flag, and an unset quality reads as false.
		return PlayerPrefs.GetInt (kAutoSellMiner + type.ToString ()) != 0;
	}

	/// <summary>
	/// Autos the sell miner.
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="auto">If set to <c>true</c> auto.</param>
	public static void AutoSellMiner(GlobalConfig.QualityType type,bool auto)
	{
		PlayerPrefs.SetInt (kAutoSellMiner + type.ToString (), auto ? 1 : 0);
	}

	/// <summary>
	/// Gets the auto sell chest.
	/// </summary>
	/// <returns><c>true</c>, if auto sell chest was gotten, <c>false</c> otherwise.</returns>
	/// <param name="type">Type.</param>
	public static bool AutoSellChest(GlobalConfig.QualityType type)
	{
		// Works like AutoSellMiner, but under the kAutoSellChest prefix, so chest and miner
		// settings for the same quality are stored separately.
		return PlayerPrefs.GetInt (kAutoSellChest + type.ToString ()) != 0;
	}

	/// <summary>
	/// Autos the sell chest.
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="auto">If set to <c>true</c> auto.</param>
	public static void AutoSellChest(GlobalConfig.QualityType type,bool auto)
	{
		PlayerPrefs.SetInt (kAutoSellChest + type.ToString (), auto ? 1 : 0);
	}

	/// <summary>
	/// 核心碎片信息是否显示
	/// </summary>
	/// <returns><c>true</c>, if piece was cored, <c>false</c> otherwise.</returns>
	public static bool CorePiece()
	{
		return PlayerPrefs.GetInt (kCorePeice) == 1;
	}

	/// <summary>
	/// 核心碎片信息
	/// </summary>
	/// <param name="open">If set to <c>true</c> open.</param>
	public static void CorePiece(bool open)
	{
		PlayerPrefs.SetInt (kCorePeice, open ? 1 : 0);
	}

	/*
	 * 震动
	 */ 
	public static bool Vibrate()
	{
		// Inverted flag: 0, including the unset default, means vibration is on, and the setter
		// stores 1 only when it is turned off.
		return PlayerPrefs.GetInt (kVibrate) == 0;
	}

	public static void Vibrate(bool open)
	{
		PlayerPrefs.SetInt (kVibrate, open ? 0 : 1);
	}

	/// <summary>
	/// 特效
	/// </summary>
	/// <returns><c>true</c>, if effect was ised, <c>false</c> otherwise.</returns>
    public static bool Effect()
    {
		// Inverted like Vibrate, so effects count as on until Effect(false) stores 1.
		return PlayerPrefs.GetInt (kEffect) == 0;
    }

	public static void Effect(bool eff)
	{
		PlayerPrefs.SetInt (kEffect, eff ? 0 : 1);
	}
	/// <summary>
	/// 金币瓶难度
	/// </summary>
    public static int Difficulty()
    {
		// Returns 0 when no difficulty has been stored.
		return PlayerPrefs.GetInt(kDifficulty);
    }

    public static void Difficulty(int diff)
    {
        PlayerPrefs.SetInt(kDifficulty, diff);
    }

	public static bool isCheat()
	{
		// Only a stored 1 counts as cheat mode, and any other value reads as false.
		return PlayerPrefs.GetInt (kCheat) == 1 ? true : false;
	}

	public static void isCheat(bool cheat)
	{
		PlayerPrefs.SetInt (kCheat, cheat ? 1 : 0);

	}

	public static int GuidePurify()
	{
		return PlayerPrefs.GetInt(kGuidePurify);
	}

	public static void GuidePurify(int len)
	{
		PlayerPrefs.SetInt(kGuidePurify, len);
	}

	public static int OldPlayer()
	{
		return PlayerPrefs.GetInt(kOldPlayer);
	}

	public static void OldPlayer(int len)
	{
		PlayerPrefs.SetInt(kOldPlayer, len);
	}

	public static bool ControlFlip()
	{
		return PlayerPrefs.GetInt(kControlFlip) == 1 ? true : false;
	}

	public static void ControlFlip(bool flip)
	{
		PlayerPrefs.SetInt (kControlFlip, flip ? 1 : 0);
	}

	public static int LengthMax()
	{
		return PlayerPrefs.GetInt(kLengthMax);
	}

	public static void LengthMax(int len)
	{
		PlayerPrefs.SetInt(kLengthMax, len);
	}

	public static int SkinIndex()
	{
		// If the stored skin is not owned according to SkinHas, index 0 is returned instead; for
		// example, a stored 3 with kSkinHas3 unset gives 0. Index 0 itself comes back even when it
		// is not owned.
		int index = PlayerPrefs.GetInt(kSkinIndex);

		if (!SkinHas (index))
			index = 0;

		return index;
	}

	public static void SkinIndex(int index)
	{
		PlayerPrefs.SetInt (kSkinIndex, index);
	}

	public static string ShareURL()
	{
		return PlayerPrefs.GetString(kShareURL);
	}

	public static void ShareURL(string str)
	{
		PlayerPrefs.SetString(kShareURL, str);
	}

	public static string ShareShortURL()
	{
		return PlayerPrefs.GetString(kShareShortURL);
	}

	public static void ShareShortURL(string str)
	{
		PlayerPrefs.SetString(kShareShortURL, str);
	}

	public static bool VolumeSound()
	{
		// Inverted flag: 0 or unset means sound is on, and VolumeSound(false) stores 1.
		return PlayerPrefs.GetInt(kVolumeSound) == 0;
	}

	public static void VolumeSound(bool open)
	{
		PlayerPrefs.SetInt (kVolumeSound, open ? 0 : 1);
	}

	public static bool VolumeBGM()
	{
		// Follows the same inverted storage as VolumeSound, kept under its own key.
		return PlayerPrefs.GetInt(kVolumeBGM) == 0;
	}

	public static void VolumeBGM(bool open)
	{
		PlayerPrefs.SetInt(kVolumeBGM, open ? 0 : 1);
	}

	public static bool SkinHas(int index)
	{
		// The key is kSkinHas followed by the index, for example "kSkinHas2", and any nonzero
		// stored value counts as owned.
		return PlayerPrefs.GetInt (kSkinHas + index) == 0 ? false : true;
	}

	public static void SkinHas(int index, bool has)
	{
		PlayerPrefs.SetInt (kSkinHas + index, has ? 1 : 0);
	}

	public static string UserName()
	{
		return PlayerPrefs.GetString (kName);
	}

	public static void UserName(string n)
	{
		PlayerPrefs.SetString (kName, n);
	}

	public static string LastDate()
	{
		return PlayerPrefs.GetString(kDate);
	}

	public static void LastDate(string d)
	{
		PlayerPrefs.SetString (kDate, d);
	}

	public static int Day7Index()
	{
		return PlayerPrefs.GetInt (kDay7Index);
	}

	public static void Day7Index(int i)
	{
		PlayerPrefs.SetInt (kDay7Index, i);
	}

	public static bool Day7CanGet()
	{
		// True when the stored date string differs from today's short date string and fewer than 7
		// claims are recorded. The comparison is plain text in the current culture's date format,
		// so Day7Index must be at 0 to 6 for a claim to be allowed.
		return System.DateTime.Now.ToShortDateString() != LastDate() && Day7Index() < 7;
	}


	public static bool VersionSkill()
	{
		// Only a stored 1 enables it, so the feature is off by default.
		int version = PlayerPrefs.GetInt (kVersionSkill);
		return version == 1;
	}

	public static void VersionSkill(bool v)
	{
		PlayerPrefs.SetInt (kVersionSkill,  v ? 1 : 0);
	}

	public static bool VersionSkillNew()
	{
		int version = PlayerPrefs.GetInt (kVersionSkillNew);
		return version == 1;
	}

	public static void VersionSkillNew(bool v)
	{
		PlayerPrefs.SetInt (kVersionSkillNew,  v ? 1 : 0);
	}

	public static bool Tree()
	{
		// Reads as true only when 1 is stored, so it is false until Tree(true) has been called.
		int tree = PlayerPrefs.GetInt (kTree);
		return tree == 1;
	}

	public static void Tree(bool v)
	{
		PlayerPrefs.SetInt (kTree,  v ? 1 : 0);
	}

	/// <summary>
	/// 是否是正式上线版本
	/// </summary>
	/// <returns><c>true</c>, if for sale was ised, <c>false</c> otherwise.</returns>
	public static bool IsForSale()
	{
		// Defaults to false until IsForSale(true) stores 1.
		int isForSale = PlayerPrefs.GetInt (kIsForSale);
		return isForSale == 1;
	}

	/// <summary>
	/// 设置是否是正式上线版本
	/// </summary>
	/// <param name="v">If set to <c>true</c> v.</param>
	public static void IsForSale(bool v)
	{
		PlayerPrefs.SetInt (kIsForSale, v ? 1 : 0);
	}
}
