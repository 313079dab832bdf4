/*
 * Tracks the hero's health and drives what follows from it: hit feedback, the health bar, healing,
 * death and continuing. Damage lowers health; while it stays above zero it starts svetlo (splash,
 * vibration, damage material) and Atack (brief slowdown of glavna_skripta.korak), and the hit
 * reaching zero starts PustiNooo, which hides the controls and opens the continue screen.
 * NastaviIgru restores full health; DefinitivnoUmire clears tagged objects and runs the game-over
 * fade. Update redraws the bar each frame and cancels hit effects whenever Time.timeScale is not
 * 1.
 */
using UnityEngine;
using System.Collections;

public class SkriptaZaStevuHealthItd : MonoBehaviour {
    
    /// <summary>
    /// The bar's width is currenthealth / maxhealth, so maxhealth must not be zero.
    /// </summary>
    public float maxhealth = 100;
    public float currenthealth = 100;

    /////// continue
    public GameObject ContinueEkran;

    public Material StivenObican;
    public Material StivenDamage;
    public Material StivenPuca;
    public Material StivenBCK;
    
    public GameObject Splash;
    public GameObject Splash1;
    public GameObject Splash2;
    public GameObject Splash3;
    /// <summary>
    /// Splash child index 0 to 2 chosen by svetlo; Update reads it to hide that same child when a
    /// flash is cut short.
    /// </summary>
    private int pom_splash;
    //////////// dugmici

    public GameObject dugmeDesno;
    public GameObject dugmeLevo;
    public GameObject dugmePucaj;
    public GameObject dugmePauza;

    GameObject[] zombiji;
    public Color prvaBoja, drugaBoja;

    /// <summary>
    /// Static hit flag: set by Damage, cleared by Atack 0.8 s after a hit, by IzPauze and by
    /// NastaviKorut.
    /// </summary>
    public static bool napadnut;
    ///////////////////////////// crveni zeleni health bar

    private Texture2D background, foreground;

    public GameObject zeleno;
    public GameObject pomzeleno;
    public GameObject GameOver;

    //////////////GAME OVER ///////////////

