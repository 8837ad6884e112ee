/*
 * Holds a button's selected state as whether its selectObj marker is active.
 */
using UnityEngine;

public class SelectBT : MonoBehaviour
{
    public GameObject selectObj;
    public UnityEngine.UI.Button button;

    public void Select(bool _select) {
        selectObj.SetActive(_select);
    }

    public bool isSelect() {
        // activeSelf ignores parents, so this stays true even under an inactive parent.
        return selectObj.activeSelf;
    }
}
