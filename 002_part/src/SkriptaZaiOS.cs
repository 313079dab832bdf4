/*
 * Moves on-screen controls and markers horizontally once at start to fit the screen's
 * width-to-height ratio. Start divides Screen.width by Screen.height and picks one of three bands:
 * above 1.7, above 1.4 up to 1.7, or 1.4 and below. Each band writes a fixed local X per object
 * and keeps its local Y and Z; in the narrowest band only the pause button and the six Krv objects
 * move, while the rest keep their scene positions.
 */
using UnityEngine;

public class SkriptaZaiOS : MonoBehaviour {

    /// <summary>
    /// Control buttons: all four are placed in the two wider bands, and only DugmePauza in the
    /// narrowest.
    /// </summary>
    public GameObject DugmePucaj;
    public GameObject DugmeLevo;
    public GameObject DugmeDesno;
    public GameObject DugmePauza;
    /// <summary>
    /// Three arrows and three text objects, moved only in the two wider bands.
    /// </summary>
    public GameObject Strelica1;
    public GameObject Strelica2;
    public GameObject Strelica3;
    public GameObject Tekst1;
    public GameObject Tekst2;
    public GameObject Tekst3;
    /// <summary>
    /// Krv objects in L and D pairs; every band sets their X, with a positive value for each L and
    /// a negative one for each D.
    /// </summary>
    public GameObject Krv1L;
    public GameObject Krv1D;
    public GameObject Krv2L;
    public GameObject Krv2D;
    public GameObject Krv3L;
    public GameObject Krv3D;

