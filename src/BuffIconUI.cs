/*
 * Shows one buff's sprite, loaded from a prefab named by its type number, with its layer count. At
 * zero or fewer layers it asks GlobalGame.BuffRemove to drop the buff.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BuffIconUI : MonoBehaviour {
    public Text floorText;
    private BuffData data;
    public void UpdateUI() {
        if (data.Layer <= 0) GlobalGame.BuffRemove(data);
        else floorText.text = data.Layer.ToString();
    }
    public void Build(BuffData _data) {
        data = _data;
        gameObject.GetComponent<Image>().sprite = (GlobalResources.resourceForKey("Prefabs/buffIcon_" + ((int)data.Type)) as GameObject).GetComponent<SpriteRenderer>().sprite;
        UpdateUI();
    }
}
