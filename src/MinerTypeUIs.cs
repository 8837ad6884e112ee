/*
 * The miner journal popup. Start wires the mask and close buttons to hide the panel and sets the
 * title text. Build shows the popup and rebuilds its table from the current miner data.
 */
using UnityEngine;
using UnityEngine.UI;

public class MinerTypeUIs : MonoBehaviour
{
    public GameObject typeText;
    public GameObject closeBT;
    public GameObject maskBT;
    public GameObject starTableView;
    public MinerTypeUIs()
    {
    }

    private void Start()
    {
        this.maskBT.GetComponent<Button>().onClick.AddListener(delegate()
        {
            this.gameObject.SetActive(false);
        });
        this.closeBT.GetComponent<Button>().onClick.AddListener(delegate()
        {
            this.gameObject.SetActive(false);
        });
        this.typeText.GetComponent<Text>().text = GlobalCSV.Translate("MinerJournal");
    }

    private void Update()
    {
    }

    public void Build()
    {
        // The popup is activated first, and then Reload rebuilds the groups each time the journal
        // opens.
        this.gameObject.SetActive(true);
        starTableView.GetComponent<MinerTypeTableView>().Reload();
    }
    
    
}
