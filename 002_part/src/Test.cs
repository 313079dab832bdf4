using UnityEngine;

public class Test : MonoBehaviour
{

    /// <summary>
    /// Assigned in the Inspector; nothing in this class reads it.
    /// </summary>
    public GameObject kontroler;
    private int p=1;
    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
       
    }


  
}
