/*
 * Banner driven by one DOTween sequence held in s. It scales open vertically, can wait and fade
 * its text, then deactivates itself. Every build first kills any running sequence, so a new banner
 * replaces the old one rather than queuing after it.
 */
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
            // Kill(true) completes the old sequence before killing it, so its tweens end in their
            // final state.
            s.Kill(true);
            s = null;
        }
    }
    // 横幅: 显示一会儿后自动隐藏
    public void Build(string str) {
        BuildShow(true, null, str);
        // The show sequence continues with a 0.2s open, a 2s hold, a 0.2s fade and then
        // deactivation, about 2.4s in all.
        s.AppendInterval(2f);
        s.AppendCallback(removeUI);
        s.AppendInterval(0.2f);
        s.AppendCallback(removeFinished);
    }
    // 横幅: 显示后一直保留 (show = false 时隐藏), 完成后回调
    public void BuildShow(bool show, System.Action callback, string str) {
        RefreshSequence();
        s = DOTween.Sequence();
        if (show) {
            gameObject.SetActive(true);
            BuildText(str);
            // Resetting to white undoes the fade left by an earlier removeUI.
            text.GetComponent<Text>().color = Color.white;
            // Y scale 0 tweened to 1 over 0.2s gives the vertical opening.
            content.transform.localScale = new Vector3(1, 0, 1);
            s.Append(content.transform.DOScale(Vector3.one, 0.2f));
        } else {
            s.AppendCallback(removeUI);
            s.AppendInterval(0.2f);
            s.AppendCallback(removeFinished);
        }
        if (callback != null) {
            // The callback is appended last, so it runs after the show or hide steps.
            s.AppendCallback(() => callback());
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
