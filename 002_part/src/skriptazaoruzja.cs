/*
 * Places one PrefabKutije instance in each 3-unit slot between the play-field bounds and picks
 * each prefab by weighted chance. At random intervals it reveals one slot's first child and plays
 * its "Pad" animation. Update keeps exactly one drop coroutine pending until PrekiniPadanje is
 * called. It also raycasts touches or clicks: a hit on a revealed child hides it and sends that
 * slot's prefab index to TatkoNaSvi through Promeni.
 */
using UnityEngine;
using System.Collections;


public class SkriptaZaOruzja : MonoBehaviour
{
    bool telefon;
    public GameObject[] PrefabKutije;
    public GameObject[] KutijeZaOruzja;

    public GameObject TatkoZaKutije, TatkoNaSvi;
    Vector3 pozicija = new Vector3(0, 0, -48);
  
    public int GranicaIgralistaLevo, GranicaIgralistaDesno;
    System.Collections.ArrayList ListaPozicija; 
    int indekszakutije;
    
    /// <summary>
    /// Weights per prefab index for row 0. They sum to 100, so the walk in InstancirajKutiju always
    /// ends inside the row. Index 0 has weight 0 and is never chosen, so only indices 1 to 4 occur
    /// and PrefabKutije needs at least five entries.
    /// </summary>
    int[,] Verovatnoce = {{0,55,10,25,10,0,0,0,0,0,0}
                          };

    /// <summary>
    /// Minimum and maximum seconds between two drops for row 0.
    /// </summary>
    float[,] vremeizmedjudvekutije={{3,9}};
    int nivo;
    
    /// <summary>
    /// After each reset of the drop counter, this many entries at the end of ListaPozicija, the
    /// most recently dropped slots, are left out of the draw.
    /// </summary>
    int brojkutijanakrajuliste = 1;
    int RandomVrednost;
    int pomocnizbir;
    int pomocniindeks;
    int brojkutija;
    int brojaczapadanje;
    int brojkutijapolovina;
    int brojkutijanakrajulisteTemp;
    int[] IndeksiOruzjaUKutijama;

    bool kontrolerzapadanje;
    bool kontrolerzapadanje2;

    // Use this for initialization
    void Start()
    {
        // Level is fixed at row 0, the only row the tables hold.
        nivo = 1;
        nivo--;
        GranicaIgralistaLevo += 3;
        int pomocna = GranicaIgralistaLevo;
        ListaPozicija = new System.Collections.ArrayList();
        // This counts x values left, left+3, and so on below right, matching the loop below.
        // Bounds -12 and 9 give left -9, so (9+9+2)/3 = 6 slots at -9, -6, -3, 0, 3 and 6.
        brojkutija = (GranicaIgralistaDesno - GranicaIgralistaLevo + 2) / 3;
        brojkutijapolovina = brojkutija / 2;
        indekszakutije = 0;
        KutijeZaOruzja = new GameObject[brojkutija];
        IndeksiOruzjaUKutijama = new int[brojkutija];
        while (pomocna < GranicaIgralistaDesno)
        {
            // ListaPozicija starts as the slot indices 0 to n-1. The drop coroutine later reorders
            // it.
            ListaPozicija.Add(indekszakutije);
            // InstancirajKutiju writes to the slot at the field indekszakutije, so this field must
            // advance in step with pomocna.
            InstancirajKutiju(nivo, pomocna);
            pomocna += 3;
            indekszakutije++;
        }
        indekszakutije = 0;
        pomocniindeks=0;
        RandomVrednost = 0;
        kontrolerzapadanje=true;
        kontrolerzapadanje2=true;
    }

    void InstancirajKutiju(int level,int pozicijaX)
    {
             pomocnizbir = 0;
             pomocniindeks = 0;
             RandomVrednost = UnityEngine.Random.Range(0, 100);
             while (pomocnizbir <= RandomVrednost)
             {
                 pomocnizbir += Verovatnoce[nivo, pomocniindeks]; 
                 pomocniindeks++;
             }
             // The loop stops one index past the chosen weight. With R 60, the sum reaches 55 and
             // then 65, the index ends at 3, and prefab 2 is used.
             pomocniindeks--;
          
        pozicija.x = pozicijaX;
        KutijeZaOruzja[indekszakutije] = Instantiate(PrefabKutije[pomocniindeks], pozicija, Quaternion.identity) as GameObject;
        KutijeZaOruzja[indekszakutije].transform.parent = TatkoZaKutije.transform;
        // The first child starts hidden; the drop coroutine shows it.
        KutijeZaOruzja[indekszakutije].transform.GetChild(0).gameObject.SetActive(false);
        IndeksiOruzjaUKutijama[indekszakutije] = pomocniindeks;
    }

