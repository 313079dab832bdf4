/*
 * Fades the renderer's `_AllPower` value each frame, from startStr down by speed × startStr per
 * second. With the defaults (2 and 3), it reaches zero after 1/3 second and keeps falling below
 * zero.
 */
using System;
using UnityEngine;


[Serializable]
public class SM_TransRimShaderFader : MonoBehaviour 
{
	public float startStr;
	public float speed;

	private float timeGoes;
	private float currStr;


	public SM_TransRimShaderFader()
	{
		startStr = 2f;
		speed = 3.0f;
	}

	public virtual void Update()
	{
		timeGoes = timeGoes + Time.deltaTime * speed * startStr;
		currStr = startStr - timeGoes;

		GetComponent<Renderer>().material.SetFloat("_AllPower", currStr);

	}

	public virtual void Main()
	{
	}

}
