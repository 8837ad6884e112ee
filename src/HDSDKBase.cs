/*
 * Base class for SDK screens: Show and Hide toggle the object's active state, and subclasses
 * extend them.
 */
using UnityEngine;
using DG.Tweening;

public class HDSDKBase : MonoBehaviour
{
    void Start()
    {

    }

    public virtual void Show()
    {
        gameObject.SetActive(true);
    }

    public virtual void Hide()
    {
        gameObject.SetActive(false);
    }
}
