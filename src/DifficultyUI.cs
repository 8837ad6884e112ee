/*
 * Shows a panel of six difficulty tiles, cloned from the floorUI template in Start. Each tile is
 * built with a null callback, so FloorUI makes its button non-interactable, and clicking the panel
 * itself hides it. Show activates the panel and then refreshes every tile. Update calls
 * UpdateEffect only while the game is playing and the panel is active.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class DifficultyUI : MonoBehaviour
{
    public GameObject mask;
    public GameObject nameText;
    public GameObject effectImage;
    public GameObject floorUI;
    private List<GameObject> difficultyList = new List<GameObject>();
    private bool effectInit = false;
    private Sequence EffectSeq;
    private Tweener EffectTweener;
    // Use this for initialization
    void Start()
    {
        nameText.SetActive(false);
        this.gameObject.GetComponent<Button>().onClick.AddListener(() =>
        {
            this.gameObject.SetActive(false);
        });
        // Indexes 0 to 5 are cast directly to DifficultyType, one tile per value.
        for (var i = 0; i < 6; i++)
        {
            var g = GameObject.Instantiate(floorUI);
            g.transform.SetParent(mask.transform);
            g.transform.localScale = Vector3.one;
            // After reparenting, this keeps the anchored x and y but forces z to 0.
            g.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(g.GetComponent<RectTransform>().anchoredPosition3D.x, g.GetComponent<RectTransform>().anchoredPosition3D.y, 0);
            g.GetComponent<FloorUI>().Build((GlobalConfig.DifficultyType)i, null);
            difficultyList.Add(g);
        }
    }
    private void EffectCallBack()
    {
        EffectSeq = null;
        EffectTweener = null;
    }
    // Update is called once per frame
    void Update()
    {
        if (!GlobalGame.isPlaying) return;
        if (!gameObject.activeInHierarchy) return;
        UpdateEffect();
    }

    public void UpdateUI()
    {
        // While the panel is inactive the tiles are left stale; Show refreshes them when it opens.
        if (!this.gameObject.activeInHierarchy) return;
        effectInit = false;
        for (var i = 0; i < difficultyList.Count; i++)
        {
            var g = difficultyList[i];
            g.GetComponent<FloorUI>().UpdateUI();
        }
    }
    public void Show()
    {
        this.gameObject.SetActive(true);
        // The panel is activated first because UpdateUI returns early while it is inactive in the
        // hierarchy.
        UpdateUI();
    }
}
