/*
 * Builds icons for core types 0 to 5 and keeps them in weaponDic. The weapon held in
 * GlobalData.user.Weapon is drawn at scale 1.6 and the others at 1.3. The weapon field remembers
 * which icon is enlarged so it can be shrunk after a change. A click asks
 * GlobalGame.exchangeWeapon to swap weapons. A press or long touch shows info, and a release hides
 * it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ContentWeaponUI : MonoBehaviour {

    public GameObject itemIconUI;
    public GameObject infoUI;
    /// <summary>
    /// Holds the type whose icon is currently enlarged. After each change it is synced to
    /// GlobalData.user.Weapon.
    /// </summary>
    GlobalConfig.CoreType weapon;
    Dictionary<GlobalConfig.CoreType, GameObject> weaponDic = new Dictionary<GlobalConfig.CoreType, GameObject>();

	void Start () {
        for (int i = 0; i < 6; i++)
        {
            CoreDataNew data = null;
            // Index 0 gets a locally built core of Common quality instead of a coreDic entry.
            if (i != 0)
            {
                data = GlobalData.coreDic[(GlobalConfig.CoreType)i];
            }
            else
            {
                CoreDataNew core = new CoreDataNew();
                core.Quality = GlobalConfig.QualityType.Common;
                core.CoreType = i;
                data = core;
            }
            GameObject g = Instantiate(itemIconUI);
            g.GetComponent<IconUI>().BuildCore(data);
            g.transform.SetParent(gameObject.transform);
            g.transform.localScale = new Vector2(1.3f, 1.3f);

            weaponDic.Add((GlobalConfig.CoreType)i, g);

            g.GetComponent<HDButton>().onClick.AddListener(() =>
            {
                // Clicking a core of NoColor quality does nothing.
                if (data.Quality != GlobalConfig.QualityType.NoColor)
                {
                    GlobalGame.exchangeWeapon(data, (success) =>
                    {
                        if (success)
                        {
                            // GlobalData.user.Weapon is read after the exchange has finished. This
                            // shrinks the old icon and enlarges the new one, so weapon stays in
                            // sync.
                            weaponDic[weapon].transform.localScale = new Vector2(1.3f, 1.3f);
                            weaponDic[(GlobalConfig.CoreType)GlobalData.user.Weapon].transform.localScale = new Vector2(1.6f, 1.6f);
                            weapon = (GlobalConfig.CoreType)GlobalData.user.Weapon;
                        }
                        else
                        {
                            //交换失败
                            GlobalTips.addTipLite(GlobalCSV.Translate("ExchangeWeaponTipLite"));
                        }
                    });
                }
            });
            g.GetComponent<HDButton>().onDown.AddListener(() =>
            {
                ItemDown(data);
            });
            // The long touch repeats ItemDown, which returns early while the panel is already
            // visible.
            g.GetComponent<HDButton>().onLongTouch.AddListener(() =>
            {
                ItemDown(data);
            });
            g.GetComponent<HDButton>().onUp.AddListener(() =>
            {
                ItemUp();
            });
        }

        // GlobalData.user.Weapon must cast to a key from 0 to 5. Otherwise the indexer throws.
        weaponDic[(GlobalConfig.CoreType)GlobalData.user.Weapon].transform.localScale = new Vector2(1.6f, 1.6f);
        weapon = (GlobalConfig.CoreType)GlobalData.user.Weapon;
    }

    void ItemDown(CoreDataNew data)
    {
        if (infoUI.activeSelf)
        {
            return;
        }
        infoUI.SetActive(true);
        infoUI.GetComponent<InfoUI>().strText.GetComponent<Text>().color = GlobalGame.colorWithQuality(data.Quality);
        infoUI.GetComponent<InfoUI>().Build(weaponDic[(GlobalConfig.CoreType)data.CoreType].GetComponent<IconUI>().infoText, new Vector2(500, 0), 30);
        Vector2 pos = GlobalStatic.positionBase(weaponDic[(GlobalConfig.CoreType)data.CoreType].GetComponent<RectTransform>());
        // The panel is placed 200 units above the icon, at the icon's x from positionBase.
        infoUI.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x, weaponDic[(GlobalConfig.CoreType)data.CoreType].GetComponent<RectTransform>().anchoredPosition.y + 200);
        infoUI.GetComponent<InfoUI>().CheckRect();
    }

    void ItemUp()
    {
        infoUI.SetActive(false);
    }

    public void UpdateWeapon(CoreDataNew cc)
    {
        if (weaponDic.ContainsKey((GlobalConfig.CoreType)cc.CoreType))
        {
            weaponDic[(GlobalConfig.CoreType)cc.CoreType].GetComponent<IconUI>().BuildCore(cc);
        }
    }
    /// <summary>
    /// Acts only if weaponDic has a WeaponNone key. It reads GlobalData.user.Weapon, so that must
    /// already hold the new weapon when this is called.
    /// </summary>
    public void ChangeWeaponToNone()
    {
        if(weaponDic.ContainsKey(GlobalConfig.CoreType.WeaponNone))
        {
            weaponDic[weapon].transform.localScale = new Vector2(1.3f, 1.3f);
            weaponDic[(GlobalConfig.CoreType)GlobalData.user.Weapon].transform.localScale = new Vector2(1.6f, 1.6f);
            weapon = (GlobalConfig.CoreType)GlobalData.user.Weapon;
        }
    }
}
