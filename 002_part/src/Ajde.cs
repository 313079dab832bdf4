/*
 * Each frame reads how many children this object has and computes every child's x offset from
 * igrac, continuing the loop past children at or to the left of it.
 */
using UnityEngine;

public class Ajde : MonoBehaviour {
	
	public GameObject igrac;
	private int brojzombija = 0;
	
	public static Transform target;
	public int dete=0;

	public float walkspeed = 2f;
	public float attackspeed = 2f;
	public float range = 3.5f;
	public float BrzinaKretanja = 3f;
	
	
	void  Start ()
	{		
		
	}
	
	void  Update ()
	{
		brojzombija = gameObject.transform.childCount;
		
		for (int i = 0; i < brojzombija; i++)
		{
			float distance = (gameObject.transform.GetChild(i).position.x) - igrac.transform.position.x;
			
			if (distance<=0)
				continue;
		}
		
	}
}
