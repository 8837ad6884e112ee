/*
 * Drives one difficulty tile. Build stores the type and callback, disables the button when there
 * is no callback, sets the name and background for concrete types, and then calls UpdateUI.
 * UpdateUI locks tiles above the user's difficulty and shows the current layer or a pass label on
 * unlocked ones. A click hands the tile's type and lock state to the callback.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

public class FloorUI : MonoBehaviour
{
    public GameObject floorText;
    public GameObject difficultyText;
    public GameObject lockImage;
    private bool isLock;
    private GlobalConfig.DifficultyType type;
    private Action<GlobalConfig.DifficultyType, bool> callback;
    void Start()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(() =>
        {
            if (callback != null)
            {
                callback(type, isLock);
            }
        });
    }

    public void UpdateUI()
    {

        // For example, with the user's Difficulty at 2, a type-3 tile is locked and a type-2 tile
        // is not. The All tile is never locked.
        isLock = (GlobalData.user.Difficulty < (int)type) && type != GlobalConfig.DifficultyType.All;
        lockImage.SetActive(isLock);
        floorText.SetActive(!isLock);
        // activeInHierarchy also depends on the parents, so while an ancestor is inactive the text
        // is left as it was.
        if (floorText.activeInHierarchy)
        {
            // The layer is shown for the All tile, the tile matching the user's difficulty, and
            // the Endless tile once Difficulty is at least 5. Every other unlocked tile shows the
            // Pass label.
            if (type == GlobalConfig.DifficultyType.All || (int)type == GlobalData.user.Difficulty || (type == GlobalConfig.DifficultyType.Endless && GlobalData.user.Difficulty >= 5))
            {
                floorText.GetComponent<Text>().text = string.Format(GlobalCSV.Translate("Layer"), GlobalData.user.Layer);
                // For these tiles, the name and background follow the user's current progress
                // instead of the tile's own type. This is because UpdateImage() defaults to All,
                // which reads GlobalData.user.Difficulty.
                difficultyText.GetComponent<Text>().text = GlobalGame.difficulityNameWithLayerAll(GlobalData.user.LayerAll());
                UpdateImage();
            }
            else
            {
                floorText.GetComponent<Text>().text = GlobalCSV.Translate("Pass");
            }

        }
    }
    /// <summary>
    /// A null callback makes the button non-interactable, but the tile still refreshes normally.
    /// </summary>
    public void Build(GlobalConfig.DifficultyType _type, Action<GlobalConfig.DifficultyType, bool> _callback)
    {
        type = _type;
        callback = _callback;
        if (callback == null)
        {
            gameObject.GetComponent<Button>().interactable = false;
        }
        if (type != GlobalConfig.DifficultyType.All)
        {
            difficultyText.GetComponent<Text>().text = GlobalCSV.Translate(type.ToString());
            UpdateImage(type);
        }
        UpdateUI();
    }
    /// <summary>
    /// Maps a difficulty number to one of three background sprites. Values 0 to 2 give index 0 and
    /// 3 to 4 give index 1; anything else, including negatives, gives index 2. For example, 4 loads
    /// Prefabs/ui_difficulty1.
    /// </summary>
    private void UpdateImage(GlobalConfig.DifficultyType dif = GlobalConfig.DifficultyType.All)
    {
        var index = 0;
        switch (dif == GlobalConfig.DifficultyType.All ? GlobalData.user.Difficulty : (int)dif)
        {
            case 0:
            case 1:
            case 2:
                index = 0;
                break;
            case 3:
            case 4:
                index = 1;
                break;
            default:
                index = 2;
                break;
        }
        GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/ui_difficulty" + index) as GameObject).GetComponent<SpriteRenderer>().sprite;
    }
}
