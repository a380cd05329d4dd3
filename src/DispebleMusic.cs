/*
 * At start, copies the inspector-assigned array into a list, then looks up one object named music
 * and pushes it onto a UnityScript array, printing each step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class DispebleMusic : MonoBehaviour
{
    private UnityScript.Lang.Array musicArray;

    public GameObject[] itemsStots;

    public List<GameObject> itemstListArray;

    private GameObject musicBG;

    public DispebleMusic()
    {
        musicArray = new UnityScript.Lang.Array();
    }

    public virtual void FillItemsList()
    {
        itemstListArray = new List<GameObject>();
        // Elements are logged with their index and added in array order.
        for (int i = 0; i < itemsStots.Length; i++)
        {
            MonoBehaviour.print(i + "for loop =" + itemsStots[i]);
            itemstListArray.Add(itemsStots[i]);
        }
    }

    public virtual void Start()
    {
        FillItemsList();
        // GameObject.Find returns null when no active object has this name, and that result is
        // pushed as is.
        musicBG = GameObject.Find("music");
        musicArray.push(musicBG);
        MonoBehaviour.print("musiceArray" + musicArray + musicArray.length);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
