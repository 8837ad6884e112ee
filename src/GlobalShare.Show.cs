using UnityEngine;

public partial class GlobalShare : MonoBehaviour
{
    // Opens the platform list, or closes the panel
    public void ShowShares(bool show)
    {
        if (!show)
        {
            sa();
            return;
        }
        gameObject.SetActive(true);
        shareMain.SetActive(true);
        facebookMain.SetActive(false);
    }
}
