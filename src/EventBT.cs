/*
 * Holds references to a button and its label; Start does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class EventBT : MonoBehaviour
{
    public Button button;
    public Text text;
    void Start()
    {
    }
}
