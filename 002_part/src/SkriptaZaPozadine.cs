/*
 * Picks the scene's background once at start from a saved theme and the device clock, and can
 * later step through six background variants in a fixed cycle. Each variant fills the six back
 * planes and six front planes with one texture set, sets the fade-mask plane's texture, and turns
 * on that variant's extras: yachts for the beach, flowers for the ordinary set, and the Krv
 * objects for the night ordinary set. Night swaps only the back textures; front textures and mask
 * are shared with day. PromeniPozadinu hides every extra before applying the next variant.
 */
using UnityEngine;
using System.Collections;

public class SkriptaZaPozadine : MonoBehaviour {
    
    /// <summary>
    /// Texture sets come as front (Ispred) and back (Iza) arrays per theme; every loop below reads
    /// indices 0 to 5, so each array must hold at least six entries whatever size the Inspector
    /// gives it.
    /// </summary>
    public Texture2D[] IspredZima = new Texture2D[6];
    public Texture2D[] IzaZima = new Texture2D[6];
   
    public Texture2D[] IspredObicno = new Texture2D[6];
    public Texture2D[] IzaObicno = new Texture2D[6];

    public Texture2D[] IspredPlaza = new Texture2D[6];
    public Texture2D[] IzaPlaza = new Texture2D[6];

    /// <summary>
    /// Night textures exist only for the back layer; night scenes reuse the day front arrays and
    /// the day mask.
    /// </summary>
    public Texture2D[] IzaNocObicno = new Texture2D[6];
    public Texture2D[] IzaNocZima = new Texture2D[6];
    public Texture2D[] IzaNocPlaza = new Texture2D[6];

    /// <summary>
    /// One mask texture per theme, always put on FakeFadeMaskaPlane together with that theme's
    /// planes.
    /// </summary>
    public Texture2D FakeFadeMaskaTeksturaZima;
    public Texture2D FakeFadeMaskaTeksturaPlaza;
    public Texture2D FakeFadeMaskaTeksturaObicno;
   

    /// <summary>
    /// Plane i of each array receives texture i of the chosen set, so the plane order here must
    /// match the texture order in every set.
    /// </summary>
    public GameObject[] PozadineIza = new GameObject[6];
    public GameObject[] PozadineIspred = new GameObject[6];
    public GameObject FakeFadeMaskaPlane;

    /// <summary>
    /// Shown and animated only with the beach backgrounds; PromeniPozadinu hides them before every
    /// switch.
    /// </summary>
    public GameObject Jahta1;
    public GameObject Jahta2;

    /// <summary>
    /// Nine flower objects revealed one by one by MrdajCvecke; loops here touch indices 0 to 8.
    /// </summary>
    public GameObject[] Cvece = new GameObject[9];
    public GameObject Krv1;
    public GameObject Krv2;

