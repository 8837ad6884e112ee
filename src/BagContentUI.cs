/*
 * Base page panel for the bag window, extended by each page; Show and Hide toggle the whole
 * GameObject, while Build does nothing here.
 */
using UnityEngine;
using UnityEngine.UI;

public class BagContentUI : MonoBehaviour {
    public GameObject titleText;

    protected void Awake() {
    }

    public virtual void Build() { }
    public virtual void Show() {
        gameObject.SetActive(true);
    }
    public virtual void Hide() {
        gameObject.SetActive(false);
    }
}
