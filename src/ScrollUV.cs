/*
 * Scrolls the renderer's main texture diagonally, half a unit per second on each axis by default.
 */
using System;
using UnityEngine;

[Serializable]
public class ScrollUV : MonoBehaviour
{
	public float scrollSpeed_X;

	public float scrollSpeed_Y;

	public ScrollUV()
    {
		scrollSpeed_X = 0.5f;
		scrollSpeed_Y = 0.5f;
	}

	public virtual void Update()
    {
		float offset_X;
		float offset_Y;
		// Offset comes from total elapsed time, so at 4 seconds with speed 0.5 it is 2.
		offset_X = Time.time * scrollSpeed_X;
		offset_Y = Time.time * scrollSpeed_Y;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offset_X, offset_Y);
	}

	public virtual void Main()
    {
	}
}
