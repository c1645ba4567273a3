/*
 * Drives a car from on-screen touch controls: a draggable steering wheel drawn with IMGUI, plus
 * GUITexture pedals, gear buttons and a camera switch. Update runs each control as a small state
 * machine. A touch that begins on a control records its fingerId and sets a flag, and later frames
 * follow only that finger until it ends. Steering turns the accumulated wheel angle into stepped
 * values in carScript.direksiyon, while the pedals write carScript.motorInput and carScript.fren.
 * OnGUI draws the wheel rotated by the same static wheelAngle and puts a horn button over its hub.
 */
using UnityEngine;

//Usage:
//Position : Position from the upper left of the screen
//Size : Total size of the UI element (lenght, height)
//delatPivot : local center of rotation (calculated from the center of the UI element)
//Texture : Texture you wish to be rotated
public class multiTouch : MonoBehaviour
{
	/// <summary>
	/// Clamp in degrees for wheelAngle in both directions; the steering output stops growing past
	/// 370, so the remaining range only turns the drawn wheel.
	/// </summary>
	public float maximumAngle = 500.0f;
	public float wheelSize = 256.0f;
	public Vector2 deltaPivot = Vector2.zero;
	public Texture2D wheelTexture;

	//makes it a static so it can be acessed by other scripts
	public static float wheelAngle;
	//calculates if the object is being held/touched or not
	public static bool wheelBeingHeld = false;

	/// <summary>
	/// GUI-space rect, with its origin at the top left and y pointing down, used both to draw the
	/// wheel and to catch the touch that grabs it.
	/// </summary>
	private Rect wheelPosition;
	//The rectangle the wheel texture is drawn in.

	private Vector2 wheelCenter;
	//The actual center (as x,y coords)
	private float wheelTempAngle;
	//the angle of offset of where the object was clicked and the centre to avoid angular lag.
	public static float wheelFreeSpeed = 300.0f;
	//free spin speed (for non controled rotation).
	private int touchId = -1;
	//Few variables to make sure that every touch is attached to a diferent action.
	private int touchId2 = 1;
	/// <summary>
	/// Finger ids for the gas (touchId2), brake, drive, reverse and camera (touchId6) controls;
	/// each is overwritten when a touch begins on its control.
	/// </summary>
	private int touchId3 = 2;
	private int touchId4 = 3;
	private int touchId5 = 4;
	private int touchId6 = 5;
	private carScript carScript;
	private EndStateControl endstate;
	private collision_detect col_det;
	//Gui objects definition.
	public GUITexture gazPedali;
	public GUITexture frenPedali;
	public GUITexture vitesD;
	public GUITexture vitesR;
	public GUITexture kamera2;

	public Camera kamera_on;
	public Camera kamera_arka;
	public GameObject lamba_sag;
	public GameObject lamba_sol;
	//Initial basic states defaults for the gui.
	public static bool ShowGUI = true;
	public static bool guiKontrol = true;
	/// <summary>
	/// gazDurumu and frenDurumu stay true while a pedal finger is tracked; vitesKontrol,
	/// vitesKontrol2 and kameraKontrol last from a button press until the next frame acts on it.
	/// </summary>
	private bool gazDurumu = false;
	private bool frenDurumu = false;
	/// <summary>
	/// True while the R texture is shown; it picks the motorInput value used while gas is held.
	/// </summary>
	private bool vitesDurumu = false;
	private bool vitesKontrol = false;
	private bool vitesKontrol2 = false;
	/// <summary>
	/// True while the D button accepts presses and false while R does, so only the visible gear
	/// button reacts.
	/// </summary>
	private bool vites3 = true;
	private bool kameraKontrol = false;
	private float releasedAngle;
	//Horn sound played when the horn button is touched.
	public AudioClip korna;
	//Style of the horn button.
	public GUIStyle stil;

