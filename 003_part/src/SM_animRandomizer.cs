/*
 * Plays one randomly picked clip from animList at a random speed between minSpeed and maxSpeed.
 */
using System;
using UnityEngine;


[Serializable]
public class SM_animRandomizer : MonoBehaviour 
{
	public AnimationClip[] animList;
	public AnimationClip actualAnim;
	public float minSpeed;
	public float maxSpeed;

	public SM_animRandomizer()
	{
		minSpeed = 0.7f;
		maxSpeed = 1.5f;
	}

	public virtual void Start()
	{
		// The int overload excludes animList.Length, so the index is always valid. An empty list
		// still fails on the next line.
		float myrand = Mathf.Round(UnityEngine.Random.Range(0, animList.Length));

		actualAnim = animList[(int)myrand];

		GetComponent<Animation>().Play(actualAnim.name);
		GetComponent<Animation>()[actualAnim.name].speed = UnityEngine.Random.Range(minSpeed, maxSpeed);
	}

	public virtual void Main()
	{
	}

}
