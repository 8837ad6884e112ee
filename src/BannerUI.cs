using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BannerUI : MonoBehaviour {
    public GameObject content;
    public GameObject text;

    private Sequence s;
    void Start() {
    }
    public void RefreshSequence() {
        if (s != null) {
            s.Kill(true);
            s = null;
        }
    }
    public void BuildText(string str) {
        text.GetComponent<Text>().text = str;
    }

    private void removeUI() {
        text.GetComponent<Text>().DOColor(Color.clear, 0.2f).SetEase(Ease.InExpo);
    }

    private void removeFinished() {
        gameObject.SetActive(false);
        s = null;
    }
}