	//Sets up the initial state defaults.
	void Start()
	{
		// These statics persist across scene loads, so Start resets them along with the cameras,
		// gear textures and brake lamps.
		ShowGUI = true;
		guiKontrol = true;
		kamera_on.enabled = true;
		kamera_arka.enabled = false;
		wheelBeingHeld = false;
		// Square of side Screen.width / 3.5 near the bottom left. At 1280 x 720 the side is 365.7,
		// x = (1280 - 365.7) * 0.01 = 9.1 and y = 720 - 365.7 - 5 = 349.3.
		wheelPosition = new Rect((Screen.width - (Screen.width / 3.5f)) * 0.01f, Screen.height - (Screen.width / 3.5f) - 5f, Screen.width / 3.5f, Screen.width / 3.5f);
		//this is the rectangular space the object is occupied in.
		wheelCenter.x = wheelPosition.x + wheelPosition.width * 0.50f;
		// Touch positions measure y up from the bottom, so the center is flipped into that space:
		// x is 192.0 and y is 720 - 349.3 - 182.9 = 187.9 in the example.
		wheelCenter.y = Screen.height - wheelPosition.y - wheelPosition.height * 0.5f;
		wheelAngle = 0;
		gazDurumu = false;
		frenDurumu = false;
		vitesKontrol = false;
		vitesKontrol2 = false;
		vitesD.enabled = true;
		vitesR.enabled = false;
		lamba_sag.renderer.enabled = false;
		lamba_sol.renderer.enabled = false;
	}

	//this the external function that retrives wheel rotation from the script that calls it.
	public float GetAngle()
	{
		return wheelAngle;
	}

