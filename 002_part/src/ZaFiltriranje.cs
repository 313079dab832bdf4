/*
 * Picks one of two texture sets for a list of materials, once at start, from the device's reported
 * memory in megabytes.
 */
using UnityEngine;

public class ZaFiltriranje : MonoBehaviour
{
    public Material[] materijali;
    public Texture2D[] manjeteksture;
    public Texture2D[] veceteksture;
                                
    // Use this for initialization
    void Start()
    {
        // Below 1500 MB, each material gets the entry at the same index in manjeteksture;
        // otherwise it gets the entry in veceteksture.
        if ( SystemInfo.systemMemorySize<1500 )
        {
            // Both texture arrays are indexed by material index, so each needs at least as many
            // entries as materijali.
            for (int i = 0; i < materijali.Length; i++)
            {
                materijali[i].mainTexture = manjeteksture[i];
            }
            Debug.Log("telefoni i slabiji uredjaji");
        }
        else
        {
            for (int i = 0; i < materijali.Length; i++)
            {
                materijali[i].mainTexture = veceteksture[i];
            }
            Debug.Log("dobri tableti");
        }
      
    }

    // Update is called once per frame
    void Update()
    {

    }
}
