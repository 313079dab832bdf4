/*
 * Spins the object every frame at rotationSpeedX/Y/Z degrees per second, 90° around X by default.
 */
using System;
using UnityEngine;


[Serializable]
public class SM_rotateThis : MonoBehaviour 
{
	public float rotationSpeedX;
	public float rotationSpeedY;
	public float rotationSpeedZ;

	private Vector3 rotationVector;

	public SM_rotateThis()
	{
		rotationSpeedX = 90.0f;
		rotationVector = new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ);
	}

	public virtual void Update()
	{
		// The speed vector is rebuilt each frame, so changes to the public fields take effect
		// immediately.
		transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ)*Time.deltaTime);

	}

	public virtual void Main()
	{
	}

}
