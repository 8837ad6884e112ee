/*
 * Runs the core-opening popup. Build places a core Spine instance behind the popup and shows the
 * player's core count. The open button calls GlobalGame.openCore, whose callback passes Open the
 * results; Open plays "open" and moves status on the "SHOW" and "SHOW2" events. The close button
 * hides the popup only while status is Open; in other states it clicks the open button instead.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

public class CoreOpenUI : MonoBehaviour
{
    public GameObject coreSpine;
    public GameObject gotText;
     public GameObject nameText;
    public GameObject infoText;
    public GameObject itemImage;

    public Text changeText;
    public Text openText;

    public Button closeBT;
    public Button openBT;

    public GameObject coreText;
    GameObject core;
    /// <summary>
    /// None means the animation is playing. Open is set by Build or by "SHOW", and Collect is set
    /// by "SHOW2".
    /// </summary>
    enum CoreStatus
    {
        None,
        Open,
        Collect
    }
    CoreStatus status = CoreStatus.None;



    CoreDataNew coreData;
    ItemDataNew itemData;
    // Use this for initialization
    void Start()
    {
        closeBT.onClick.AddListener(() =>
        {
            if (status == CoreStatus.Open)
            {
                Hide();
            }
            else
            {
                openBT.onClick.Invoke();
            }
        });

        openBT.onClick.AddListener(() =>
        {
            GlobalGame.openCore((core, item) =>
            {
                Open(core, item);
            });
        });

        gotText.GetComponent<Text>().text = GlobalCSV.Translate("Got");

        openText.text = GlobalCSV.Translate("CoreOpen");
    }

    public void UpdateCoreText()
    {
        coreText.GetComponent<Text>().text = GlobalCSV.Translate("Core");
        // The count is formatted through "Info" and wrapped in a rich-text size 70 tag.
        coreText.GetComponent<Text>().text += "\n<size=70>" + string.Format(GlobalCSV.Translate("Info"), GlobalData.user.CoreCount) + "</size>";
    }

    public void Build()
    {
        // The early return stops a second core instance from being created while the popup is
        // open.
        if (gameObject.activeSelf)
            return;
        gameObject.SetActive(true);
        core = Instantiate(coreSpine);
        core.transform.SetParent(transform);
        core.transform.SetAsFirstSibling();
        core.transform.localScale = Vector3.one;
        coreText.SetActive(true);
        openText.gameObject.SetActive(true);
        UpdateCoreText();
        Show();
    }

    void Show()
    {

        status = CoreStatus.Open;
       
        closeBT.interactable = true;
    }

    /// <summary>
    /// Hiding destroys the core instance, so Build must run again before Open can animate it.
    /// </summary>
    void Hide()
    {
        gameObject.SetActive(false);
        Destroy(core);
    }

    void Open(CoreDataNew c, ItemDataNew it)
    {
        coreData = c;
        itemData = it;
        coreText.SetActive(false);
        openText.gameObject.SetActive(false);
        // Setting status to None stops the close button from hiding the popup until "SHOW"
        // arrives.
        status = CoreStatus.None;
        GlobalStatic.startAnimation(core, "open", 1f);
        core.GetComponent<SkeletonGraphic>().AnimationState.Event += (trackEntry, e) =>
        {
            if (e.Data.Name.Equals("SHOW"))
            {
                status = CoreStatus.Open;
            }

            if (e.Data.Name.Equals("SHOW2"))
            {
                status = CoreStatus.Collect;
            }
        };
    }
}
