using UnityEngine;

/// <summary>
/// Spins this object when a touch lands over its own collider; the spin keeps going after release
/// and slows down each frame.
/// </summary>
public class ExampleScene_ModelSpin : MonoBehaviour
{
    //
    // Collider check (the touch needs to occur over the collider for the rotation to be recognised)
    //
    // Discrete version using mouse to manipulate the rotation
    private void runMouse()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // Mouse variant, not called from Update; rotation is scaled by 500 degrees per second per
        // axis unit.
        if (Physics.Raycast (ray, out hit) && hit.collider == gameObject.collider && Input.GetMouseButton (0)) {
            Debug.Log("HIT"+counter);
            counter++;
            transform.Rotate(Input.GetAxis("Mouse X") * 500 * Time.deltaTime, Input.GetAxis("Mouse Y") * 500 * Time.deltaTime, 0, Space.Self);
        }
    }

    int counter = 0;

    //
    // Touch Motion Support
    //
    private Vector2 lastTouchPos;
    private int staticTouchCount;
    private float rotationSpeedX;
    private float rotationSpeedY;
    private bool touchSpinActive;
    public float rotationRate = 0.2f;		// This is an empirically derived value
    private float rotationDampening = 0.95f;	// This value should be between 0 and 1
    
    
    // Use this for initialization
    void Start ()
    {
    }
    
    
    // Update is called once per frame
    void Update ()
    { 
        runTouches ();
    }
    
    
    private void runTouches() {
     	
        // Continuous version, allowing use of touches, that also adds a none sticky spin using touch and drag movement
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	// Is using the main camera for all models
        RaycastHit hit;
        // Mouse position is raycast even on touch; a single touch over this collider is required.
        if (Physics.Raycast (ray, out hit) && hit.collider == gameObject.collider && Input.touchCount == 1) {

            Touch touch0 = Input.touches[0];
            
            // Support for spinning models as these hit / walk the x or y axis during motion using touch motion
            touchSpinActive = true;
            if (touch0.phase == TouchPhase.Moved) {
                staticTouchCount = 0;
                // Speed is the per-frame drag delta times rotationRate, e.g. a 50 px drag at 0.2
                // gives 10 degrees per frame.
                rotationSpeedX = (touch0.position.x - lastTouchPos.x) * rotationRate;
                rotationSpeedY = (touch0.position.y - lastTouchPos.y) * rotationRate;
                lastTouchPos.x = touch0.position.x;
                lastTouchPos.y = touch0.position.y;
            } else if (touch0.phase == TouchPhase.Began) {
                lastTouchPos.x = touch0.position.x;
                lastTouchPos.y = touch0.position.y;
            } else if (touch0.phase == TouchPhase.Stationary) {
                staticTouchCount++;
                // A finger held still for two frames stops the spin, so holding pins the model.
                if (staticTouchCount > 1) touchSpinActive = false;
            } else if (touch0.phase == TouchPhase.Ended) {
                // Lifting after a still hold leaves the model stopped; lifting straight out of a
                // drag keeps it spinning.
                if (staticTouchCount > 0) {
                    staticTouchCount = 0;  // Flag as static touch count complete
                    touchSpinActive = false;
                }
            }
        }
        
        // Manages the allowance for spin to continue post finger off screen touch ...
        if (touchSpinActive) {
            
            // Continue rotation as per last values
            transform.Rotate (-rotationSpeedY, rotationSpeedX, 0, Space.World);
            
            // Apply Dampening Factor to rotation speed to Slow it down
            rotationSpeedX *= rotationDampening;
            rotationSpeedY *= rotationDampening;
            // Spin ends once both squared speeds drop below 0.05, i.e. under about 0.22 degrees
            // per frame; at 0.95 damping, 10 degrees per frame takes about 75 frames.
            if ((rotationSpeedX*rotationSpeedX) < 0.05 && (rotationSpeedY*rotationSpeedY) < 0.05) {
                touchSpinActive = false;
            }
        }

    }
}