	//Update() reads the touch input once per frame.
	void Update()
	{
		// ShowGUI only switches the gas, brake and camera textures, and does so every frame; the
		// gear textures are left to their own handlers.
		if (ShowGUI)
		{
			gazPedali.enabled = true;
			frenPedali.enabled = true;
			kamera2.enabled = true;
		}
		else
		{
			gazPedali.enabled = false;
			frenPedali.enabled = false;
			kamera2.enabled = false;
		}
		//if the object is being held then:
		float heldAngle = 0;
		// While the wheel is held, only the finger saved in touchId steers. Once that finger ends,
		// the else branch starts returning the wheel to zero on the next frame.
		if (wheelBeingHeld)
		{
			Vector2 touchPosition = new Vector2(0, 0);

			foreach (Touch touch in Input.touches)
			{
				if (touch.fingerId == touchId)
				{
					touchPosition = touch.position;
					heldAngle = GetAngle();
					// The last true test wins: 75 passes every test up to > 70 and gives -0.25,
					// while -75 ends at < -70 and gives 0.25. Magnitudes of 10 or less give 0,
					// each further 20 degrees adds 0.05, and beyond 370 the value reaches 1 with
					// the opposite sign to wheelAngle.
					if (heldAngle == 0) carScript.direksiyon = 0;
					if (heldAngle > 0) carScript.direksiyon = 0;
					if (heldAngle < 10) carScript.direksiyon = 0;
					if (heldAngle > 10) carScript.direksiyon = -0.1f;
					if (heldAngle > 30) carScript.direksiyon = -0.15f;
					if (heldAngle > 50) carScript.direksiyon = -0.2f;
					if (heldAngle > 70) carScript.direksiyon = -0.25f;
					if (heldAngle > 90) carScript.direksiyon = -0.3f;
					if (heldAngle > 110) carScript.direksiyon = -0.35f;
					if (heldAngle > 130) carScript.direksiyon = -0.4f;
					if (heldAngle > 150) carScript.direksiyon = -0.45f;
					if (heldAngle > 170) carScript.direksiyon = -0.5f;
					if (heldAngle > 190) carScript.direksiyon = -0.55f;
					if (heldAngle > 210) carScript.direksiyon = -0.6f;
					if (heldAngle > 230) carScript.direksiyon = -0.65f;
					if (heldAngle > 250) carScript.direksiyon = -0.7f;
					if (heldAngle > 270) carScript.direksiyon = -0.75f;
					if (heldAngle > 290) carScript.direksiyon = -0.8f;
					if (heldAngle > 310) carScript.direksiyon = -0.85f;
					if (heldAngle > 330) carScript.direksiyon = -0.9f;
					if (heldAngle > 350) carScript.direksiyon = -0.95f;
					if (heldAngle > 370) carScript.direksiyon = -1;
					if (heldAngle < -10) carScript.direksiyon = 0.1f;
					if (heldAngle < -30) carScript.direksiyon = 0.15f;
					if (heldAngle < -50) carScript.direksiyon = 0.2f;
					if (heldAngle < -70) carScript.direksiyon = 0.25f;
					if (heldAngle < -90) carScript.direksiyon = 0.3f;
					if (heldAngle < -110) carScript.direksiyon = 0.35f;
					if (heldAngle < -130) carScript.direksiyon = 0.4f;
					if (heldAngle < -150) carScript.direksiyon = 0.45f;
					if (heldAngle < -170) carScript.direksiyon = 0.5f;
					if (heldAngle < -190) carScript.direksiyon = 0.55f;
					if (heldAngle < -210) carScript.direksiyon = 0.6f;
					if (heldAngle < -230) carScript.direksiyon = 0.65f;
					if (heldAngle < -250) carScript.direksiyon = 0.7f;
					if (heldAngle < -270) carScript.direksiyon = 0.75f;
					if (heldAngle < -290) carScript.direksiyon = 0.8f;
					if (heldAngle < -310) carScript.direksiyon = 0.85f;
					if (heldAngle < -330) carScript.direksiyon = 0.9f;
					if (heldAngle < -350) carScript.direksiyon = 0.95f;
					if (heldAngle < -370) carScript.direksiyon = 1;
					// Only the end of the tracked finger releases the wheel; lifting other fingers
					// has no effect here.
					if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					{
						wheelBeingHeld = false;
					}
				}
			}

			// Vector2.Angle is unsigned, from 0 to 180 measured from straight up, so the touch's
			// side of the center decides whether the change is added or subtracted.
			float angle = Vector2.Angle(Vector2.up, touchPosition - wheelCenter);
			//angle calculation and refinition and value holder of the wheelTempAngle
			if (Vector2.Distance(touchPosition, wheelCenter) > 20.0f)
			{
				// Touches within 20 px of the center were skipped by the test above. Subtracting
				// wheelTempAngle, the previous frame's angle, adds only this frame's movement, so
				// grabbing the wheel anywhere does not make it jump.
				if (touchPosition.x > wheelCenter.x)
					wheelAngle -= (angle - wheelTempAngle);
				else
					wheelAngle += (angle - wheelTempAngle);
			}
			if (wheelAngle > maximumAngle) wheelAngle = maximumAngle;
			else if (wheelAngle < -maximumAngle) wheelAngle = -maximumAngle;

			// The angle is saved on every held frame, even when the 20 px test skipped the update,
			// so the next delta starts from here.
			wheelTempAngle = angle;
		}
		else
		{
			//if the object is not being held then the touchPhase begins:
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began)
				{
					// The touch y is flipped into GUI space to test it against wheelPosition. The
					// starting angle is stored so the first held frame adds nothing.
					if (wheelPosition.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
					{
						wheelBeingHeld = true;
						wheelTempAngle = Vector2.Angle(Vector2.up, touch.position - wheelCenter);
						touchId = touch.fingerId;
					}
				}
			}
			//and the wheel swifts back to its "original" position if its been left and it isnt at it already:
			if (!Mathf.Approximately(0, wheelAngle))
			{
				// The wheel returns at wheelFreeSpeed degrees per second, so at 300 and 60 fps it
				// moves 5 degrees a frame. The steering value is mapped from the angle before this
				// frame's step.
				float deltaAngle = wheelFreeSpeed * Time.deltaTime;
				releasedAngle = GetAngle();
				if (releasedAngle == 0)
					carScript.direksiyon = 0;
				if (releasedAngle < 10) carScript.direksiyon = 0;
				if (releasedAngle > 0) carScript.direksiyon = 0;
				if (releasedAngle > -10) carScript.direksiyon = 0;
				if (releasedAngle > 10) carScript.direksiyon = -0.1f;
				if (releasedAngle > 30) carScript.direksiyon = -0.15f;
				if (releasedAngle > 50) carScript.direksiyon = -0.2f;
				if (releasedAngle > 70) carScript.direksiyon = -0.25f;
				if (releasedAngle > 90) carScript.direksiyon = -0.3f;
				if (releasedAngle > 110) carScript.direksiyon = -0.35f;
				if (releasedAngle > 130) carScript.direksiyon = -0.4f;
				if (releasedAngle > 150) carScript.direksiyon = -0.45f;
				if (releasedAngle > 170) carScript.direksiyon = -0.5f;
				if (releasedAngle > 190) carScript.direksiyon = -0.55f;
				if (releasedAngle > 210) carScript.direksiyon = -0.6f;
				if (releasedAngle > 230) carScript.direksiyon = -0.65f;
				if (releasedAngle > 250) carScript.direksiyon = -0.7f;
				if (releasedAngle > 270) carScript.direksiyon = -0.75f;
				if (releasedAngle > 290) carScript.direksiyon = -0.8f;
				if (releasedAngle > 310) carScript.direksiyon = -0.85f;
				if (releasedAngle > 330) carScript.direksiyon = -0.9f;
				if (releasedAngle > 350) carScript.direksiyon = -0.95f;
				if (releasedAngle > 370) carScript.direksiyon = -1;
				if (releasedAngle < -10) carScript.direksiyon = 0.1f;
				if (releasedAngle < -30) carScript.direksiyon = 0.15f;
				if (releasedAngle < -50) carScript.direksiyon = 0.2f;
				if (releasedAngle < -70) carScript.direksiyon = 0.25f;
				if (releasedAngle < -90) carScript.direksiyon = 0.3f;
				if (releasedAngle < -110) carScript.direksiyon = 0.35f;
				if (releasedAngle < -130) carScript.direksiyon = 0.4f;
				if (releasedAngle < -150) carScript.direksiyon = 0.45f;
				if (releasedAngle < -170) carScript.direksiyon = 0.5f;
				if (releasedAngle < -190) carScript.direksiyon = 0.55f;
				if (releasedAngle < -210) carScript.direksiyon = 0.6f;
				if (releasedAngle < -230) carScript.direksiyon = 0.65f;
				if (releasedAngle < -250) carScript.direksiyon = 0.7f;
				if (releasedAngle < -270) carScript.direksiyon = 0.75f;
				if (releasedAngle < -290) carScript.direksiyon = 0.8f;
				if (releasedAngle < -310) carScript.direksiyon = 0.85f;
				if (releasedAngle < -330) carScript.direksiyon = 0.9f;
				if (releasedAngle < -350) carScript.direksiyon = 0.95f;
				if (releasedAngle < -370) carScript.direksiyon = 1;
				// Snaps to exactly 0 once a step would overshoot, for example 3 degrees left with
				// a 5 degree step, which also stops this branch on later frames.
				if (Mathf.Abs(deltaAngle) >= Mathf.Abs(wheelAngle))
				{
					wheelAngle = 0;
				}
				else if (wheelAngle > 0)
					wheelAngle -= deltaAngle;
				else
					wheelAngle += deltaAngle;
			}
		}

