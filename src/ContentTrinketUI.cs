/*
 * Builds a grid of core icons from GlobalData.coreDic and keeps each icon in trinketDic by type.
 * Pressing an icon shows infoUI with that icon's info text, tinted by quality and placed above the
 * icon. Releasing hides it. UpdateTrinket rebuilds one icon from new core data.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ContentTrinketUI : MonoBehaviour {

    public GameObject itemIconUI;
    public GameObject infoUI;
    Dictionary<GlobalConfig.CoreType, GameObject> trinketDic = new Dictionary<GlobalConfig.CoreType, GameObject>();

    void Start () {

        // Creates seven icons, for core types 101 through 107. The coreDic indexer throws if any
        // of these types is missing.
        for (int i = 101; i < 108; i++)
        {
            CoreDataNew data = GlobalData.coreDic[(GlobalConfig.CoreType)i];
            GameObject g = Instantiate(itemIconUI);
            g.GetComponent<IconUI>().BuildCore(data);
            g.transform.SetParent(gameObject.transform);
            g.transform.localScale = new Vector2(1.3f, 1.3f);

            trinketDic.Add((GlobalConfig.CoreType)i, g);

            // data is declared inside the loop, so each listener keeps its own core.
            g.GetComponent<HDButton>().onDown.AddListener(() =>
            {
                ItemDown(data);
            });
            g.GetComponent<HDButton>().onUp.AddListener(() =>
            {
                ItemUp();
            });
        }
    }

    void ItemDown(CoreDataNew data)
    {
        // A press while the panel is already shown is ignored.
        if (infoUI.activeSelf)
        {
            return;
        }
        infoUI.SetActive(true);
        infoUI.GetComponent<InfoUI>().strText.GetComponent<Text>().color = GlobalGame.colorWithQuality(data.Quality);
        infoUI.GetComponent<InfoUI>().Build(trinketDic[(GlobalConfig.CoreType)data.CoreType].GetComponent<IconUI>().infoText, new Vector2(500,0), 30);
        Vector2 pos = GlobalStatic.positionBase(trinketDic[(GlobalConfig.CoreType)data.CoreType].GetComponent<RectTransform>());
        // The x position comes from positionBase of the icon. The y position is the icon's
        // anchored y plus 200. CheckRect runs after both Build and the positioning.
        infoUI.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x , trinketDic[(GlobalConfig.CoreType)data.CoreType].GetComponent<RectTransform>().anchoredPosition.y + 200);
        infoUI.GetComponent<InfoUI>().CheckRect();
    }

    void ItemUp()
    {
        infoUI.SetActive(false);
    }

    public void UpdateTrinket(CoreDataNew cc)
    {
        // Core types that have no icon are ignored.
        if (trinketDic.ContainsKey((GlobalConfig.CoreType)cc.CoreType))
        {
            trinketDic[(GlobalConfig.CoreType)cc.CoreType].GetComponent<IconUI>().BuildCore(cc);
        }
    }
}
