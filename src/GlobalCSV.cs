/*
 * Loads two CSV text assets asynchronously into lookup tables: names and translations, each row
 * keyed by its first column. Initialize is a coroutine that must finish before lookups return
 * results; it calls the callback at the end, or at once if already loaded. Lookups index each row
 * by the integer value of GameConfig.language.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GlobalCSV
{
	static Dictionary<string, string[]> nameDic = new Dictionary<string, string[]>();
	static List<string> nameKeyList = new List<string>();
	static Dictionary<string, string[]> translateDic = new Dictionary<string,string[]>();
	/// <summary>
	/// Set only after both files load, so a second Initialize started earlier would load again and
	/// fail on duplicate keys.
	/// </summary>
	static bool IsInit = false;

	public static IEnumerator Initialize(System.Action callback)
	{
		if(IsInit)
		{
			if(callback != null)
				callback();
			Debug.Log("CSV数据已读取");
			yield break;
		}

		Debug.Log("开始CSV数据读取" + Time.time);
		ResourceRequest req = Resources.LoadAsync<TextAsset>("CSV/names");
		while(!req.isDone){
			yield return null;
		}
		TextAsset names = req.asset as TextAsset;
		string[] s = names.text.Split('\n');
		foreach(string ss in s)
		{
			if(ss.Trim().Length == 0)
				continue;
			string[] sEach = ss.Split(',');
			// Dictionary.Add throws if two rows share a first column.
			nameDic.Add(sEach[0], sEach);
			nameKeyList.Add(sEach[0]);
		}

		ResourceRequest reqT = Resources.LoadAsync<TextAsset>("CSV/translate");
		while(!reqT.isDone){
			yield return null;
		}
		TextAsset trans = reqT.asset as TextAsset;
		string[] sT = trans.text.Split('\n');
		foreach(string ssT in sT)
		{
			if(ssT.Trim().Length == 0)
				continue;
			string[] sEach = ssT.Split(',');
			// ASCII commas separate columns, so text commas are stored full-width and restored
			// here; full-width slashes become line breaks in columns 1 and 2, and every row needs
			// at least three columns.
			if(sEach[1].Contains("，"))
				sEach[1] = sEach[1].Replace("，", ",");

			if(sEach[1].Contains("／"))
				sEach[1] = sEach[1].Replace("／", "\n");

			if(sEach[2].Contains("／"))
				sEach[2] = sEach[2].Replace("／", "\n");
			translateDic.Add(sEach[0], sEach);
		}

		Debug.Log("完成CSV数据读取" + Time.time);
		IsInit = true;
		if(callback != null)
			callback();
	}

	public static string RandomNameKey()
	{
		if(nameKeyList.Count <=0)
			return null;

		// Random.Range with ints excludes the upper bound, so any index from 0 to Count-1.
		return nameKeyList[Random.Range(0, nameKeyList.Count)];
	}

	public static string NameWithKey(string key)
	{
		if (nameDic.ContainsKey (key)) {
			// Indexes the full row, so column 0 is the key itself.
			return nameDic [key] [(int)GameConfig.language];
		}
		Debug.LogWarning ("名字未找到Name：" + key);
		return null;
	}

	public static string Translate(string key)
	{
		if (translateDic.ContainsKey (key)) {
			return translateDic [key][(int)GameConfig.language];
		}
		Debug.LogWarning ("翻译失败Key：" + key);
		return null;
	}

}
