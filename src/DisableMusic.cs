/*
 * Deactivates every music-tagged object after the first one in the found array whose AudioSource
 * plays on awake.
 */
using System;
using UnityEngine;

[Serializable]
public class DisableMusic : MonoBehaviour
{
    public GameObject[] musicItems;

    public virtual void Start()
    {
        FindMusicItems();
        DisableIngameMusic();
    }

    public virtual void FindMusicItems()
    {
        musicItems = GameObject.FindGameObjectsWithTag("music");
    }

    public virtual void DisableIngameMusic()
    {
        for (int i = 0; i < musicItems.Length; i++)
        {
            // Index 0 is skipped, so with three tagged objects only the second and third can be
            // deactivated.
            if (i > 0 && musicItems[i].transform.GetComponent<AudioSource>().playOnAwake)
            {
                musicItems[i].SetActive(false);
            }
        }
    }

    public virtual void Main()
    {
    }
}
