/*
 * A table cell for one miner group. Build sets the head sprite, name, description and unlock text,
 * then applies the lock state. Update repeats the lock check every frame while the cell is active
 * and has data, so the lock follows the player's progress. A mask click invokes callBack only when
 * one has been set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MinerTypeUI : HDTableViewCell
{
    public GameObject mask;
    public GameObject nameText;
    public GameObject infoText;
    public GameObject countText;
    public GameObject cardIconImage;
    public GameObject lockImage;
    public GameObject lockText;
    public GameObject selectBT;
    public GameObject selectImage;

    private MinerGroupInfo data;
    private Action callBack;

    // Use this for initialization
    void Start () {
		mask.GetComponent<Button>().onClick.AddListener(delegate()
        {
            if (this.callBack != null)
            {
                this.callBack();
            }
        });
	}

    private void Update()
    {
        if (data!=null && this.gameObject.activeInHierarchy)
        {
            this.UpdateUI();
        }
    }

    private void UpdateUI()
    {
        //更新已经开矿的状态
        int ii = GameConfig.minerActiveLayerWithTypeDic[this.data.type];
        // The group is locked when its unlock layer is beyond LayerAll or is 0, and only while it
        // owns no miners. For example, layer 12 with LayerAll 10 and no miners is locked.
        bool isLockType = ((ii > GlobalData.user.LayerAll() || ii == 0) && !(this.data.list.Count > 0));

        this.lockImage.SetActive(isLockType);
        this.mask.GetComponent<Button>().interactable = !isLockType;
    }


    public void Build(MinerGroupInfo info)
    {
        this.data = info;
        this.cardIconImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/head_" + ((int)data.type)) as GameObject).GetComponent<SpriteRenderer>().sprite;
        this.nameText.GetComponent<Text>().text = GlobalCSV.Translate(this.data.type.ToString());
        // Death's description takes seven format arguments, with the min and max also shown
        // divided by 10 to one decimal, so 25 becomes "2.5". Other types take four.
        if (data.type == GlobalConfig.MinerType.Death)
        {
            this.infoText.GetComponent<Text>().text = string.Format(GlobalCSV.Translate("Special" + data.type.ToString()),
                GlobalMath.colorHx16(Color.white),
                string.Empty,
                (GlobalGame.MinerValueMin(GlobalConfig.QualityType.Common) / 10f).ToString("f1"),
                (GlobalGame.MinerValueMax(GlobalConfig.QualityType.Legendary) / 10f).ToString("f1"),
                string.Empty,
                GlobalGame.MinerValueMin(GlobalConfig.QualityType.Common),
                GlobalGame.MinerValueMax(GlobalConfig.QualityType.Legendary));
        }
        else
        {
            this.infoText.GetComponent<Text>().text = string.Format(GlobalCSV.Translate("Special" + data.type.ToString()),
                GlobalMath.colorHx16(Color.white),
                string.Empty,
                GlobalGame.MinerValueMin(GlobalConfig.QualityType.Common),
                GlobalGame.MinerValueMax(GlobalConfig.QualityType.Legendary)
                );
        }
        // Layer 0 shows "Unknown". Otherwise the text is the difficulty name plus the layer modulo
        // difficultyLayerOffset; an offset of 100 and layer 230 gives the name followed by 30.
        int layer = GameConfig.minerActiveLayerWithTypeDic[data.type];
        if (layer == 0)
        {
            this.lockText.GetComponent<Text>().text = GlobalCSV.Translate("Unknown");
        }
        else
        {
            this.lockText.GetComponent<Text>().text = string.Format(GlobalCSV.Translate("MinerUnlock"),
                (GlobalGame.difficulityNameWithLayerAll(layer) + (layer % GameConfig.difficultyLayerOffset))        
                );
        }

        // Applies the lock state right away instead of waiting for the next Update.
        this.UpdateUI();

    }
}
