/*
 * Scrolls one material slot's `_MainTex` offset every frame. The X and Y offsets grow by speedX
 * and speedY per second and are never wrapped.
 */
using System;
using UnityEngine;


[Serializable]
public class SM_UVScroller : MonoBehaviour 
{
	public int targetMaterialSlot;
	public float speedY;
	public float speedX;

	private float timeWentX;
	private float timeWentY;

	public SM_UVScroller()
	{
		speedY = 0.5f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		timeWentY = timeWentY + Time.deltaTime * speedY;
		timeWentX = timeWentX + Time.deltaTime * speedX;
		GetComponent<Renderer>().materials[targetMaterialSlot].SetTextureOffset("_MainTex", new Vector2(timeWentX, timeWentY));

	}

	public virtual void Main()
	{
	}

}
