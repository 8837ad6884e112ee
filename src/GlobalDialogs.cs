/*
 * Keeps the host object from Start and a static list of dialog objects; removeDialog destroys only
 * objects held in that list, so unknown or already removed ones are ignored.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class GlobalDialogs : MonoBehaviour
{
    static GameObject dialogs;
    public GameObject dialogObject;
    static List<GameObject> dialogsList = new List<GameObject>();
    void Start()
    {
        dialogs = gameObject;
    }

    public static void addDialog(string _name, string _content, Action<GameObject> _callBack = null, bool hasReturn = true)
    {
    }

    public static void removeDialog(GameObject tip)
    {
        
        if (dialogsList.Contains(tip))
        {
            dialogsList.Remove(tip);
            Destroy(tip);
        }
    }
}
