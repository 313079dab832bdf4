/*
 * Slides a dropped weapon to a fixed spot and removes it later. Start records the start point and
 * time and sets the target; Update moves the object over duration seconds and, on its first call,
 * starts UnistiSe, which waits, plays the "trepkanje" animation and destroys the object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class WeaponsFall : MonoBehaviour
{
	public Vector3 endPoint;

	public float duration;

	private Vector3 startPoint;

	private float startTime;

	public float BlinkRate;

	public float nextBlinkTime;

	public int BlinksLeft;

	public bool unistijednombool;

	public WeaponsFall()
	{
		duration = 1;
		BlinkRate = 0.3f;
		nextBlinkTime = 0.2f;
		BlinksLeft = 18;
		unistijednombool = true;
	}

	public virtual void Start()
	{
		startPoint = transform.position;
		startTime = Time.time;
		// Replaces any inspector value: x is kept, while y and z are fixed at 1 and -7.
		endPoint = new Vector3(startPoint.x, 1, -7);
	}

	public virtual void Update()
	{
		if (transform.position != endPoint)
		{
			// Lerp clamps its factor at 1, so with duration 1 the object is halfway after 0.5 s
			// and stays on endPoint from 1 s on.
			transform.position = Vector3.Lerp(startPoint, endPoint, (Time.time - startTime) / duration);
		}
		if (unistijednombool)
		{
			StartCoroutine(UnistiSe());
			unistijednombool = false;
		}
	}

	public virtual IEnumerator UnistiSe()
	{
		yield return new WaitForSeconds(5);
		GetComponent<Animation>().Play("trepkanje");
		yield return new WaitForSeconds(GetComponent<Animation>()["trepkanje"].length);
		Destroy(gameObject);
		yield break;
	}

	public virtual void Unisti()
	{
		Destroy(gameObject);
	}

	public virtual IEnumerator Blink(float waitTime)
	{
		float endTime = Time.time + waitTime;
		// Time is checked only before each 0.2 s off/on cycle, so blinking can run up to about 0.2
		// s past waitTime.
		while (Time.time < endTime)
		{
			GetComponent<Renderer>().enabled = false;
			yield return new WaitForSeconds(0.1f);
			GetComponent<Renderer>().enabled = true;
			yield return new WaitForSeconds(0.1f);
		}
		Destroy(gameObject);
		yield break;
	}

	public virtual void Main()
	{
	}
}
