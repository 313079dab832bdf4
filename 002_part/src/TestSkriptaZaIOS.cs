/*
 * Start and Update are empty, so attaching this component adds no behaviour.
 */
using UnityEngine;

public class TestSkriptaZaIOS : MonoBehaviour 
{

	void  Start () 
	{
	
	}
	
	void  Update ()
	{
		 
	}
}
