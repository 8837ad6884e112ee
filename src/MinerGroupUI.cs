/*
 * Header cell for a miner group. It shows the group's name, entry count and lock state, and a
 * click on its mask button runs the callback given to Build. While the game is playing, Update
 * calls UpdateUI every frame.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System;

public class MinerGroupUI : HDTableViewCell
{
	public GameObject mask;
	public GameObject nameText;
	public GameObject countText;

	public GameObject lockImage;
	public GameObject lockText;
	public GameObject selectBT;
	public GameObject selectImage;

	MinerGroupInfo data;

	Action callBack;
	// Use this for initialization
	void Start ()
	{
		mask.GetComponent<Button>().onClick.AddListener(() =>
		{
			if (callBack != null)
			{
				callBack();
			}
		});
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (!GlobalGame.isPlaying)
		{ 
			return;
		}
		if (data != null &&
		    gameObject.activeInHierarchy)
		{
			UpdateUI();
		}
	}

	void UpdateUI()
	{
		int layer = GameConfig.minerActiveLayerWithTypeDic[data.type];
		// A group is unlocked once its non-zero activation layer is reached, or as soon as it has
		// any entries. A locked group's mask button cannot be clicked.
		bool unLock = (layer <= GlobalData.user.LayerAll() && layer != 0) || data.list.Count > 0;
		lockImage.SetActive(!unLock);
		mask.GetComponent<Button>().interactable = (unLock);
		// An empty group is forced closed. Its select image turns 90 degrees while the group is
		// shown.
		if (data.list.Count == 0)
		{
			data.isShow = false;
		}
		selectImage.transform.rotation = Quaternion.AngleAxis(data.isShow ? 90 : 0, Vector3.back);
		countText.GetComponent<Text>().text = data.list.Count.ToString();
		countText.SetActive(unLock);
	}

	public void Build(MinerGroupInfo info, Action call)
	{
		data = info;
		callBack = call;
		nameText.GetComponent<Text>().text = GlobalCSV.Translate(data.type.ToString());
		int layer = GameConfig.minerActiveLayerWithTypeDic[data.type];
		if (layer == 0)
		{
			lockText.GetComponent<Text>().text = GlobalCSV.Translate("Unknown");
		}
		else
		{
			// Layer 0 shows "Unknown". Any other layer shows the difficulty name plus its position
			// within that difficulty. For example, with an offset of 10, layer 23 shows position
			// 3.
			lockText.GetComponent<Text>().text = String.Format(GlobalCSV.Translate("MinerUnlock"), GlobalGame.difficulityNameWithLayerAll(layer) + (layer - (layer - 1) / GameConfig.difficultyLayerOffset * GameConfig.difficultyLayerOffset));
		}
		UpdateUI();
    }
}
