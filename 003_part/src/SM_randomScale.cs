/*
 * Replaces localScale at start with one random factor applied to all three axes, between 1 and 2
 * by default.
 */
using System;
using UnityEngine;


[Serializable]
public class SM_randomScale : MonoBehaviour 
{
	public float minScale;
	public float maxScale;

	public SM_randomScale()
	{
		minScale = 1.0f;
		maxScale = 2.0f;
	}

	public virtual void Start()
	{
		float newScale = UnityEngine.Random.Range(minScale, maxScale);
		transform.localScale = new Vector3(newScale, newScale, newScale);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}

}
