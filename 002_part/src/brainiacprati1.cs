/*
 * Walks an object back and forth along x by showing one of two child models, and pauses at random
 * intervals to play an attack animation. Start chooses the visible child from the starting side
 * and launches a coroutine. The coroutine clears krecise for each attack. Update swaps children at
 * the x limits and, while krecise is set, plays walk and moves the object.
 */
using UnityEngine;
using System.Collections;

public class brainiacprati1 : MonoBehaviour
{
    public GameObject target;
    public int dete;

    private float sekunde;
    public float walkspeed = 2.0f;
    public float attackspeed = 2.0f;
    public float range = 3.5f;
    public float BrzinaKretanja = 3f;

    private float duzinanapada=2.5f;
    private bool krecise = true;
    // Use this for initialization
    void Start()
    {
        // Walk and attack share layer 4 on both children, so playing one clip stops the other on
        // that layer.
        transform.GetChild(0).animation["attack"].layer = 4;
        transform.GetChild(1).animation["attack"].layer = 4;

        transform.GetChild(0).animation["walk"].layer = 4;
        transform.GetChild(1).animation["walk"].layer = 4;

        // With a positive start x the object begins with child 0, which Update moves toward +x. At
        // zero or negative x it begins with child 1.
        if (transform.position.x > 0)
            dete = 0;
        else
            dete = 1;

        transform.GetChild(1 - dete).gameObject.SetActive(false);
        transform.GetChild(dete).gameObject.SetActive(true);

        StartCoroutine(NasumicnoNapadaj());
    }

    IEnumerator NasumicnoNapadaj()
    {
        while (true)
        {
            // Each pause before an attack is drawn uniformly from 4 to 8 seconds.
            sekunde = Random.Range(4f, 8f);
            yield return new WaitForSeconds(sekunde);
            // While krecise is false, Update neither moves the object nor plays walk, so it stands
            // still for duzinanapada, 2.5 s, while attack plays.
            krecise = false;
           
            transform.GetChild(dete).animation["attack"].speed = attackspeed;
            transform.GetChild(dete).animation.Play("attack");
            yield return new WaitForSeconds(duzinanapada);
            krecise = true;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (transform.GetChild(0).gameObject.activeSelf)//dati dubleta
        {
            // Passing x 7.7 switches to child 1 and dete 1, which reverses the direction. The
            // block below is the mirror case at -7.4.
            if (transform.position.x > 7.7f)
            {
                transform.GetChild(0).gameObject.SetActive(false);
                transform.GetChild(1).gameObject.SetActive(true);
                dete = 1;
            }
        }
        if (transform.GetChild(1).gameObject.activeSelf)//dati sigurza
        {
           
            if (transform.position.x < -7.4f)
            {
                transform.GetChild(1).gameObject.SetActive(false);
                transform.GetChild(0).gameObject.SetActive(true);
                dete = 0;
            }
        }

        if (krecise) {
            transform.GetChild(dete).animation["walk"].speed = walkspeed;
            transform.GetChild(dete).animation.Play("walk");

            if (dete == 0)
            {
                // A negative maxDistanceDelta makes MoveTowards step away from the target at x -8,
                // so the object moves toward +x. With BrzinaKretanja 3 and a 0.02 s frame, it
                // moves 0.06 units.
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(-8, transform.position.y, transform.position.z), -BrzinaKretanja * Time.deltaTime);
            }
            if (dete == 1)
            {
                // Mirror case: stepping away from x 8 moves the object toward -x.
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(8, transform.position.y, transform.position.z), -BrzinaKretanja * Time.deltaTime);
            }
        }
    }

}
