/*
 * A choice button shows the ChooseInfo label and runs its callback when clicked; with no data it
 * hides itself. ChooseInfo pairs a label with an action.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;

public class ChooseUI : MonoBehaviour {

    public GameObject nameText;

    ChooseInfo data;

    void Start()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(() =>
        {
            if (data != null)
            {
                data.callback();
            }
            else
                gameObject.SetActive(false);
        });
    }

    /// <summary>
    /// A null _data throws here when buttonString is read. Clicks go to the callback only after
    /// Build has run.
    /// </summary>
    public void Build(ChooseInfo _data)
    {
        data = _data;
        nameText.GetComponent<Text>().text = data.buttonString;
    }
}
public class ChooseInfo
{
    //选项名称
    public string buttonString;
    //点击选项回调
    public Action callback;

    public ChooseInfo(string str, Action call)
    {
        buttonString = str;
        callback = call;
    }
}
