/*
 * Spawns weapon prefabs one unit above this object and tags each copy "AktivnoOruzje", so the next
 * swap can find and remove it. Start places Oruzje0, and UzmiOruzje replaces the tagged weapon
 * with a prefab chosen by number.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class WeaponSpawner : MonoBehaviour
{
	public GameObject Oruzje1;

	public GameObject Oruzje2;

	public GameObject Oruzje3;

	public GameObject Oruzje4;

	public GameObject Oruzje5;

	public GameObject Oruzje0;

	public WeaponSpawner()
	{
	}

	public virtual void Start()
	{
		Vector3 position = gameObject.transform.position;
		position.y += 1;
		Quaternion rotation = Quaternion.identity;
		// The default weapon gets the same tag, so the first UzmiOruzje call removes it.
		GameObject go = (GameObject) UnityEngine.Object.Instantiate(Oruzje0, position, rotation);
		go.tag = "AktivnoOruzje";
	}

	public virtual void Update()
	{
	}

	public virtual void UzmiOruzje(object i)
	{
		Vector3 position = gameObject.transform.position;
		position.y += 1;
		Quaternion rotation = Quaternion.identity;
		GameObject go = (GameObject) null;
		// Returns just one tagged object, and Unity's Destroy takes effect at frame end, so the
		// old weapon still exists while the new one spawns.
		go = GameObject.FindGameObjectWithTag("AktivnoOruzje");
		UnityEngine.Object.Destroy(go);
		// The argument is an untyped object compared at runtime; values other than 1 to 5 destroy
		// the old weapon and spawn nothing.
		if (RuntimeServices.EqualityOperator(i, 1))
		{
			go = (GameObject) UnityEngine.Object.Instantiate(Oruzje1, position, rotation);
			go.tag = "AktivnoOruzje";
		}
		else if (RuntimeServices.EqualityOperator(i, 2))
		{
			go = (GameObject) UnityEngine.Object.Instantiate(Oruzje2, position, rotation);
			go.tag = "AktivnoOruzje";
		}
		else if (RuntimeServices.EqualityOperator(i, 3))
		{
			go = (GameObject) UnityEngine.Object.Instantiate(Oruzje3, position, rotation);
			go.tag = "AktivnoOruzje";
		}
		else if (RuntimeServices.EqualityOperator(i, 4))
		{
			go = (GameObject) UnityEngine.Object.Instantiate(Oruzje4, position, rotation);
			go.tag = "AktivnoOruzje";
		}
		else if (RuntimeServices.EqualityOperator(i, 5))
		{
			go = (GameObject) UnityEngine.Object.Instantiate(Oruzje5, position, rotation);
			go.tag = "AktivnoOruzje";
		}
	}

	public virtual void Main()
	{
	}
}
