/*
 * Shows a single-speaker dialog panel. Build fills the name and text, picks a portrait and mirrors
 * its frame, and stores an optional continuation. The next button runs that continuation if one is
 * set; otherwise it hides the panel.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;

public class DialogUI : MonoBehaviour
{
    public GameObject nextBT;
    public GameObject nameText;
    public GameObject headImage;
    public GameObject dialogText;
    private Action callBack;
    void Start()
    {
        nextBT.GetComponent<Button>().onClick.AddListener(() =>
        {
            if (callBack != null)
            {
                callBack();
            }
            else
            {
                this.gameObject.SetActive(false);
            }
        });
    }
    public void Build(string nameString, string dialogString, GlobalConfig.MinerType type = GlobalConfig.MinerType.Me, Action _callBack = null)
    {
        // The Me type stands for the player. Its portrait comes from the user's Weapon value cast
        // to a miner type, and its frame is flipped with an x scale of -1.
        var right = type == GlobalConfig.MinerType.Me;
        if (right)
        {
            type = (GlobalConfig.MinerType)GlobalData.user.Weapon;
        }
        
        this.gameObject.SetActive(true);
        nameText.GetComponent<Text>().text = nameString;
        dialogText.GetComponent<Text>().text = dialogString;
        headImage.transform.parent.localScale = new Vector3(right ? -1 : 1, 1, 1);
        headImage.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/head_" + (int)type) as GameObject).GetComponent<SpriteRenderer>().sprite;
        // This replaces any earlier callback, so a Build call without one makes the next button
        // simply close the panel.
        callBack = _callBack;
    }
    public void BuildChoose(params ChooseInfo[] chooses)
    {
    }

}
