/*
 * Sets the playback speed of the Animation component's default clip to a random value between
 * minSpeed and maxSpeed once, at start.
 */
using System;
using UnityEngine;


[Serializable]
public class SM_animSpeedRandomizer : MonoBehaviour 
{
	public float minSpeed;
	public float maxSpeed;

	public SM_animSpeedRandomizer()
	{
		minSpeed = 0.7f;
		maxSpeed = 1.5f;
	}

	public virtual void Start()
	{
		GetComponent<Animation>()[GetComponent<Animation>().clip.name].speed = UnityEngine.Random.Range(minSpeed, maxSpeed);
	}

	public virtual void Main()
	{
	}

}
