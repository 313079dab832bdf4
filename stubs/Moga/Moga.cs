// Stand-in for the MOGA pad plugin (a device): the manager script on "MogaControllerManager" and
// the input reader. No pad is plugged in until a run plugs one; the pad's buttons and stick are
// read from the engine's Input, so a run presses them as keys and axes. See ../../README.md.
using UnityEngine;

public class Moga_ControllerManager : MonoBehaviour
{
	public string p1AxisHorizontal = "Horizontal";
	public string p1AxisVertical = "Vertical";
	public string p1AxisLookHorizontal = "LookHorizontal";
	public string p1AxisLookVertical = "LookVertical";
	public string p1AxisL2 = "L2";
	public string p1AxisR2 = "R2";

	public KeyCode p1ButtonA = KeyCode.JoystickButton0;
	public KeyCode p1ButtonB = KeyCode.JoystickButton1;
	public KeyCode p1ButtonX = KeyCode.JoystickButton2;
	public KeyCode p1ButtonY = KeyCode.JoystickButton3;
	public KeyCode p1ButtonL1 = KeyCode.JoystickButton4;
	public KeyCode p1ButtonR1 = KeyCode.JoystickButton5;
	public KeyCode p1ButtonSelect = KeyCode.JoystickButton6;
	public KeyCode p1ButtonStart = KeyCode.JoystickButton7;
	public KeyCode p1ButtonL3 = KeyCode.JoystickButton8;
	public KeyCode p1ButtonR3 = KeyCode.JoystickButton9;
	public KeyCode p1ButtonL2 = KeyCode.JoystickButton10;
	public KeyCode p1ButtonR2 = KeyCode.JoystickButton11;
	public KeyCode p1ButtonDPadUp = KeyCode.JoystickButton12;
	public KeyCode p1ButtonDPadDown = KeyCode.JoystickButton13;
	public KeyCode p1ButtonDPadLeft = KeyCode.JoystickButton14;
	public KeyCode p1ButtonDPadRight = KeyCode.JoystickButton15;

	/// <summary>Whether a pad is plugged in, and whether it is a Pro; a run sets them.</summary>
	public static bool connected;
	public static bool pro;

	public bool isControllerConnected() { return connected; }
	public bool isControllerMogaPro() { return connected && pro; }
}

public static class Moga_Input
{
	public static int registrations;
	public static void RegisterMogaController() { registrations++; }
	public static bool GetKeyDown(KeyCode key) { return Input.GetKeyDown(key); }
	public static bool GetKeyUp(KeyCode key) { return Input.GetKeyUp(key); }
	public static float GetAxis(string axis) { return Input.GetAxis(axis); }
}
