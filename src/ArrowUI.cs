/*
 * Calls doScale again each time outComplete runs, until Destroy clears isActive.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ArrowUI : MonoBehaviour
{
    public float dir = 1;

    bool isActive = true;

    void Start()
    {
        doScale();
    }

    public void Destroy()
    {
        Destroy(gameObject);
        // Stops a late completion from restarting the scaling.
        isActive = false;
    }

    void outComplete()
    {
        if(isActive)
        {
            doScale();
        }
    }
}
