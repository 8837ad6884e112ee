/*
 * Loads a fixed list of Unity Resources assets asynchronously into a static cache and serves them
 * by path. The static constructor creates a GameObject that survives scene loads and adds this
 * component to it, so the static Loading method has an instance on which to run the loadResources
 * coroutine. That coroutine queues every request, polls them each frame while it publishes
 * resourcesLoadProgress, copies the finished assets into the resources dictionary, writes an icon
 * file once, sets IsInit and then invokes the callback. resourceForKey returns null for any path
 * until that copy has happened.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

using System.IO;

public class GlobalResources: MonoBehaviour
{
	private static bool IsInit = false;
	private static Dictionary<string, UnityEngine.Object> resources = new Dictionary<string, UnityEngine.Object>();
	private static Dictionary<string, UnityEngine.Object> resourcesStatic = new Dictionary<string, UnityEngine.Object>();

    static bool loadStatic = false;
    
	public static float resourcesLoadProgress = 0;
	static GameObject resourcesObj;

	/// <summary>
	/// A static constructor runs before the first use of any static member, so the host object
	/// exists before Loading calls GetComponent on it.
	/// </summary>
	static GlobalResources()
	{
		resourcesObj = new GameObject ("GlobalResources");
		DontDestroyOnLoad (resourcesObj);
		resourcesObj.AddComponent<GlobalResources> ();
	}

	/// <summary>
	/// Looks in the loaded resources first and then in resourcesStatic, and logs a warning and
	/// returns null if neither has the key.
	/// </summary>
	public static UnityEngine.Object resourceForKey(string str)
	{
		if (resources.ContainsKey (str)) {
			return resources [str];
		} else if (resourcesStatic.ContainsKey (str)) {
			return resourcesStatic [str];
		} else {
			Debug.LogWarning ("资源未找到: " + str);
		}

		return null;
	}

	public static void Loading(Action callback)
	{
		// The coroutine is started by name, so this string must match the method name
		// loadResources; the callback is passed as its single argument.
		resourcesObj.GetComponent<GlobalResources> ().StartCoroutine ("loadResources", callback);
	}


	/// <summary>
	/// Maps each requested path to its pending request. It belongs to the one host instance, and
	/// Add throws if a path is queued twice.
	/// </summary>
	private Dictionary<string, ResourceRequest> requests = new Dictionary<string, ResourceRequest>();

	void Start ()
	{
	}

	public IEnumerator  loadResources (Action callback)
	{
        // A later call after loading has finished skips the reload and invokes the callback at
        // once, so the same keys are never added to requests again.
        if (IsInit)
        {
            callback.Invoke();
            yield break;
        }
        Debug.Log("开始读取资源"+Time.time);
        //地面
        for (int i = 0; i < 3; i++)
        {
            //图层预置
            addRequestForKey(string.Format("Prefabs/ground_{0}", i));
            addRequestForKey(string.Format("Prefabs/diamond_{0}", i));
            addRequestForKey(string.Format("Prefabs/diamondBoss_{0}", i));
            addRequestForKey(string.Format("Prefabs/ui_main_hp{0}", i));

            //核心碎片
            addRequestForKey(string.Format("Prefabs/pieceBt_{0}", i));
            addRequestForKey(string.Format("Prefabs/pieceDiamond_{0}", i));

            // For each of the three ground indices this adds piece_i_1 to piece_i_6, and the next
            // loop adds map_i_0 to map_i_12, which is 13 maps.
            for (int j = 1; j <= 6; j++)
            {
                addRequestForKey(string.Format("Prefabs/piece_{0}_{1}", i, j));
            }
            addRequestForKey(string.Format("Prefabs/pPiece{0}", i));
            addRequestForKey(string.Format("Prefabs/pBoss{0}", i));

            for (int j = 0; j <= 12; j++)
            {
                addRequestForKey(string.Format("Prefabs/map_{0}_{1}", i, j));
            }

            //宝箱
            for (int j = 1; j < 5; j++)
            {
                // Chest keys put j first while landform keys put i first; for example, i=2 and j=1
                // give "Prefabs/chest_1_2" and "Prefabs/landform_2_1".
                addRequestForKey(string.Format("Prefabs/chest_{0}_{1}", j, i));
                //地形
                addRequestForKey(string.Format("Prefabs/landform_{0}_{1}", i, j));
            }
        }
        //迷雾
        for (int i = 0; i <= 12; i++)
        {
            addRequestForKey(string.Format("Prefabs/fog_{0}", i));
        }

        //采集器
        for (int i = 0; i < 3; i++)
        {
            addRequestForKey(string.Format("Prefabs/mine_{0}", i));
        }
        for (int i = 1; i < 3; i++)
        {
            for (int j = 1; j <= 4; j++)
            {
                // Adds mine_1_1 to mine_1_4 and mine_2_1 to mine_2_4, which is eight keys next to
                // the three plain mine_0 to mine_2.
                addRequestForKey(string.Format("Prefabs/mine_{0}_{1}", i, j));
            }
        }

        for (int i = 0; i < 4; i++)
        {
            addRequestForKey(string.Format("Prefabs/buff_{0}", i));
        }
        for (int i = 0; i < 1; i++)
        {
            addRequestForKey(string.Format("Prefabs/buffIcon_{0}", i));
        }

        for (int i = 0; i < 6; i++)
        {
            addRequestForKey(string.Format("Audio/sound{0}", i));
        }

        for (int i = 0; i < 6; i++)
        {
            addRequestForKey(string.Format("Prefabs/miner_{0}", i));
        }
        for (int i = 0; i < 5; i++)
        {
            //宝箱预置
            addRequestForKey(string.Format("Prefabs/chest_{0}", i));

            //宝箱UI
            addRequestForKey(string.Format("Prefabs/ui_chest_{0}", i));
            addRequestForKey(string.Format("Prefabs/chestUI_{0}", i));
        }
        for (int i = 0; i < 3; i++)
        {
            addRequestForKey(string.Format("Prefabs/ui_skill{0}", i));
        }
        for (int i = 0; i < 6; i++)
        {
            addRequestForKey(string.Format("Prefabs/head_{0}", i));
        }

        // Adds the bare "Prefabs/item_" key and then item_0 to item_35 from the 6*6 loop.
        addRequestForKey("Prefabs/item_");
        for (int i = 0; i < 6 * 6; i++)
        {
            addRequestForKey(string.Format("Prefabs/item_{0}", i));
        }

        for (int i = 0; i < 6; i++)
        {
            addRequestForKey(string.Format("Prefabs/core_{0}", i));
        }
        // Adds core_101 to core_107 in addition to core_0 to core_5 above.
        for (int i = 101; i < 108; i++)
        {
            addRequestForKey(string.Format("Prefabs/core_{0}", i));
        }


        for (int i = 0; i < 3; i++)
        {
            addRequestForKey(string.Format("Prefabs/ui_difficulty{0}", i));
        }
        addRequestForKey("Audio/BGM0");
        addRequestForKey("Audio/BGM1");

        addRequestForKey ("Prefabs/RoomQuad");
		addRequestForKey ("Prefabs/stair");
        addRequestForKey("Prefabs/light");

        addRequestForKey("Material/Gray");

        addRequestForKey("Prefabs/core");
        addRequestForKey("Prefabs/diamond");
        addRequestForKey("Prefabs/crack_0");
        addRequestForKey("Prefabs/crack_1");

        addRequestForKey("Prefabs/goldText");
        addRequestForKey("Prefabs/gold");
        addRequestForKey("Prefabs/goldImage");
        addRequestForKey("Prefabs/pMine");
        addRequestForKey("Prefabs/pStar");
        addRequestForKey("Prefabs/pPlus");
        addRequestForKey("Prefabs/pDirt");
        addRequestForKey("Prefabs/pStone");
        addRequestForKey("Prefabs/pFreeze");
        addRequestForKey("Prefabs/pLava");

        foreach (GameConfig.PayConfig pay in GameConfig.payConfigList)
        {
            // Queues one prefab for each pay config with a non-empty id; two configs with the same
            // id would make the dictionary Add throw.
            if (pay.id != null && pay.id != System.String.Empty)
            {
                addRequestForKey("Prefabs/" + pay.id);
            }
        }
        addRequestForKey("Prefabs/ui_normal_iconTeam");

        bool allDone = true;
        do
        {
            int doneCount = 0;
            allDone = true;
            foreach (KeyValuePair<string, ResourceRequest> keyValue in requests)
            {
                if (!keyValue.Value.isDone)
                {
                    allDone = false;
                }
                else
                {
                    doneCount++;
                }
            }
            // Counts finished requests on every pass; for example, 150 of 300 done gives 0.5. The
            // coroutine yields one frame between passes until all are done.
            resourcesLoadProgress = (float)doneCount / (float)requests.Count;
            if (!allDone)
            {
                yield return 0;
            }
        } while (!allDone);
		foreach (KeyValuePair<string, ResourceRequest> keyValue in requests) {
			// A path with no asset still finishes with a null asset and is stored, so
			// resourceForKey later returns null for it without the warning.
			resources.Add (keyValue.Key,keyValue.Value.asset);
		}

		// Only when the file is absent does it load the icon180 texture, encode it as JPEG and
		// write it to "icon" under persistentDataPath, so this happens only once per install.
		if (!File.Exists (Application.persistentDataPath+"/icon")) {

			ResourceRequest resQ = Resources.LoadAsync<Texture2D> ("icon180");
			while (!resQ.isDone) {
				yield return 0;
			}
			Texture2D image = resQ.asset as Texture2D;
			byte[] pngData = image.EncodeToJPG();

			File.WriteAllBytes  (Application.persistentDataPath+"/icon", pngData);
		}

        Debug.Log("所有资源读取完毕" + Time.time);
		// IsInit is set only after every asset and the icon are ready, just before the callback
		// runs.
		IsInit = true;
        callback.Invoke();
    }

	/// <summary>
	/// Queues one key for each character, so fontName "f" with subNames "ab" queues "fa" and "fb".
	/// </summary>
	private void addRequestForFont(string fontName, string subNames)
	{
		for (int i = 0; i < subNames.Length; i++) {
			string s = fontName + subNames.Substring(i, 1);
            addRequestForKey(s);
		}
	}

	private void addRequestForKey(string key)
	{
		// Null or empty keys are skipped, and a key that is already present makes Add throw.
		if (key != null && key != System.String.Empty) {
			this.requests.Add (key, Resources.LoadAsync (key));
		}
	}
}