		//The vehicle motor input gets activated whenever the gaz button gets touched and deactivated once released, also makes sure that it doesnt happen unless you are playing a level.

		if (gazDurumu && !EndStateControl.EndGameState && !collision_detect.gameOverKontrol)
		{
			// The motor is driven only while the level is running. Once EndGameState or
			// gameOverKontrol is set, the else branch runs instead and only watches for a new
			// press.
			foreach (Touch touch in Input.touches)
			{
				if (touch.fingerId == touchId2)
				{
					// While the R texture is shown motorInput is 1; otherwise it is -0.85.
					if (vitesDurumu == false)
						carScript.motorInput = -0.85f;
					else if (vitesDurumu == true)
						carScript.motorInput = 1;

					// A touch that ends releases the pedal wherever it is, but a cancelled touch
					// releases it only if it is still over the pedal.
					if (touch.phase == TouchPhase.Ended || (touch.phase == TouchPhase.Canceled && gazPedali.HitTest(touch.position)))
					{
						carScript.motorInput = 0;
						gazDurumu = false;
					}
				}
			}
		}
		else
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began && gazPedali.HitTest(touch.position))
				{
					gazDurumu = true;
					touchId2 = touch.fingerId;
				}
			}
		}

		//Same about the brake input
		if (frenDurumu == true)
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.fingerId == touchId3)
				{
					// Brake force is fixed at 35 while the pedal is held, and both lamp renderers
					// stay shown until the finger lifts.
					carScript.fren = 35;
					lamba_sag.renderer.enabled = true;
					lamba_sol.renderer.enabled = true;
					if (touch.phase == TouchPhase.Ended || (touch.phase == TouchPhase.Canceled && frenPedali.HitTest(touch.position)))
					{
						carScript.fren = 0;
						lamba_sag.renderer.enabled = false;
						lamba_sol.renderer.enabled = false;
						frenDurumu = false;
					}
				}
			}
		}
		else
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began && frenPedali.HitTest(touch.position))
				{
					frenDurumu = true;
					touchId3 = touch.fingerId;
				}
			}
		}
		//And the same again for the drive button, which switches to reverse.
		if (vitesKontrol == true && vitesR.enabled == false)
		{
			// On the frame after a D press, finding the saved finger shows R instead of D, sets
			// vitesDurumu and hands input to R through vites3. Clearing vitesKontrol and enabling
			// vitesR makes this happen only once per press.
			foreach (Touch touch in Input.touches)
			{
				if (touch.fingerId == touchId4)
				{
					vitesR.enabled = true;
					vitesD.enabled = false;
					vitesDurumu = true;
					vitesKontrol = false;
					vites3 = false;
				}
			}
		}
		else
		{
			// Listens only while D is the active button.
			if (vites3 == true)
			{
				foreach (Touch touch in Input.touches)
				{
					if (touch.phase == TouchPhase.Began && vitesD.HitTest(touch.position))
					{
						touchId4 = touch.fingerId;
						vitesKontrol = true;
					}
				}
			}
		}
		//And the same again for the reverse button, which switches back to drive.
		if (vitesKontrol2 == true && vitesD.enabled == false)
		{
			foreach (Touch touch in Input.touches)
			{
				// Mirrors the D handler: the saved R finger switches the display back to D and
				// clears vitesDurumu.
				if (touch.fingerId == touchId5)
				{
					vitesR.enabled = false;
					vitesD.enabled = true;
					vitesDurumu = false;
					vitesKontrol2 = false;
					vites3 = true;
				}
			}
		}
		else
		{
			if (vites3 == false)
			{
				foreach (Touch touch in Input.touches)
				{
					if (touch.phase == TouchPhase.Began && vitesR.HitTest(touch.position))
					{
						touchId5 = touch.fingerId;
						vitesKontrol2 = true;
					}
				}
			}
		}

		if (kameraKontrol == true)
		{
			foreach (Touch touch in Input.touches)
			{
				// Each camera press swaps which of kamera_on and kamera_arka is enabled, then
				// clears the flag so a finger that stays down does not keep toggling.
				if (touch.fingerId == touchId6)
				{
					if (kamera_on.enabled == true)
					{
						kamera_arka.enabled = true;
						kamera_on.enabled = false;
					}
					else if (kamera_arka.enabled == true)
					{
						kamera_on.enabled = true;
						kamera_arka.enabled = false;
					}
					kameraKontrol = false;
				}
			}
		}
		else
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began && kamera2.HitTest(touch.position))
				{
					touchId6 = touch.fingerId;
					kameraKontrol = true;
				}
			}
		}
	}

	//and the final touch for the gui:
	void OnGUI()
	{
		//this performs the wheel texture rotation:
		Matrix4x4 oldMatrix = GUI.matrix;
		// Rotating about the rect center plus deltaPivot turns the texture without moving its
		// rect; the rotation angle is the negative of wheelAngle.
		GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
		GUI.DrawTexture(wheelPosition, wheelTexture);
		// Restoring the matrix keeps the horn button and any later GUI unrotated.
		GUI.matrix = oldMatrix;
		//we get the horn sound and call it upon the screen touch.
		if (GUI.Button(new Rect(((Screen.width - (Screen.width / 3.5f)) * 0.01f) + (Screen.width / 8) - (Screen.width / 72), (Screen.height - (Screen.width / 3.5f) - 5f) + (Screen.width / 8) - (Screen.width / 72), Screen.width / 16, Screen.width / 16), "", stil))
		{
			// The horn rect uses integer divisions of Screen.width. At 1280 wide, an offset of 160
			// - 17 = 143 and a side of 80 from the wheel's corner put its center at (192.1,
			// 532.3), over the wheel's center at (192.0, 532.2). The clip plays only when korna is
			// assigned.
			if (korna != null)
				audio.PlayOneShot(korna);
		}
	}
}