    /// <summary>
    /// Saved theme number: 3 is winter, 2 is beach, and any other value gives the ordinary set.
    /// </summary>
    private int rbOdabranePozadine = 1;
    public GameObject glavnaskripta;
    /// <summary>
    /// Cycle position for PromeniPozadinu, 0 to 5; it starts at 0 and is incremented before use, so
    /// the first call shows index 1, the day beach.
    /// </summary>
    private int pom;
	// Use this for initialization
	void Start () {
	
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, which falls into the
        // ordinary branch.
        rbOdabranePozadine = PlayerPrefs.GetInt("OdabranaPozadina");

        // Night is any hour from 21 to 23 or 0 to 6 on the device clock, since DateTime.Hour runs
        // 0 to 23: 22:30 and 05:59 get night textures, 07:00 and 20:59 get day.
        if ((System.DateTime.Now.Hour <= 24 && System.DateTime.Now.Hour >= 21) ||
            (System.DateTime.Now.Hour <= 6 && System.DateTime.Now.Hour >= 0))
        {
            if (rbOdabranePozadine == 3) //zima
            {
                for (int i = 0; i < 6; i++)
                {
                    PozadineIza[i].renderer.material.mainTexture = IzaNocZima[i];
                    PozadineIspred[i].renderer.material.mainTexture = IspredZima[i];
                }
                FakeFadeMaskaPlane.renderer.material.mainTexture = FakeFadeMaskaTeksturaZima;

            }
            else if (rbOdabranePozadine == 2) // plaza
            {
                for (int i = 0; i < 6; i++)
                {
                    PozadineIza[i].renderer.material.mainTexture = IzaNocPlaza[i];
                    PozadineIspred[i].renderer.material.mainTexture = IspredPlaza[i];
                }
                FakeFadeMaskaPlane.renderer.material.mainTexture = FakeFadeMaskaTeksturaPlaza;


                // Yachts are switched on and their animations started; the other themes leave them
                // in the state the scene starts with.
                Jahta1.SetActive(true);
                Jahta2.SetActive(true);

                Jahta1.animation.Play();
                Jahta2.animation.Play();
            }
            else // obican
            {
                for (int i = 0; i < 6; i++)
                {
                    PozadineIza[i].renderer.material.mainTexture = IzaNocObicno[i];
                    PozadineIspred[i].renderer.material.mainTexture = IspredObicno[i];
                }
                FakeFadeMaskaPlane.renderer.material.mainTexture = FakeFadeMaskaTeksturaObicno;
                // Only the night ordinary scene starts the Krv animations; the day ordinary branch
                // below starts just the flowers.
                KapljeKrv();
                StartCoroutine(MrdajCvecke());
            }
        }
        else
        {
            if (rbOdabranePozadine == 3) //zima
            {
                for (int i = 0; i < 6; i++)
                {
                    PozadineIza[i].renderer.material.mainTexture = IzaZima[i];
                    PozadineIspred[i].renderer.material.mainTexture = IspredZima[i];
                }
                FakeFadeMaskaPlane.renderer.material.mainTexture = FakeFadeMaskaTeksturaZima;

            }
            else if (rbOdabranePozadine == 2) // plaza
            {
                for (int i = 0; i < 6; i++)
                {
                    PozadineIza[i].renderer.material.mainTexture = IzaPlaza[i];
                    PozadineIspred[i].renderer.material.mainTexture = IspredPlaza[i];
                }
                FakeFadeMaskaPlane.renderer.material.mainTexture = FakeFadeMaskaTeksturaPlaza;

                Jahta1.SetActive(true);
                Jahta2.SetActive(true);

                Jahta1.animation.Play();
                Jahta2.animation.Play();
            }
            else // obican
            {
                for (int i = 0; i < 6; i++)
                {
                    PozadineIza[i].renderer.material.mainTexture = IzaObicno[i];
                    PozadineIspred[i].renderer.material.mainTexture = IspredObicno[i];
                }
                FakeFadeMaskaPlane.renderer.material.mainTexture = FakeFadeMaskaTeksturaObicno;
                StartCoroutine(MrdajCvecke());
            }
        }
        // Called after the texture swaps so textures no longer referenced by any plane can be
        // freed.
        Resources.UnloadUnusedAssets();
    }