    public TextMesh Kraj;
    /// <summary>
    /// Static; while true, Update keeps Splash1 active every frame. Cekaj holds it true for the
    /// length of the game-over fade.
    /// </summary>
    private static bool fade;
    public GameObject planezakraj;
    /// <summary>
    /// Normal step of glavna_skripta.korak, restored after the Atack slowdown and by IzPauze.
    /// </summary>
    public float brz;
    private bool cheatmode;
    // Use this for initialization
    void Start()
    {
        // Saved before any hit, so brz holds the normal step even if IzPauze runs before Atack has
        // stored one.
        brz = glavna_skripta.korak;

        // Two 1×1 single-colour textures; Apply uploads the SetPixel change so the colour is
        // actually used.
        background = new Texture2D(1, 1, TextureFormat.RGB24, false);
        foreground = new Texture2D(1, 1, TextureFormat.RGB24, false);

        background.SetPixel(0, 0, Color.red);
        foreground.SetPixel(0, 0, Color.green);

        background.Apply();
        foreground.Apply();

        // Looked up by name, replacing whatever the Inspector assigned; Cekaj later shows its
        // first child.
        GameOver = GameObject.Find("GameOver");
        // Cheat mode is read once here and passed to SkriptaZombiji; later changes to
        // Kontroler.cheatmode do not reach this instance.
        cheatmode = Kontroler.cheatmode;
        SkriptaZombiji.cheatmode = cheatmode;

        if (cheatmode)
        { 
            GameObject weaponCreator = GameObject.Find("weaponCreator");
            weaponCreator.SendMessage("CheatMode");
        }
        zGame.SendMessage("FlurryPoceoIgru");

        // GetInt returns 0 for a missing key, so vibration is off until 1 is saved; any other
        // stored value leaves vibracija as it was.
        if (PlayerPrefs.GetInt("vibracija") == 1)
        {
            SkriptaZaStevuHealthItd.vibracija = true;
        }
        else if (PlayerPrefs.GetInt("vibracija") == 0)
        {
            SkriptaZaStevuHealthItd.vibracija = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Whenever time is not running at normal speed, this runs every frame: hit effects stop,
        // a stopped flash is cleaned up as at its end, and the saved speed is restored. That also
        // happens during the slowed-down time in Cekaj.
        if (Time.timeScale != 1)
        {
            StopCoroutine("svetlo");
            StopCoroutine("Atack");
            StartCoroutine(IzPauze());
            if (transform.GetChild(0).GetChild(4).renderer.sharedMaterial == StivenDamage)
            {
                Splash.transform.GetChild(pom_splash).gameObject.SetActive(false);
                transform.GetChild(0).GetChild(4).renderer.sharedMaterial = StivenBCK;
                transform.GetChild(1).GetChild(4).renderer.sharedMaterial = StivenBCK;
            }

        }

        if (fade)
        {
            Splash1.SetActive(true);
        }
        // Clamped so the bar's scale never goes negative after a large hit.
        if (currenthealth < 0)
        {
            currenthealth = 0;
        }

                 // Only X scales: at 60 of 100 health the green bar is 0.6 of its full width.
                 Vector3 skala = new Vector3( currenthealth / maxhealth , 1, 1);
                        pomzeleno.transform.localScale = skala;

        // The colour bands are picked by raw health, but the blend uses the fraction, so the
        // thresholds only match when maxhealth is 100.
        if (currenthealth >= 75)
        {
            zeleno.renderer.material.color = Color.Lerp(new Color(0.5f, 0.95f, 0.04f, 1f), new Color(0.01f, 1f, 0.04f, 1), ((currenthealth / maxhealth) - 0.75f) * 3.33f);
        }
        else if (currenthealth >= 50)
        {
            // Example: health 60 gives t = (0.6 - 0.5) × 3.33 ≈ 0.33, a third of the way from this
            // band's first colour to its second; Color.Lerp clamps t to 0..1.
            zeleno.renderer.material.color = Color.Lerp(new Color(0.9f, 0.95f, 0.04f, 1f), new Color(0.5f, 0.95f, 0.04f, 1), ((currenthealth / maxhealth) - 0.5f) * 3.33f);
        }
        else if (currenthealth >= 25)
        {
            zeleno.renderer.material.color = Color.Lerp(new Color(1f, 0.65f, 0.016f, 1f), new Color(0.9f, 0.95f, 0.016f, 1), ((currenthealth / maxhealth) - 0.25f) * 3.33f);
        }
        else
        {
            // Below 25 the fraction is doubled: health 20 gives t = 0.4 between red and the next
            // band's starting colour.
            zeleno.renderer.material.color = Color.Lerp(Color.red, new Color(1f, 0.65f, 0.016f, 1), (currenthealth / maxhealth * 2));
        }
    }


    //////////////// OVDE SU OSTALE FUNKCIJE 
    public float changeTime = 10;
    public static bool vibracija = true;

    /// <summary>
    /// Shows one random splash child, vibrates if enabled and puts StivenDamage on the renderers at
    /// child 4 of children 0 and 1 for 0.6 s before restoring StivenBCK. Integer Random.Range
    /// excludes its upper bound, so pom_splash is 0, 1 or 2.
    /// </summary>
    public System.Collections.IEnumerator svetlo()
    {
        pom_splash = UnityEngine.Random.Range(0, 3);
        Splash.transform.GetChild(pom_splash).gameObject.SetActive(true);

        if (vibracija)
        {
            Handheld.Vibrate();
        }
        transform.GetChild(0).GetChild(4).renderer.sharedMaterial = StivenDamage;
        transform.GetChild(1).GetChild(4).renderer.sharedMaterial = StivenDamage;



        Splash.transform.GetChild(pom_splash).gameObject.animation.Play("fadeout 1");
        // Scaled wait; if timeScale changes meanwhile, Update stops this coroutine and performs
        // the same cleanup itself.
        yield return new WaitForSeconds(0.6f);
        Splash.transform.GetChild(pom_splash).gameObject.SetActive(false);
        transform.GetChild(0).GetChild(4).renderer.sharedMaterial = StivenBCK;
        transform.GetChild(1).GetChild(4).renderer.sharedMaterial = StivenBCK;

    }
    public AudioSource ZvukGameOver;


    public AudioSource UbiseStevuDusmani1, UbiseStevuDusmani2, UbiseStevuDusmani3;
    /// <summary>
    /// Handles one hit. Health is reduced first, and the voice clip, the hit coroutines, the death
    /// check and the low-health flag all read the new value.
    /// </summary>
    public void Damage(float damage)
    {
        napadnut = true;
        if (!cheatmode)
        {
            currenthealth -= damage;
        }

        if (glavna_skripta.boolsoundon)
        {
            if (currenthealth > 0)
            {
                // Avoids repeating the previous clip: a roll equal to the last index moves to the
                // next, wrapping 2 to 0, so with previous 1 a roll of 1 plays clip 2.
                tempZaRandom = Random.Range(0, 3);

                if (tempZaRandom == tempZaRandomPrethodni)
                {
                    tempZaRandom = tempZaRandom + 1; if (tempZaRandom > 2)
                        tempZaRandom = 0;
                }
                tempZaRandomPrethodni = tempZaRandom; 

                if (tempZaRandom == 0)
                {
                    UbiseStevuDusmani1.Play();
                }
                else if (tempZaRandom == 1)
                {
                    UbiseStevuDusmani2.Play();
                }
                else if (tempZaRandom == 2)
                {
                    UbiseStevuDusmani3.Play();
                }
            }
        }
        if (currenthealth > 0)
        {
            if (!cheatmode)
            {
                SkriptaZombiji.noscratchbool = false;
            }
            // Started by name so Update's StopCoroutine calls with the same names can stop them;
            // each hit starts new copies alongside any still running.
            StartCoroutine("svetlo");
            StartCoroutine("Atack");
        
        }
        // The death sequence starts from the hit that takes health to zero or below, not from
        // later hits while the hero is already down.
        if (currenthealth <= 0 && currenthealth + damage > 0)
        {
            StartCoroutine(PustiNooo()); 
        }

        // Raised below 30 health or always in cheat mode; Heal lowers it only above 25 outside
        // cheat mode.
        if (currenthealth < 30 || cheatmode)
        {
            SkriptaZombiji.yippiekiyeybool = true;
        }

    }

    /// <summary>
    /// Restores the saved step and clears the hit flag; Update starts it every frame while time is
    /// scaled.
    /// </summary>
    IEnumerator IzPauze()
    {
        glavna_skripta.korak = brz;
        napadnut = false;
        yield return null;
    }


    /// <summary>
    /// Slows glavna_skripta.korak to 0.07 for 0.1 s, restores it, then clears napadnut after a
    /// further 0.7 s, 0.8 s after the hit.
    /// </summary>
    IEnumerator Atack()
    {
        // A hit while the step is still slowed keeps the normal speed saved by the first.
        if (glavna_skripta.korak != 0.07f)
        {
            brz = glavna_skripta.korak;
        }
        glavna_skripta.korak = 0.07f;
        yield return new WaitForSeconds(0.1f);
        glavna_skripta.korak = brz;
        yield return new WaitForSeconds(0.7f);
        napadnut = false;
    }

    /// <summary>
    /// Game-over fade in slowed time. With timeScale 0.001 the 0.002 s wait lasts about 2 s of real
    /// time, and an animation speed of 1000 × 0.001 plays the fade at normal real-time pace. Update
    /// sees the changed timeScale during the wait; time returns to 1 at the end and GameOver's
    /// first child is shown.
    /// </summary>
    IEnumerator Cekaj()
    {
        currenthealth = 0;
        Time.timeScale = 0.001f;
        //gameover
        fade = true;
        Kraj.gameObject.SetActive(true);
        planezakraj.SetActive(true);
        planezakraj.animation["FadeZaKraj"].speed = 1000;
        planezakraj.animation.Play();
        yield return new WaitForSeconds(0.002f);
        fade = false;
        Splash1.SetActive(false);

        planezakraj.SetActive(false);
        GameOver.transform.GetChild(0).gameObject.SetActive(true);
        Time.timeScale = 1;
        ///gameover
    }

    /// <summary>
    /// Adds 40 capped at maxhealth: from 80 of 100 it becomes 100, not 120. The heal sound is
    /// skipped while AchOstvaren is playing.
    /// </summary>
    public void Heal()
    {
        currenthealth += 40;
        if (currenthealth >= maxhealth)
        {
            currenthealth = maxhealth;
        }
        if (glavna_skripta.boolsoundon)
        {
            if (!AchOstvaren.isPlaying)
            {
                IzleciSe.Play();
            }
        }
        

        if (currenthealth > 25 && !cheatmode)
        {
            SkriptaZombiji.yippiekiyeybool = false;
        }
    }
    public AudioSource IzleciSe;

    public AudioSource AchOstvaren;
    public GameObject zGame;
    private int tempZaRandom;
    private int tempZaRandomPrethodni;

    /// <summary>
    /// Hides every active object tagged zombi, a and box, plays the game-over sound if sound is on,
    /// and starts Cekaj. FindGameObjectsWithTag returns only active objects, so inactive ones are
    /// left as they are.
    /// </summary>
    public void DefinitivnoUmire()
    {
         
        zombiji = GameObject.FindGameObjectsWithTag("zombi");
        foreach (GameObject zombii in zombiji)
        {
            zombii.SetActive(false);
        }
        zombiji = GameObject.FindGameObjectsWithTag("a");
        foreach (GameObject zombii in zombiji)
        {
            zombii.SetActive(false);
        }
        if (glavna_skripta.boolsoundon)
        {
            ZvukGameOver.Play();
        }

        bool coroutine = false;
        if (!coroutine)
        {
            StartCoroutine(Cekaj());
            coroutine = true;
        }

        GameObject[] zombijiniz;
        zombijiniz = GameObject.FindGameObjectsWithTag("box");
        foreach (GameObject zombii in zombijiniz)
        {
            zombii.SetActive(false);
        }

    }

    public AudioSource nooooooo;
    public void NastaviIgru()
    {
        StartCoroutine(NastaviKorut());
    }
    public GameObject ZombieCreator;
    /// <summary>
    /// Zombies within 25 units on X of the hero get Damage 333 by SendMessage; others are
    /// untouched. Health then returns to full and the controls hidden by PustiNooo come back, the
    /// movement and fire buttons only when MogaDrugaScena.moga is false, before ZombieCreator is
    /// asked for new zombies.
    /// </summary>
    IEnumerator NastaviKorut()
    {
        zombiji = GameObject.FindGameObjectsWithTag("zombi");
        for (int i = 0; i < zombiji.Length; i++)
        {
            GameObject zombii = zombiji[i];
            if (Mathf.Abs( zombii.transform.position.x - this.gameObject.transform.position.x) < 25)
            {
                zombii.SendMessage("Damage", 333);
            }
        }

        currenthealth = maxhealth;
        napadnut = false;
        if (!MogaDrugaScena.moga)
        {
            dugmeDesno.SetActive(true);
            dugmeLevo.SetActive(true);
            dugmePucaj.SetActive(true);
        }
        dugmePauza.SetActive(true);
        ZombieCreator.SendMessage("Instanciraj7Zombija");
        yield return null;
    }

    /// <summary>
    /// Runs from the fatal hit: reports to zGame, hides all four buttons so no further input
    /// arrives, plays nooooooo if sound is on, and after 0.5 s of scaled time sends PromeniStanje
    /// with 6 to MOGAGlavni and shows the continue screen.
    /// </summary>
    IEnumerator PustiNooo()
    {

        zGame.SendMessage("FlurryPoginuo");
        dugmeDesno.SetActive(false);
        dugmeLevo.SetActive(false);
        dugmePucaj.SetActive(false);
        dugmePauza.SetActive(false);
        if (glavna_skripta.boolsoundon)
        {
            nooooooo.Play();
        }
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("MOGAGlavni").SendMessage("PromeniStanje", 6);
        ContinueEkran.SetActive(true);

    }

}