    /// <summary>
    /// Runs once; nothing in Update repeats this, so a later change of resolution or orientation
    /// does not reposition anything.
    /// </summary>
    void Start()
    {
        // Pixel counts are taken as floats so the division keeps its fraction: 1920 × 1080 gives
        // 1.777…, 1024 × 768 gives 1.333….
        float sirina_ekrana = Screen.width;
        float visina_ekrana = Screen.height;
        float aspect = sirina_ekrana / visina_ekrana;

        if (aspect > 1.4f)// iPhoneX je aspect 2.165 a ostali modeli (samo testirala 5S) su 1.77, dok je klasika 1.33
        {
            // Widest band, any ratio above 1.7, such as 1920 × 1080 at 1.78.
            if (aspect > 1.7f)
            {
                // Only X is replaced; Y and Z are read back from the same transform, so vertical
                // placement from the scene is kept.
                DugmeLevo.transform.localPosition = new Vector3(-20.5f, DugmeLevo.transform.localPosition.y, DugmeLevo.transform.localPosition.z);
                DugmeDesno.transform.localPosition = new Vector3(-21.7f, DugmeDesno.transform.localPosition.y, DugmeDesno.transform.localPosition.z);
                DugmePucaj.transform.localPosition = new Vector3(-27.3f, DugmePucaj.transform.localPosition.y, DugmePucaj.transform.localPosition.z); 
                DugmePauza.transform.localPosition = new Vector3(-27.3f, DugmePauza.transform.localPosition.y, DugmePauza.transform.localPosition.z);
                Strelica1.transform.localPosition = new Vector3(-11.27f, Strelica1.transform.localPosition.y, Strelica1.transform.localPosition.z);
                Strelica2.transform.localPosition = new Vector3(12.02f,  Strelica2.transform.localPosition.y, Strelica2.transform.localPosition.z); 
                Strelica3.transform.localPosition = new Vector3(7.83f,  Strelica3.transform.localPosition.y, Strelica3.transform.localPosition.z); 
                Tekst1.transform.localPosition = new Vector3(11.94f,  Tekst1.transform.localPosition.y, Tekst1.transform.localPosition.z);
                Tekst2.transform.localPosition = new Vector3(7.54f,  Tekst2.transform.localPosition.y, Tekst2.transform.localPosition.z);
                Tekst3.transform.localPosition = new Vector3(-12, Tekst3.transform.localPosition.y, Tekst3.transform.localPosition.z); 
                Krv1L.transform.localPosition = new Vector3(4.41f,  Krv1L.transform.localPosition.y, Krv1L.transform.localPosition.z);
                Krv1D.transform.localPosition = new Vector3(-4.44f,  Krv1D.transform.localPosition.y, Krv1D.transform.localPosition.z);
                Krv2L.transform.localPosition = new Vector3(3.69f,  Krv2L.transform.localPosition.y, Krv2L.transform.localPosition.z);
                Krv2D.transform.localPosition = new Vector3(-4.42f,  Krv2D.transform.localPosition.y, Krv2D.transform.localPosition.z);
                Krv3L.transform.localPosition = new Vector3(4.05f,  Krv3L.transform.localPosition.y, Krv3L.transform.localPosition.z);
                Krv3D.transform.localPosition = new Vector3(-4.09f, Krv3D.transform.localPosition.y, Krv3D.transform.localPosition.z);
                // Logs the ratio and pixel size so the chosen band can be checked on a device.
                Debug.Log("iPhone 5    " + aspect + " sirina ekrana : " + sirina_ekrana + " a visina : " + visina_ekrana);
            }
            else
            {
                // Middle band: ratios above 1.4 up to 1.7, for example 1600 × 1000 at exactly 1.6.
                DugmeLevo.transform.localPosition = new Vector3(-21.1f, DugmeLevo.transform.localPosition.y, DugmeLevo.transform.localPosition.z);
                DugmeDesno.transform.localPosition = new Vector3(-22.3f, DugmeDesno.transform.localPosition.y, DugmeDesno.transform.localPosition.z); 
                DugmePucaj.transform.localPosition = new Vector3(-26.9f,DugmePucaj.transform.localPosition.y, DugmePucaj.transform.localPosition.z);
                DugmePauza.transform.localPosition = new Vector3(-26.9f,DugmePauza.transform.localPosition.y, DugmePauza.transform.localPosition.z);
                Strelica1.transform.localPosition = new Vector3(-9.92f,Strelica1.transform.localPosition.y, Strelica1.transform.localPosition.z);
                Strelica2.transform.localPosition = new Vector3(9.9f, Strelica2.transform.localPosition.y, Strelica2.transform.localPosition.z);
                Strelica3.transform.localPosition = new Vector3(5.81f, Strelica3.transform.localPosition.y, Strelica3.transform.localPosition.z);
                Tekst1.transform.localPosition = new Vector3(9.85f, Tekst1.transform.localPosition.y, Tekst1.transform.localPosition.z);
                Tekst2.transform.localPosition = new Vector3(5.53f, Tekst2.transform.localPosition.y, Tekst2.transform.localPosition.z);
                Tekst3.transform.localPosition = new Vector3(-10.66f, Tekst3.transform.localPosition.y, Tekst3.transform.localPosition.z); 
                Krv1L.transform.localPosition = new Vector3(3.6f,Krv1L.transform.localPosition.y, Krv1L.transform.localPosition.z);
                Krv1D.transform.localPosition = new Vector3(-3.67f,Krv1D.transform.localPosition.y, Krv1D.transform.localPosition.z);
                Krv2L.transform.localPosition = new Vector3(2.91f,Krv2L.transform.localPosition.y, Krv2L.transform.localPosition.z);
                Krv2D.transform.localPosition = new Vector3(-3.67f,Krv2D.transform.localPosition.y, Krv2D.transform.localPosition.z);
                Krv3L.transform.localPosition = new Vector3(3.23f,Krv3L.transform.localPosition.y, Krv3L.transform.localPosition.z);
                Krv3D.transform.localPosition = new Vector3(-4.09f,Krv3D.transform.localPosition.y, Krv3D.transform.localPosition.z);
                Debug.Log("iPhone ostali   " + aspect + " sirina ekrana : " + sirina_ekrana + " a visina : " + visina_ekrana);
            } 
        }
        else
        {
            // Narrowest band, 1.4 and below, such as 1024 × 768 at 1.33; the movement and fire
            // buttons, arrows and texts are not written here, so their scene X stays.
            DugmePauza.transform.localPosition = new Vector3(-26.83f, DugmePauza.transform.localPosition.y, DugmePauza.transform.localPosition.z);
            Krv1L.transform.localPosition = new Vector3(3.34f, Krv1L.transform.localPosition.y, Krv1L.transform.localPosition.z);
            Krv1D.transform.localPosition = new Vector3(-3.2f, Krv1D.transform.localPosition.y, Krv1D.transform.localPosition.z);
            Krv2L.transform.localPosition = new Vector3(2.36f, Krv2L.transform.localPosition.y, Krv2L.transform.localPosition.z);
            Krv2D.transform.localPosition = new Vector3(-3.25f, Krv2D.transform.localPosition.y, Krv2D.transform.localPosition.z);
            Krv3L.transform.localPosition = new Vector3(2.8f, Krv3L.transform.localPosition.y, Krv3L.transform.localPosition.z);
            Krv3D.transform.localPosition = new Vector3(-2.91f, Krv3D.transform.localPosition.y, Krv3D.transform.localPosition.z);

        }
    }
    /// <summary>
    /// Empty; all layout work happens once in Start.
    /// </summary>
    void Update()
    {

    }


}
