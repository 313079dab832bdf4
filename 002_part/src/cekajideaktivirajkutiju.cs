/*
 * Each time the object is enabled, this waits five seconds, plays "trepkanje" for five more, then
 * deactivates the object. Deactivation stops the coroutine, so every later enable starts a fresh
 * timer.
 */
using UnityEngine;
using System.Collections;

public class CekajIDeaktivirajKutiju : MonoBehaviour
{

	private float VremeZaKojeJeKutijaAktivna = 5;
	private float VremeTrepkanja  = 5f;

	// Use this for initialization
	void OnEnable()
	{
		StartCoroutine( Korutina() );
	}

	IEnumerator Korutina()
	{
		yield return new WaitForSeconds( VremeZaKojeJeKutijaAktivna );
		gameObject.animation.Play("trepkanje");
		yield return new WaitForSeconds( VremeTrepkanja );
		gameObject.SetActive(false);
	}

}
