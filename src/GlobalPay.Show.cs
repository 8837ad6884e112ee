using UnityEngine;

public partial class GlobalPay : MonoBehaviour
{
    // Opens the platform list, or closes it
    public void Show(bool show)
    {
        if (!show)
        {
            HidePanel();
            return;
        }
        main.SetActive(true);
        mask.SetActive(true);
    }
}