    /// <summary>
    /// Advances the cycle by one and applies that variant: 0 day ordinary, 1 day beach, 2 day
    /// winter, 3 night ordinary, 4 night beach, 5 night winter. All extras are hidden first so
    /// nothing from the previous variant remains; each branch turns back on only what it needs.
    /// </summary>
    private void PromeniPozadinu()
    {
        Jahta1.SetActive(false);
        Jahta2.SetActive(false);
        for (int i = 0; i < 9; i++)
        {
            Cvece[i].SetActive(false);
        }
        Krv1.SetActive(false);
        Krv2.SetActive(false);

        // Wraps 5 back to 0, so six calls return to the starting variant.
        pom++;
        if (pom == 6)
        {
            pom = 0;
        }
        if (pom == 0)
        {
            for (int i = 0; i < 6; i++)
            {
                PozadineIza[i].renderer.material.mainTexture = IzaObicno[i];
                PozadineIspred[i].renderer.material.mainTexture = IspredObicno[i];
            }
            FakeFadeMaskaPlane.renderer.material.mainTexture = FakeFadeMaskaTeksturaObicno;
            // This variant sends no PromeniZvuke message to glavnaskripta.
            StartCoroutine(MrdajCvecke());
        }
        else if (pom == 1)
        {
            for (int i = 0; i < 6; i++)
            {
                PozadineIza[i].renderer.material.mainTexture = IzaPlaza[i];
                PozadineIspred[i].renderer.material.mainTexture = IspredPlaza[i];
            }
            FakeFadeMaskaPlane.renderer.material.mainTexture = FakeFadeMaskaTeksturaPlaza;
            Jahta1.SetActive(true);
            Jahta2.SetActive(true);
            Jahta1.animation.Play();
            Jahta2.animation.Play();
            // PromeniZvuke gets 1 for both beach variants, 2 for both winter variants and 3 for
            // night ordinary; these numbers differ from the saved theme numbers read in Start.
            glavnaskripta.SendMessage("PromeniZvuke", 1);
        }
        else if (pom == 2)
        {
            for (int i = 0; i < 6; i++)
            {
                PozadineIza[i].renderer.material.mainTexture = IzaZima[i];
                PozadineIspred[i].renderer.material.mainTexture = IspredZima[i];
            }
            FakeFadeMaskaPlane.renderer.material.mainTexture = FakeFadeMaskaTeksturaZima;
            glavnaskripta.SendMessage("PromeniZvuke", 2);
        }
        else if (pom == 3)
        {
            for (int i = 0; i < 6; i++)
            {
                PozadineIza[i].renderer.material.mainTexture = IzaNocObicno[i];
                PozadineIspred[i].renderer.material.mainTexture = IspredObicno[i];
            }
            FakeFadeMaskaPlane.renderer.material.mainTexture = FakeFadeMaskaTeksturaObicno;
            KapljeKrv();
            StartCoroutine(MrdajCvecke());
            glavnaskripta.SendMessage("PromeniZvuke", 3);
        }
        else if (pom == 4)
        {
            for (int i = 0; i < 6; i++)
            {
                PozadineIza[i].renderer.material.mainTexture = IzaNocPlaza[i];
                PozadineIspred[i].renderer.material.mainTexture = IspredPlaza[i];
            }
            FakeFadeMaskaPlane.renderer.material.mainTexture = FakeFadeMaskaTeksturaPlaza;

            Jahta1.SetActive(true);
            Jahta2.SetActive(true);

            Jahta1.animation.Play();
            Jahta2.animation.Play();
            glavnaskripta.SendMessage("PromeniZvuke", 1);
        }
        else if (pom == 5)
        {
            for (int i = 0; i < 6; i++)
            {
                PozadineIza[i].renderer.material.mainTexture = IzaNocZima[i];
                PozadineIspred[i].renderer.material.mainTexture = IspredZima[i];
            }
            FakeFadeMaskaPlane.renderer.material.mainTexture = FakeFadeMaskaTeksturaZima;
            glavnaskripta.SendMessage("PromeniZvuke", 2);
        }
    }

    /// <summary>
    /// Activates the nine flowers in order and plays each one's animation, waiting 0.2 s between
    /// them, so the ninth starts 1.6 s after the first; WaitForSeconds follows Time.timeScale, so a
    /// slowed game stretches the gaps.
    /// </summary>
    IEnumerator MrdajCvecke()
    {
        for (int i = 0; i < 9; i++)
        {
            Cvece[i].SetActive(true);
            Cvece[i].animation.Play();
            yield return new WaitForSeconds(0.2f);
        }
    }
    /// <summary>
    /// Shows both Krv objects and starts their animations together; called only for the night
    /// ordinary variant, from Start and from PromeniPozadinu.
    /// </summary>
    private void KapljeKrv()
    {
        Krv1.SetActive(true);
        Krv1.animation.Play();
        Krv2.SetActive(true);
        Krv2.animation.Play();
    }
}
