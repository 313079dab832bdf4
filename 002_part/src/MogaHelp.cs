using UnityEngine;

public class MogaHelp : MonoBehaviour
{
	public Transform TapAnywhereOnScreen;
	public GameObject SlicicaZaMogaPro;
	public GameObject SlicicaZaMogaPocket;

	public Camera kamera;

	void Awake()
	{
		// Runs in Awake so exactly one of the two images is active before the first frame;
		// MOGANESTO.mogaPro true shows the Pro image, false the Pocket one.
		if(MOGANESTO.mogaPro == true)
		{
			SlicicaZaMogaPro.SetActive(true);
			SlicicaZaMogaPocket.SetActive(false);
		}
		else if(MOGANESTO.mogaPro == false)
		{
			SlicicaZaMogaPro.SetActive(false);
			SlicicaZaMogaPocket.SetActive(true);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0))
		{
			Ray  ray = kamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit RayHit;
			
			// A click that hits no collider, or any collider besides TapAnywhereOnScreen, leaves
			// this object visible.
			if(Physics.Raycast(ray, out RayHit))
			{
				
				if(RayHit.transform==TapAnywhereOnScreen.transform)
				{
					// Hides this whole object; Update stops running while it is inactive.
					gameObject.SetActive(false);
				}
			}
		}
	
	}
}