    void Update()
    {
        // kontrolerzapadanje stays false while a drop coroutine is pending and is set again when
        // it ends, so only one runs at a time. Once PrekiniPadanje has cleared
        // kontrolerzapadanje2, no new coroutine starts, but a pending one still finishes.
        if (kontrolerzapadanje && kontrolerzapadanje2)
        {
            kontrolerzapadanje = false;
            StartCoroutine(PadajSiloINepravdo());
        }

        // With telefon set, every touch in the frame is raycast. Otherwise only a left-button
        // press is.
        if( telefon )
        {
            for( int i = 0; i < Input.touchCount; i++ )
            {
                RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay( Input.GetTouch(i).position );

                if( Physics.Raycast( ray, out hit ) )
                {
                    for( int j = 0; j < brojkutija; j++ )
                    {
                        // Only a hit on a slot's first child counts. The child is hidden again, so
                        // a slot can be picked once per drop.
                        if( hit.transform == KutijeZaOruzja[j].transform.GetChild(0).transform )
                        {
                            KutijeZaOruzja[j].transform.GetChild(0).gameObject.SetActive(false);
                            TatkoNaSvi.SendMessage("Promeni", IndeksiOruzjaUKutijama[j]);
                        }
                    }
                }
            }
        }
        else if( Input.GetMouseButtonDown( 0 ) )
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );
 
            if( Physics.Raycast( ray, out hit ) )
            {
                for( int j = 0; j < brojkutija; j++ )
                {
                    if( hit.transform == KutijeZaOruzja[j].transform.GetChild(0).transform )
                    {
                        KutijeZaOruzja[j].transform.GetChild(0).gameObject.SetActive(false);
                        TatkoNaSvi.SendMessage("Promeni", IndeksiOruzjaUKutijama[j] );
                    }
                }
            }
        }
    }

    IEnumerator PadajSiloINepravdo()
    {
        yield return new WaitForSeconds(UnityEngine.Random.Range(vremeizmedjudvekutije[nivo,0], vremeizmedjudvekutije[nivo,1]));
           
        // The draw covers the front of ListaPozicija, one entry smaller after each drop. With 10
        // slots and brojkutijapolovina 5, the first cycle draws from 10, 9, 8, 7, 6 and 5 entries.
        // The counter then resets, and later cycles start from 9, so the slot dropped last is
        // skipped.
        RandomVrednost = UnityEngine.Random.Range(0, brojkutija - brojaczapadanje - brojkutijanakrajulisteTemp );
        brojaczapadanje++;

        if (brojaczapadanje > brojkutijapolovina)
        {
            brojaczapadanje = 0;
            brojkutijanakrajulisteTemp = brojkutijanakrajuliste;
        }
        

        // ListaPozicija holds slot indices, so the drawn position maps to a slot.
        int tempind=(int)ListaPozicija[RandomVrednost];

        // The position is reset only when the child is hidden. A child still showing from an
        // earlier drop keeps its place.
        if (!KutijeZaOruzja[tempind].transform.GetChild(0).gameObject.activeSelf)
        {
            // A hidden child restarts from its own slot's spawn point before falling.
            KutijeZaOruzja[tempind].transform.GetChild(0).position = KutijeZaOruzja[tempind].transform.position;
            KutijeZaOruzja[tempind].transform.GetChild(0).gameObject.SetActive(true);
        }
      
        // Pad plays even when the child was already showing, which restarts its fall.
        KutijeZaOruzja[tempind].transform.GetChild(0).animation.Play("Pad");
        ListaPozicija.RemoveAt(RandomVrednost);
        // The chosen slot moves to the end of the list, outside the next draw's range.
        ListaPozicija.Add(tempind);
        kontrolerzapadanje = true;
    }

   
    /// <summary>
    /// Blocks future drops only and does not stop a drop that is already waiting.
    /// </summary>
    public void PrekiniPadanje()
    {
        kontrolerzapadanje2=false;
    }

}
