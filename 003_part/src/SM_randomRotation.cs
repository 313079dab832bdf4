/*
 * Applies a one-time random rotation at start, relative to the current orientation. Each axis gets
 * a value in ±its maximum, so with the defaults only Y (±360°) turns.
 */
using System;
using UnityEngine;


[Serializable]
public class SM_randomRotation : MonoBehaviour 
{
	public float rotationMaxX;
	public float rotationMaxY;
	public float rotationMaxZ;

	public SM_randomRotation()
	{
		rotationMaxY = 360f;
	}

	public virtual void Start()
	{
		float newRotX = UnityEngine.Random.Range(-rotationMaxX, rotationMaxX);
		float newRotY = UnityEngine.Random.Range(-rotationMaxY, rotationMaxY);
		float newRotZ = UnityEngine.Random.Range(-rotationMaxZ, rotationMaxZ);

		transform.Rotate(newRotX, newRotY, newRotZ);
	}

	public virtual void Main()
	{
	}

}
