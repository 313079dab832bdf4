/*
 * Moves an enemy along x toward the object named igrac and attacks it when it is in range, showing
 * one of two child models for its facing. Start puts both children's walk and attack animations on
 * layer 4, picks child 0 when the enemy starts at positive x, and keeps only the chosen child
 * active. While SkriptaZombiji reports umire, Update only sets dozvola.
 */
using UnityEngine;

public class brainiacprati : MonoBehaviour
{
	
	public static Transform target;
	public int dete=0;
	
	
	public float walkspeed = 2f;
	public float attackspeed = 2f;
	public float range = 3.5f;
	float razdaljina = 1000f;
	public float BrzinaKretanja = 3f;
	bool dozvola = true;
	
	void  Start ()
	{		
		
		transform.GetChild(0).animation["attack"].layer=4;
		transform.GetChild(1).animation["attack"].layer=4;
		transform.GetChild(0).animation["walk"].layer=4;
		transform.GetChild(1).animation["walk"].layer=4;
		
		if (transform.position.x>0)
			dete = 0;
		else
			dete = 1;
		
		target = GameObject.Find("igrac").transform;
		transform.GetChild(1-dete).gameObject.SetActive(false);
		transform.GetChild(dete).gameObject.SetActive(true);
		dozvola = false;
	}
	
	void  Update ()
	{
		
		if (!(gameObject.GetComponent<SkriptaZombiji>()).umire)
		{
			razdaljina = transform.position.x - target.transform.position.x;
			
			// dozvola allows a facing change. It becomes true only after an attack or while dying,
			// and choosing child 1 leaves it true, so that facing is checked again every frame.
			if (razdaljina>0&&dozvola)
			{
				
				transform.GetChild(1).gameObject.SetActiveRecursively(false);
				transform.GetChild(0).gameObject.SetActiveRecursively(true);
				
				dete = 0;//desno
				
				dozvola = false;
			}
			else if (dozvola)
			{
				
				transform.GetChild(0).gameObject.SetActiveRecursively(false);
				transform.GetChild(1).gameObject.SetActiveRecursively(true);
				dete = 1;//levo
			}
			
			
			// Walks while the x gap is larger than range on either side, and attacks otherwise.
			// With range 3.5, a gap of 5 or -5 walks, while 2, -2 or exactly 0 attacks.
			if ((razdaljina>0f&&razdaljina>range)||(razdaljina<0f&&razdaljina<-range))
			{
				transform.GetChild(dete).animation["walk"].speed = walkspeed;
				transform.GetChild(dete).animation.Play("walk");
				transform.position = Vector3.MoveTowards(transform.position, new Vector3(target.transform.position.x,transform.position.y,transform.position.z), BrzinaKretanja * Time.deltaTime);
			}
			else
			{
				transform.GetChild(dete).animation["attack"].speed = attackspeed;
				transform.GetChild(dete).animation.Play("attack");
				float damageHurt = 5;
				
				dozvola=true;
				
				// The static napadnut flag is shared by every instance, so once it is set no enemy
				// deals its 5 damage until it is cleared. No damage is dealt while Time.timeScale
				// is not 1.
				if (!SkriptaZaStevuHealthItd.napadnut&&Time.timeScale==1)
				{
					target.GetComponent<SkriptaZaStevuHealthItd>().Damage(damageHurt);
					SkriptaZaStevuHealthItd.napadnut = true;
				}
			}
		}
		else
		{
			dozvola=true;
		}
		
		
		
	}
}
