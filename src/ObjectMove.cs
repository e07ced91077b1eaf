/*
 * Drives the tractor from two on-screen hold buttons plus the input axes, and lets it roll down
 * slopes when nothing is held. OnGUI draws the buttons, sets the static axisH and the keyAPressed
 * and keyDPressed flags, and spins the wheels. FixedUpdate then times how long a button is held
 * and turns that into velocityV, which moves and pushes Tractor2's rigidbody. Tractor2 and the
 * wheels must be set, by Main or otherwise, before either method runs.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Rigidbody))]
public class ObjectMove : MonoBehaviour {
	
    public GameObject Tractor2;
    public GameObject tractorBody;
    public GameObject WheelFR;
    public GameObject WheelRR;
    public int GravityForce = 500;
    public int forceAmount = 500;
    static public float axisH = 0.0f;
    static public float axisV = 0.0f;
    public int wheelTuneRR = 200;
	public int wheelTuneFR = 300;
	static public bool applicationExit;
	static public bool keyAPressed;
	static public bool keyDPressed;
	static public float TSpeed = 0.8f;
	public float whellRotateSpeed;
	public float PI = 3.14f;		
	public float wheelRadius;
	public float smoothTime = 1f;
	static public float velocityV;
	public int accelerationA = 1;
	public float timeT;
	public float timeToDecrease = 0.1f;

	public virtual void calculateTime (){
		// timeT counts the seconds a drive button has been held; FixedUpdate resets it to 0 when
		// neither button is held.
		timeT += Time.deltaTime;
	}
	
	public virtual void calculateVelocity (){
		// With accelerationA at 1, speed grows by 1 per second held and stops at 4: 2.5 seconds
		// gives 2.5, and 6 seconds gives 4.
		velocityV = Mathf.Clamp(accelerationA * timeT, 0, 4);
	}
	
	public virtual void wheelRotateSpeed (){

	}
	
	public virtual float InputGetAxis (string axis) {
		// Real input wins when its magnitude is over 0.005. Otherwise it returns the on-screen
		// button axis, or 0 for any other axis name.
		if (Mathf.Abs(Input.GetAxis(axis)) > 0.005f) return Input.GetAxis(axis);
		 switch (axis) {
		 	case "Horizontal":
		 		return axisH;
		 	case "Vertical":
		 		return axisV;
			default:
				return 0;
		}
	}

	public virtual void OnGUI () {
        // OnGUI runs once for each GUI event, so the axes go back to 0 first and only a button
        // held during this call sets them again.
        axisV = axisH = 0;
        
		if (!Gameplay.isMenuScreenOn) {
	        if (GUI.Button(new Rect(Screen.width - 140, 10, 80, 80), "Menu")) {
				Gameplay.pauseAnimation();
				Gameplay.showMenuScreen();
			}
			
				// RepeatButton returns true on every call while it is pressed. "<" is tested
				// first, so it is always drawn. Drawing ">" again inside this branch keeps it on
				// screen, because the else-if below is skipped while "<" is held.
				if (GUI.RepeatButton(new Rect(40, Screen.height - 140, 120, 120), "<") && Gameplay.isGameOver != true && Gameplay_180sec.isGameOver != true) {
					GUI.RepeatButton(new Rect(Screen.width - 160, Screen.height - 140, 120, 120), ">");
	                axisH = -1;
					accelerationA = 1;
			        keyAPressed = true;
			        if (TSpeed < 0.8f)
			        	TSpeed += 0.1f * Time.deltaTime;
					
					// Each call turns a wheel by deltaTime × velocityV × its tune in degrees, for
					// example 0.02 × 4 × 300 = 24 for the front wheel.
					WheelFR.transform.Rotate(Vector3.forward * Time.deltaTime * velocityV * wheelTuneFR);
					WheelRR.transform.Rotate(Vector3.forward * Time.deltaTime * velocityV * wheelTuneRR);
				}
				else if (GUI.RepeatButton(new Rect(Screen.width - 160, Screen.height - 140, 120, 120), ">") && Gameplay.isGameOver != true && Gameplay_180sec.isGameOver != true) {
	                axisH = 1;
					accelerationA = 1;
			        keyDPressed = true;
			        if (TSpeed < 0.8f)
			        	TSpeed += 0.1f * Time.deltaTime;
					
					WheelFR.transform.Rotate(Vector3.back * Time.deltaTime * velocityV * wheelTuneFR);
					WheelRR.transform.Rotate(Vector3.back * Time.deltaTime * velocityV * wheelTuneRR);
				}
				else {
					// With neither button held, both flags are cleared, so FixedUpdate resets
					// timeT and applies the slope forces.
					keyAPressed = false;
					keyDPressed = false;
				}
		}
	}
		
	public virtual void OnStart () {
 	}

	public virtual void FixedUpdate () {
		if (keyAPressed == false 
		&& keyDPressed == false) 
			timeT = 0;
		
   		if (keyAPressed)
			calculateTime();
        if (keyDPressed)
			calculateTime();
		
		calculateVelocity();
		
		// A held drive button moves the tractor once per physics step, by axis × velocity × 0.01
		// (0.04 units at a velocity of 4), and pushes it with forceAmount.
		if (axisH != 0 && Gameplay.isGameOver != true && Gameplay_180sec.isGameOver != true) {
			var step = InputGetAxis ("Horizontal") * velocityV * 0.01f;
			Tractor2.rigidbody.MovePosition(Tractor2.rigidbody.position + new Vector3(step, 0, 0));
			Tractor2.rigidbody.AddForce(axisH * forceAmount, 0, 0);
		}
		
					// Tilted between 1° and 65° with no button held, the tractor is pushed left.
					// forcesUp is 9, so at a deltaTime of 0.02 the force is 0.02 × 500 × 9 =
					// 90.
					if (Tractor2.transform.eulerAngles.z > 1) {
						if (Tractor2.transform.eulerAngles.z <= 65){
							
							var forcesUp = 9;
							
							if (keyAPressed != true && keyDPressed != true) {
							Tractor2.rigidbody.AddForce(Vector3.left * Time.deltaTime* GravityForce * forcesUp, ForceMode.Force);
							if (Tractor2.rigidbody.velocity.magnitude > 0.1f) {
								WheelFR.transform.Rotate(Vector3.forward * Time.deltaTime * 80.81f);
								WheelRR.transform.Rotate(Vector3.forward * Time.deltaTime * 80.81f);
								}
							}
						} 
					}
			
					// eulerAngles.z runs from 0 to 360, so a tilt of 1° to 60° the other way reads
					// as 300 to 359. It pushes the tractor right with the same force.
					if (Tractor2.transform.eulerAngles.z <= 359) {
						if (Tractor2.transform.eulerAngles.z >= 300) {
							var forcesDown = 9;
							
							if (keyAPressed != true && keyDPressed != true) {
							Tractor2.rigidbody.AddForce(Vector3.right * Time.deltaTime * GravityForce * forcesDown, ForceMode.Force);
							if (Tractor2.rigidbody.velocity.magnitude > 0.1f) {
								WheelFR.transform.Rotate(Vector3.back * Time.deltaTime * 80.81f);
								WheelRR.transform.Rotate(Vector3.back * Time.deltaTime * 80.81f);
								}
							}
						} 
					}
	}

	public virtual void Main () {
		Tractor2 = GameObject.Find("Tractor1");
		tractorBody = GameObject.Find("Tractor1");
		WheelFR = GameObject.Find("WheelFR");
		WheelRR = GameObject.Find("WheelRR");
	
		// Lowers the rigidbody's centre of mass 0.3 units below the object's origin.
		Tractor2.rigidbody.centerOfMass = new Vector3(0,-0.3f,0);
	}
}
