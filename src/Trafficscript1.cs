/*
 * Shows a 3D model when a Vuforia image target (a card) is found, plays a narration clip picked by
 * a language dropdown, and keeps the model floating in front of the camera after the card is lost.
 * Vuforia calls OnTrackableStateChanged. When the card is found, it puts back the pose captured in
 * Start and hides the models of the other traffic-tagged instances. When the card is lost after
 * having been seen, it moves the model to the screen centre facing the camera, with per-card child
 * offsets. OnGUI draws a snapshot button and two sound buttons while either of two flags is set.
 * The snapshot runs through delayed Invoke calls, and a later GUI pass moves the saved PNG into a
 * folder on device storage. Each detection and each sound-button press raises a per-card counter
 * chosen by the target's name, while Update sizes the buttons and saves the dropdown choice every
 * frame.
 */
using Vuforia;
using UnityEngine;
using System.IO;
using System;
using UnityEngine.UI;

/// <summary>
/// Because the class implements ITrackableEventHandler, registering it with the TrackableBehaviour
/// on the same GameObject in Start is what makes Vuforia deliver status changes to
/// OnTrackableStateChanged.
/// </summary>
public class Trafficscript1: MonoBehaviour, ITrackableEventHandler
{
	/// <summary>
	/// The model for this card. Its transform is captured in Start and rewritten in both tracking
	/// branches, and its children receive the per-card offsets.
	/// </summary>
	public GameObject Object;
	/// <summary>
	/// Step added to or taken from each axis of the model's local scale per keypad press; with 0.1,
	/// a scale of 1 becomes 1.1 after one plus press.
	/// </summary>
	public float scaling;
	/// <summary>
	/// Local scale captured in Start and reapplied first on every found event.
	/// </summary>
	public Vector3 objectscale;
	/// <summary>
	/// Taken from this GameObject in Start. Its TrackableName keys every counter and the per-card
	/// child poses, so those methods need the component to be present.
	/// </summary>
	private TrackableBehaviour mTracker;
	/// <summary>
	/// Shows the button set in camera-facing mode after the card is lost; EnableGUI also sets it
	/// after a snapshot.
	/// </summary>
	public bool mShowGUIButton;
	/// <summary>
	/// Shows the same button set while the card is tracked.
	/// </summary>
	public bool mShowGUIButton1;
	/// <summary>
	/// Set on the first detection. It lets a later loss of tracking keep the model on screen
	/// instead of only hiding the buttons.
	/// </summary>
	public bool gotpos;
	/// <summary>
	/// Sound-button width and height, recomputed every frame in Update as fractions of the screen
	/// size.
	/// </summary>
	public float spellphowidth;
	public float spellphoheight;
	/// <summary>
	/// Snapshot-button width and height, recomputed every frame in Update.
	/// </summary>
	public float buttonwidth;
	public float buttonheight;

	/// <summary>
	/// Narration clips. The dropdown value selects which one plays, with the mapping traced in
	/// OnTrackableStateChanged and OnGUI.
	/// </summary>
	public AudioSource Sign;
	public AudioSource SignIND;
	public AudioSource SignTEL;
	public AudioSource SignHIN;
	/// <summary>
	/// Second-clip variants, played only by the second sound button.
	/// </summary>
	public AudioSource SignIND2;
	public AudioSource SignHIN2;

	/// <summary>
	/// Button textures: Snap for the snapshot button, Sign1 and Sign2 for the two sound buttons.
	/// </summary>
	public Texture2D Snap;
	public Texture2D Sign1;
	public Texture2D Sign2;

	/// <summary>
	/// Language selector. Start restores its value from PlayerPrefs, and Update copies it into
	/// dropdownvalue every frame.
	/// </summary>
	public Dropdown dropdownindex;
	public int dropdownvalue;
	private int savedvalue;

	/// <summary>
	/// Raised once per snapshot; the file name uses the time rather than this count.
	/// </summary>
	private int Screen_Shot_Count;
	/// <summary>
	/// Set when a capture runs and cleared once the file is found and moved; OnGUI polls it.
	/// </summary>
	private bool Shot_Taken;
	private string Screen_Shot_File_Name;
	/// <summary>
	/// Destination folder for moved screenshots. It ends in a slash because OnGUI joins it to the
	/// file name by plain concatenation.
	/// </summary>
	private string folder;

	/// <summary>
	/// Shutter sound played when a capture runs.
	/// </summary>
	public AudioSource camclick;

	/// <summary>
	/// Detections per card, raised by counter1 on each found event.
	/// </summary>
	public int Card_Helmet_Count;
	public int Card_SeatBelt_Count;
	public int Card_TrafficPolice_Count;
	public int Card_TrafficIsland_Count;
	public int Card_RedSignal_Count;
	public int Card_GreenSignal_Count;
	public int Card_YellowSignal_Count;
	public int Card_Stop_Count;
	public int Card_NoEntry_Count;
	public int Card_GoStraight_Count;
	public int Card_NoLeftTurn_Count;
	public int Card_LeftTurn_Count;
	public int Card_NoRightTurn_Count;
	public int Card_RightTurn_Count;
	public int Card_NoHorn_Count;
	public int Card_SoundHorn_Count;
	public int Card_ZebraCrossing_Count;
	public int Card_SchoolZone_Count;
	public int Card_SpeedLimit_Count;
	public int Card_Oneway_Count;
	public int Card_Twoway_Count;
	public int Card_NoOverTaking_Count;
	public int Card_NoUturn_Count;
	public int Card_Uturn_Count;
	public int Card_NoParking_Count;
	public int Card_ParkingArea_Count;
	public int Card_NoPedestrians_Count;
	public int Card_NoMotorVehicles_Count;

	/// <summary>
	/// Presses of the first sound button per card, raised by spellcounter.
	/// </summary>
	public int Spell_Helmet_Count;
	public int Spell_SeatBelt_Count;
	public int Spell_TrafficPolice_Count;
	public int Spell_TrafficIsland_Count;
	public int Spell_RedSignal_Count;
	public int Spell_GreenSignal_Count;
	public int Spell_YellowSignal_Count;
	public int Spell_Stop_Count;
	public int Spell_NoEntry_Count;
	public int Spell_GoStraight_Count;
	public int Spell_NoLeftTurn_Count;
	public int Spell_LeftTurn_Count;
	public int Spell_NoRightTurn_Count;
	public int Spell_RightTurn_Count;
	public int Spell_NoHorn_Count;
	public int Spell_SoundHorn_Count;
	public int Spell_ZebraCrossing_Count;
	public int Spell_SchoolZone_Count;
	public int Spell_SpeedLimit_Count;
	public int Spell_Oneway_Count;
	public int Spell_Twoway_Count;
	public int Spell_NoOverTaking_Count;
	public int Spell_NoUturn_Count;
	public int Spell_Uturn_Count;
	public int Spell_NoParking_Count;
	public int Spell_ParkingArea_Count;
	public int Spell_NoPedestrians_Count;
	public int Spell_NoMotorVehicles_Count;

	/// <summary>
	/// Presses of the second sound button per card, raised by spell2counter.
	/// </summary>
	public int Spell2_Helmet_Count;
	public int Spell2_SeatBelt_Count;
	public int Spell2_TrafficPolice_Count;
	public int Spell2_TrafficIsland_Count;
	public int Spell2_RedSignal_Count;
	public int Spell2_GreenSignal_Count;
	public int Spell2_YellowSignal_Count;
	public int Spell2_Stop_Count;
	public int Spell2_NoEntry_Count;
	public int Spell2_GoStraight_Count;
	public int Spell2_NoLeftTurn_Count;
	public int Spell2_LeftTurn_Count;
	public int Spell2_NoRightTurn_Count;
	public int Spell2_RightTurn_Count;
	public int Spell2_NoHorn_Count;
	public int Spell2_SoundHorn_Count;
	public int Spell2_ZebraCrossing_Count;
	public int Spell2_SchoolZone_Count;
	public int Spell2_SpeedLimit_Count;
	public int Spell2_Oneway_Count;
	public int Spell2_Twoway_Count;
	public int Spell2_NoOverTaking_Count;
	public int Spell2_NoUturn_Count;
	public int Spell2_Uturn_Count;
	public int Spell2_NoParking_Count;
	public int Spell2_ParkingArea_Count;
	public int Spell2_NoPedestrians_Count;
	public int Spell2_NoMotorVehicles_Count;

	/// <summary>
	/// Raised by vitaminscounter and keyed by the same card names as the other counters.
	/// </summary>
	public int Capital_Helmet_Count;
	public int Capital_SeatBelt_Count;
	public int Capital_TrafficPolice_Count;
	public int Capital_TrafficIsland_Count;
	public int Capital_RedSignal_Count;
	public int Capital_GreenSignal_Count;
	public int Capital_YellowSignal_Count;
	public int Capital_Stop_Count;
	public int Capital_NoEntry_Count;
	public int Capital_GoStraight_Count;
	public int Capital_NoLeftTurn_Count;
	public int Capital_LeftTurn_Count;
	public int Capital_NoRightTurn_Count;
	public int Capital_RightTurn_Count;
	public int Capital_NoHorn_Count;
	public int Capital_SoundHorn_Count;
	public int Capital_ZebraCrossing_Count;
	public int Capital_SchoolZone_Count;
	public int Capital_SpeedLimit_Count;
	public int Capital_Oneway_Count;
	public int Capital_Twoway_Count;
	public int Capital_NoOverTaking_Count;
	public int Capital_NoUturn_Count;
	public int Capital_Uturn_Count;
	public int Capital_NoParking_Count;
	public int Capital_ParkingArea_Count;
	public int Capital_NoPedestrians_Count;
	public int Capital_NoMotorVehicles_Count;

	public string date;
	public string savetime;
	public string deviceid;
	public string device_name;
	public string device_OS;
	public string device_model;


	/// <summary>
	/// Local pose of the model captured in Start and copied back on each found event.
	/// </summary>
	public Vector3 ObjectScale;
	public Vector3 ObjectPosition;
	public float ObjectRotationX;
	public float ObjectRotationY;
	public float ObjectRotationZ;
	public float ObjectPositionX;
	public float ObjectPositionY;
	public float ObjectPositionZ;
	/// <summary>
	/// Only the x component of the starting local scale.
	/// </summary>
	public float originScale;

	/// <summary>
	/// Every GameObject tagged traffic, found once in Start. Each one is expected to carry a
	/// Trafficscript1, because its fields are read through GetComponent.
	/// </summary>
	public GameObject[] Trafficscript;

	/// <summary>
	/// One shared pose for the model's children, filled in Start and applied to every child on each
	/// found event.
	/// </summary>
	public float childx;
	public float childy;
	public float childz;
	public float childposx;
	public float childposy;
	public float childposz;
	public float childscalex;
	public float childscaley;
	public float childscalez;

	/// <summary>
	/// Scratch array refilled by each StopAllAudios call.
	/// </summary>
	AudioSource[] audios;



	/// <summary>
	/// Captures the transform data that the found branch of OnTrackableStateChanged restores later,
	/// hides all traffic models, and prepares the screenshot folder.
	/// </summary>
	void Start()
	{
		objectscale = Object.transform.localScale;
		mTracker = GetComponent <TrackableBehaviour>();
		if (mTracker) { mTracker.RegisterTrackableEventHandler (this); }
		// Restores the last language choice. GetInt returns 0 when the key was never saved, which
		// selects the SignIND branch.
		dropdownindex.GetComponent<Dropdown> ().value = PlayerPrefs.GetInt ("selectedvalue");
		originScale = Object.transform.localScale.x;
		ObjectScale = Object.transform.localScale;
		ObjectPosition = Object.transform.localPosition;
		ObjectRotationX = Object.transform.localEulerAngles.x;
		ObjectRotationY = Object.transform.localEulerAngles.y;
		ObjectRotationZ = Object.transform.localEulerAngles.z;

		Trafficscript = GameObject.FindGameObjectsWithTag ("traffic");

		// Each pass overwrites the same nine fields, so afterwards they hold the pose of the last
		// child enumerated. With no children, the fields keep their earlier values.
		foreach (Transform child in Object.transform) {
			childx = child.transform.localEulerAngles.x;
			childy = child.transform.localEulerAngles.y;
			childz = child.transform.localEulerAngles.z;
			childposx = child.transform.localPosition.x;
			childposy = child.transform.localPosition.y;
			childposz = child.transform.localPosition.z;
			childscalex = child.transform.localScale.x;
			childscaley = child.transform.localScale.y;
			childscalez = child.transform.localScale.z;
		}

		// Hides every traffic model at launch, including this one if this GameObject carries the
		// tag, so no model shows before a card is found.
		foreach (GameObject Tscript in Trafficscript) {
			Tscript.GetComponent<Trafficscript1> ().Object.SetActive (false);
		}

		// Fixed external-storage path. Directory.CreateDirectory also creates any missing parent
		// folders.
		folder = "/mnt/sdcard/DCIM/CyreBex/";

		if (!System.IO.Directory.Exists (folder))
			System.IO.Directory.CreateDirectory (folder);

	}

	/// <summary>
	/// Recomputes button sizes every frame so they follow screen size and orientation. On a 1080 by
	/// 1920 screen, the sound buttons are 205.2 by 307.2 and the snapshot button is 172.8 by 307.2.
	/// </summary>
	void Update()
	{
		spellphowidth = Screen.width * 0.19f;
		spellphoheight = Screen.height * 0.16f;
		buttonwidth = Screen.width * 0.16f;
		buttonheight = Screen.height * 0.16f;
		// Saving every frame keeps the stored choice current, so Start reads back whatever was
		// last selected.
		dropdownvalue = dropdownindex.GetComponent<Dropdown> ().value;
		PlayerPrefs.SetInt ("selectedvalue", dropdownvalue);
	}

	/// <summary>
	/// Stops every active AudioSource in the scene, not only this object's, so a clip started by
	/// another card's instance cannot overlap a new one.
	/// </summary>
	void StopAllAudios()
	{
		audios = FindObjectsOfType(typeof (AudioSource)) as AudioSource[];

		foreach (AudioSource audio in audios)
		{
			audio.Stop();
		}
	}

	/// <summary>
	/// Vuforia callback for this target. DETECTED, TRACKED and EXTENDED_TRACKED count as found, and
	/// every other status takes the lost branch. previousStatus is ignored, so each found callback
	/// counts and resets the pose again, even when the card was already tracked.
	/// </summary>
	public void OnTrackableStateChanged(
		TrackableBehaviour.Status previousStatus,
		TrackableBehaviour.Status newStatus)
	{
		if (newStatus == TrackableBehaviour.Status.DETECTED ||
			newStatus == TrackableBehaviour.Status.TRACKED ||
			newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED) {
			mShowGUIButton1 = true;

			Object.transform.localScale = new Vector3(objectscale.x, objectscale.y, objectscale.z);


		    // Clears any clip still playing, then chooses by dropdownvalue: 0 plays SignIND, 1
		    // SignTEL, 2 SignHIN, and any other value Sign.
		    StopAllAudios ();
			if (dropdownvalue == 0) {
				SignIND.Play ();
				Sign.Stop();
				SignTEL.Stop ();
				SignHIN.Stop ();
			} else if (dropdownvalue == 1) {
				SignIND.Stop ();
				Sign.Stop();
				SignTEL.Play ();
				SignHIN.Stop ();
			} else if (dropdownvalue == 2) {
				SignIND.Stop ();
				Sign.Stop();
				SignTEL.Stop ();
				SignHIN.Play ();
			} else {
				Sign.Play ();
				SignIND.Stop ();
				SignTEL.Stop ();
				SignHIN.Stop ();
			}
		

			// Hides the MSG child of the object named Canvas. Both lookups are by name, so
			// renaming either object in the scene breaks this line.
			GameObject canvas = GameObject.Find ("Canvas");
			canvas.transform.Find ("MSG").gameObject.SetActive (false);
			// Counts this detection under the card's name.
			counter1 ();
			// Scale, local rotation and local position are restored from the values captured in
			// Start, so the model sits on the card again. This undoes the camera-facing pose
			// applied when tracking was lost.
			Object.transform.localScale = new Vector3(ObjectScale.x,ObjectScale.y,ObjectScale.z);
			Object.transform.localEulerAngles = new Vector3(ObjectRotationX,ObjectRotationY,ObjectRotationZ);
			Object.transform.localPosition = new Vector3(ObjectPosition.x,ObjectPosition.y,ObjectPosition.z);



			// Every child gets the one pose stored in Start, which undoes the per-card offsets set
			// in the lost branch.
			foreach (Transform child in Object.transform) {
				child.transform.localEulerAngles = new Vector3 (childx, childy, childz);
				child.transform.localPosition = new Vector3 (childposx, childposy, childposz);
				child.transform.localScale = new Vector3 (childscalex, childscaley, childscalez);
			}			
			// Hides the buttons and the model of every traffic instance so that only this card's
			// model shows. This also removes the camera-facing model left behind by a card lost
			// earlier.
			foreach (GameObject Tscript in Trafficscript) {
				Tscript.GetComponent<Trafficscript1> ().mShowGUIButton = false;
				Tscript.GetComponent<Trafficscript1> ().Object.SetActive (false);
			}
			// gotpos and SetActive come after the loop, so this model stays visible even when this
			// instance is itself in the traffic list.
			gotpos = true;
			Object.SetActive (true);

		} else {
			// Any other status: the buttons go off first, CancelInvoke drops a pending Screenshot
			// or EnableGUI on this behaviour, and all audio stops.
			mShowGUIButton = false;
			CancelInvoke ();
			StopAllAudios ();

			// Only a card found at least once keeps its model. Before that, losing tracking only
			// hides the tracked-mode buttons.
			if (gotpos == true) {
				mShowGUIButton = true;
				mShowGUIButton1 = false;
				Object.SetActive (true);
				// Places the model at the screen centre, nearClipPlane plus 10 units from the
				// camera; with a near plane of 0.3, that is 10.3 units along the view ray.
				Object.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width / 2, Screen.height / 2, Camera.main.nearClipPlane + 10));
				// Points the model's forward axis at the camera and uses the camera's up vector,
				// so the model stays upright on screen.
				Object.transform.LookAt (Camera.main.transform.position, Camera.main.transform.up);

				// Each child first gets a 10 degree tilt about x. The name checks below then
				// overwrite rotation, position or scale with fixed values for particular cards.
				// Cards not listed keep the tilt and their current position and scale.
				foreach (Transform child in Object.transform) {
					child.transform.localEulerAngles = new Vector3 (10f, 0f, 0f);


					// The checks are separate ifs, but a name matches at most one of them, so each
					// card gets a single set of overrides.
					if (mTracker.TrackableName == "ParkingArea") {
						child.transform.localPosition = new Vector3 (0.12f, -0.08f, 0);
						child.transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
					}
					if (mTracker.TrackableName == "GreenSignal") {
						child.transform.localEulerAngles = new Vector3 (-10f, 180f, 0f);
						child.transform.localPosition = new Vector3 (-0.01f, -0.08f, 0);
					}

					// Helmet replaces the tilt entirely with a 90 degree turn about y and sets the
					// child's scale to 3.
					if (mTracker.TrackableName == "Helmet") {
						child.transform.localEulerAngles = new Vector3 (0, 90f, 0);
						child.transform.localPosition = new Vector3 (-0.09f, -0.07f, 0f);
						child.transform.localScale = new Vector3 (3, 3, 3);
					}
					if (mTracker.TrackableName == "SeatBelt") {
						child.transform.localPosition = new Vector3 (-0.02f, -0.08f, 0f);

					}
					if (mTracker.TrackableName == "NoMotorVehicles") {
						child.transform.localPosition = new Vector3 (0, -0.1f, 0f);
						child.transform.localEulerAngles = new Vector3 (0, 180f, 0);
					}
					if (mTracker.TrackableName == "NoParking") {
						child.transform.localPosition = new Vector3 (0, -0.1f, 0f);
						child.transform.localEulerAngles = new Vector3 (10, 180f, 0);
						child.transform.localScale = new Vector3 (2, 2, 2);
					}
					if (mTracker.TrackableName == "SchoolZone") {
						child.transform.localPosition = new Vector3 (-0.05f, -0.01f, 0);
					}
					if (mTracker.TrackableName == "NoLeftTurn") {
						child.transform.localScale = new Vector3 (0.6f, 0.6f, 0.6f);
					}
					if (mTracker.TrackableName == "NoRightTurn") {
						child.transform.localPosition = new Vector3 (0.15f, 0.15f, 0.15f);
					}
					if (mTracker.TrackableName == "RightTurn") {
						child.transform.localPosition = new Vector3 (0.008f, 0.04f, 0);
						child.transform.localEulerAngles = new Vector3 (10, 180f, 0);
					}
					if (mTracker.TrackableName == "GoStraight") {
						child.transform.localPosition = new Vector3 (0.004f, -0.01f, 0);
					}
					if (mTracker.TrackableName == "Stop") {
						child.transform.localPosition = new Vector3 (0.008f, 0.01f, 0);
					}
					if (mTracker.TrackableName == "TrafficPolice") {
						child.transform.localPosition = new Vector3 (0f, 0.008f, 0);
					}
					if (mTracker.TrackableName == "YellowSignal") {
						child.transform.localPosition = new Vector3 (0f, 0.0014f, 0);
					}
					if (mTracker.TrackableName == "RedSignal") {
						child.transform.localPosition = new Vector3 (0f, 0f, 0);
					} 	

				}  
				// Hides MSG here as well, in case it is showing when the camera-facing pose
				// starts.
				GameObject canvas = GameObject.Find("Canvas");
				canvas.transform.Find ("MSG").gameObject.SetActive (false);
			} else
				mShowGUIButton1 = false;
		}
	}


	/// <summary>
	/// Plays Sign without stopping the other sources, unlike the button handlers.
	/// </summary>
	void capital()
	{

		Sign.Play ();
	}

	/// <summary>
	/// Runs through Invoke half a second after a snapshot press.
	/// </summary>
	void Screenshot()
	{

		Screen_Shot_Count++;
		// The name uses the card name and the local time to the second, for example
		// CyreBex_Stop_2000-01-01-15-04-05.png. The HH field is a 24-hour clock.
		Screen_Shot_File_Name = "CyreBex_" + mTracker.TrackableName + "_" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".png";
		// Application.CaptureScreenshot writes the PNG after the current frame renders, and on
		// mobile a relative name lands under persistentDataPath. The file is therefore not there
		// yet when this returns, which is why OnGUI polls for it.
		Application.CaptureScreenshot(Screen_Shot_File_Name);
		camclick.Play ();

		Shot_Taken = true;

		// EnableGUI turns the untracked-mode buttons back on 0.5 s later, one second after the
		// press. The IsInvoking check keeps repeated calls from stacking timers.
		if (!IsInvoking("EnableGUI")){
			Invoke("EnableGUI", 0.5f);
		}

	}

	/// <summary>
	/// Sets the untracked-mode flag even after a press made in tracked mode. Both flags draw the
	/// same buttons in the same rectangles, so the user sees the same controls either way.
	/// </summary>
	void EnableGUI(){
		mShowGUIButton = true;
	}

	/// <summary>
	/// Immediate-mode GUI that runs at least once per frame. The two flag blocks below draw
	/// identical buttons with identical handlers.
	/// </summary>
	void OnGUI()
	{

		if (mShowGUIButton == true) {


			// A clear background leaves only the button textures visible.
			GUI.backgroundColor = Color.clear;
			// Snapshot button at the top right. On a 1080 by 1920 screen it spans x from 907.2 to
			// 1080 and starts at y 317.2.
			if (GUI.Button (new Rect (Screen.width - buttonwidth, buttonheight + 10, buttonwidth, buttonheight), Snap)) {
			
				// The capture waits 0.5 s and the flag is cleared at once, so the buttons are
				// hidden in the frames before the shot. IsInvoking stops a double press from
				// queuing two captures.
				if (!IsInvoking("Screenshot")){
					Invoke("Screenshot", 0.5f);
				}

				mShowGUIButton = false;
			}
		
			// The move is polled on each GUI pass, but only while this block's flag is true. After
			// a press, the file is therefore moved once EnableGUI turns the flag back on.
			if (Shot_Taken == true) {

				string screenShotSource = Path.Combine(Application.persistentDataPath, Screen_Shot_File_Name);
				// Plain concatenation relies on the trailing slash in folder. File.Move throws if
				// a file with that name already exists at the destination.
				string screenShotDestination = folder + Screen_Shot_File_Name;

				// The flag is cleared before the move, so a move that throws is not retried on
				// every later GUI pass.
				if (File.Exists(screenShotSource)){
					Shot_Taken = false;
					File.Move(screenShotSource, screenShotDestination);
				}
			}

		

			// First sound button. On a 1920-high screen, spellphoheight is 307.2, so the button
			// starts at y = 1920 − 875.52 = 1044.48.
			if (GUI.Button (new Rect (Screen.width - spellphowidth, Screen.height - (spellphoheight*1.9f*1.5f), spellphowidth, spellphoheight), Sign1)) {

				// Counts the press before audio restarts. The language choice follows the same 0,
				// 1, 2, otherwise mapping used on detection.
				spellcounter ();
				StopAllAudios ();
				Debug.Log ("Signs Button Clicked");
				if (dropdownvalue == 0) {
					SignIND.Play ();
					Sign.Stop();
					SignTEL.Stop ();
					SignHIN.Stop ();
				} else if (dropdownvalue == 1) {
					SignIND.Stop ();
					Sign.Stop();
					SignTEL.Play ();
					SignHIN.Stop ();
				} else if (dropdownvalue == 2) {
					SignIND.Stop ();
					Sign.Stop();
					SignTEL.Stop ();
					SignHIN.Play ();
				} else {
					Sign.Play ();
					SignIND.Stop ();
					SignTEL.Stop ();
					SignHIN.Stop ();
				}

			}

			// Second sound button, at y = screen height minus 1.9 button heights, which is 1336.32
			// on a 1920-high screen. Dropdown value 2 plays SignHIN2; every other value, including
			// 1, plays SignIND2.
			if (GUI.Button (new Rect (Screen.width - spellphowidth, Screen.height - (spellphoheight*1.9f), spellphowidth, spellphoheight), Sign2)) {
				spell2counter ();
				StopAllAudios ();
				Debug.Log ("Signs2 Button Clicked");
				if (dropdownvalue == 2) {
					SignIND.Stop ();
					SignIND2.Stop ();
					Sign.Stop();
					SignTEL.Stop ();
					SignHIN2.Play ();
					SignHIN.Stop ();

				} else {
					SignIND2.Play ();
					Sign.Stop();
					SignIND.Stop ();
					SignTEL.Stop ();
					SignHIN.Stop ();
				}
			} 

			// Each keypad press adds scaling to every axis of the model's scale, and minus
			// subtracts the same step.
			if (Input.GetKeyDown (KeyCode.KeypadPlus)) {
				Object.transform.localScale += new Vector3 (scaling, scaling, scaling);
			}

			if (Input.GetKeyDown (KeyCode.KeypadMinus)) {
				Object.transform.localScale += new Vector3 (- scaling, - scaling, - scaling);
			}

		}

		// Tracked-mode block with the same layout and handlers as the block above, so a change to
		// one usually has to be mirrored in the other.
		if (mShowGUIButton1 == true) {
		

			GUI.backgroundColor = Color.clear;
			if (GUI.Button (new Rect (Screen.width - buttonwidth, buttonheight + 10, buttonwidth, buttonheight), Snap)) {

				if (!IsInvoking("Screenshot")){
					Invoke("Screenshot", 0.5f);
				}

				// The tracked-mode buttons are hidden while the capture is pending, and EnableGUI
				// brings the buttons back.
				mShowGUIButton1 = false;
			}

			// Whichever block runs first after the file appears performs the move, because
			// clearing Shot_Taken stops the other block from trying.
			if (Shot_Taken == true) {

				string screenShotSource = Path.Combine(Application.persistentDataPath, Screen_Shot_File_Name);
				string screenShotDestination = folder + Screen_Shot_File_Name;

				if (File.Exists(screenShotSource)){
					Shot_Taken = false;
					File.Move(screenShotSource, screenShotDestination);
				}
			}

			if (GUI.Button (new Rect (Screen.width - spellphowidth, Screen.height - (spellphoheight*1.9f*1.5f), spellphowidth, spellphoheight), Sign1)) {

				spellcounter ();
				StopAllAudios ();
				Debug.Log ("Signs Button Clicked");
				if (dropdownvalue == 0) {
					SignIND.Play ();
					Sign.Stop();
					SignTEL.Stop ();
					SignHIN.Stop ();
				} else if (dropdownvalue == 1) {
					SignIND.Stop ();
					Sign.Stop();
					SignTEL.Play ();
					SignHIN.Stop ();
				} else if (dropdownvalue == 2) {
					SignIND.Stop ();
					Sign.Stop();
					SignTEL.Stop ();
					SignHIN.Play ();
				} else {
					Sign.Play ();
					SignIND.Stop ();
					SignTEL.Stop ();
					SignHIN.Stop ();
				}
			}

			if (GUI.Button (new Rect (Screen.width - spellphowidth, Screen.height - (spellphoheight*1.9f), spellphowidth, spellphoheight), Sign2)) {
				spell2counter ();
				StopAllAudios ();
				Debug.Log ("Signs2 Button Clicked");
				if (dropdownvalue == 2) {
					SignIND.Stop ();
					SignIND2.Stop ();
					Sign.Stop();
					SignTEL.Stop ();
					SignHIN2.Play ();
					SignHIN.Stop ();

				} else {
					SignIND2.Play ();
					Sign.Stop();
					SignIND.Stop ();
					SignTEL.Stop ();
					SignHIN.Stop ();
				}
			} 

			if (Input.GetKeyDown (KeyCode.KeypadPlus)) {
				Object.transform.localScale += new Vector3 (scaling, scaling, scaling);
			}

			if (Input.GetKeyDown (KeyCode.KeypadMinus)) {
				Object.transform.localScale += new Vector3 (- scaling, - scaling, - scaling);
			}
		}
	}


	/// <summary>
	/// Adds one to the Spell_ counter whose name matches the card's TrackableName, then logs it.
	/// The match is exact and case-sensitive, and a name outside the 28 listed changes nothing.
	/// </summary>
	public void spellcounter()
	{

		if (mTracker.TrackableName == "Helmet") {
			Spell_Helmet_Count++;
			Debug.Log ("Spell_Helmet_Count:" + Spell_Helmet_Count);
		} else if (mTracker.TrackableName == "SeatBelt") {
			Spell_SeatBelt_Count++;
			Debug.Log ("Spell_SeatBelt_Count:" + Spell_SeatBelt_Count);
		} else if (mTracker.TrackableName == "TrafficPolice") {
			Spell_TrafficPolice_Count++;
			Debug.Log ("Spell_TrafficPolice_Count:" + Spell_TrafficPolice_Count);
		} else if (mTracker.TrackableName == "TrafficIsland") {
			Spell_TrafficIsland_Count++;
			Debug.Log ("Spell_TrafficIsland_Count:" + Spell_TrafficIsland_Count);
		} else if (mTracker.TrackableName == "RedSignal") {
			Spell_RedSignal_Count++;
			Debug.Log ("Spell_RedSignal_Count:" + Spell_RedSignal_Count);
		} else if (mTracker.TrackableName == "GreenSignal") {
			Spell_GreenSignal_Count++;
			Debug.Log ("Spell_GreenSignal_Count:" + Spell_GreenSignal_Count);
		} else if (mTracker.TrackableName == "YellowSignal") {
			Spell_YellowSignal_Count++;
			Debug.Log ("Spell_YellowSignal_Count:" + Spell_YellowSignal_Count);
		} else if (mTracker.TrackableName == "Stop") {
			Spell_Stop_Count++;
			Debug.Log ("Spell_Stop_Count:" + Spell_Stop_Count);
		} else if (mTracker.TrackableName == "NoEntry") {
			Spell_NoEntry_Count++;
			Debug.Log ("Spell_NoEntry_Count:" + Spell_NoEntry_Count);
		} else if (mTracker.TrackableName == "GoStraight") {
			Spell_GoStraight_Count++;
			Debug.Log ("Spell_GoStraight_Count:" + Spell_GoStraight_Count);
		} else if (mTracker.TrackableName == "NoLeftTurn") {
			Spell_NoLeftTurn_Count++;
			Debug.Log ("Spell_NoLeftTurn_Count:" + Spell_NoLeftTurn_Count);
		} else if (mTracker.TrackableName == "LeftTurn") {
			Spell_LeftTurn_Count++;
			Debug.Log ("Spell_LeftTurn_Count:" + Spell_LeftTurn_Count);
		} else if (mTracker.TrackableName == "NoRightTurn") {
			Spell_NoRightTurn_Count++;
			Debug.Log ("Spell_NoRightTurn_Count:" + Spell_NoRightTurn_Count);
		} else if (mTracker.TrackableName == "RightTurn") {
			Spell_RightTurn_Count++;
			Debug.Log ("Spell_RightTurn_Count:" + Spell_RightTurn_Count);
		} else if (mTracker.TrackableName == "NoHorn") {
			Spell_NoHorn_Count++;
			Debug.Log ("Spell_NoHorn_Count:" + Spell_NoHorn_Count);
		} else if (mTracker.TrackableName == "SoundHorn") {
			Spell_SoundHorn_Count++;
			Debug.Log ("Spell_SoundHorn_Count:" + Spell_SoundHorn_Count);
		} else if (mTracker.TrackableName == "ZebraCrossing") {
			Spell_ZebraCrossing_Count++;
			Debug.Log ("Spell_ZebraCrossing_Count:" + Spell_ZebraCrossing_Count);
		} else if (mTracker.TrackableName == "SchoolZone") {
			Spell_SchoolZone_Count++;
			Debug.Log ("Spell_SchoolZone_Count:" + Spell_SchoolZone_Count);
		} else if (mTracker.TrackableName == "SpeedLimit") {
			Spell_SpeedLimit_Count++;
			Debug.Log ("Spell_SpeedLimit_Count:" + Spell_SpeedLimit_Count);
		} else if (mTracker.TrackableName == "Oneway") {
			Spell_Oneway_Count++;
			Debug.Log ("Spell_Oneway_Count:" + Spell_Oneway_Count);
		} else if (mTracker.TrackableName == "Twoway") {
			Spell_Twoway_Count++;
			Debug.Log ("Spell_Twoway_Count:" + Spell_Twoway_Count);
		} else if (mTracker.TrackableName == "NoOverTaking") {
			Spell_NoOverTaking_Count++;
			Debug.Log ("Spell_NoOverTaking_Count:" + Spell_NoOverTaking_Count);
		} else if (mTracker.TrackableName == "NoUturn") {
			Spell_NoUturn_Count++;
			Debug.Log ("Spell_NoUturn_Count:" + Spell_NoUturn_Count);
		} else if (mTracker.TrackableName == "Uturn") {
			Spell_Uturn_Count++;
			Debug.Log ("Spell_Uturn_Count:" + Spell_Uturn_Count);
		} else if (mTracker.TrackableName == "NoParking") {
			Spell_NoParking_Count++;
			Debug.Log ("Spell_NoParking_Count:" + Spell_NoParking_Count);
		} else if (mTracker.TrackableName == "ParkingArea") {
			Spell_ParkingArea_Count++;
			Debug.Log ("Spell_ParkingArea_Count:" + Spell_ParkingArea_Count);
		} else if (mTracker.TrackableName == "NoPedestrians") {
			Spell_NoPedestrians_Count++;
			Debug.Log ("Spell_NoPedestrians_Count:" + Spell_NoPedestrians_Count);
		} else if (mTracker.TrackableName == "NoMotorVehicles") {
			Spell_NoMotorVehicles_Count++;
			Debug.Log ("Spell_NoMotorVehicles_Count:" + Spell_NoMotorVehicles_Count);
		}
	}

	/// <summary>
	/// Same lookup as spellcounter, applied to the Spell2_ counters raised by the second sound
	/// button.
	/// </summary>
	public void spell2counter()
	{
		if (mTracker.TrackableName == "Helmet") {
			Spell2_Helmet_Count++;
			Debug.Log ("Spell2_Helmet_Count:" + Spell2_Helmet_Count);
		} else if (mTracker.TrackableName == "SeatBelt") {
			Spell2_SeatBelt_Count++;
			Debug.Log ("Spell2_SeatBelt_Count:" + Spell2_SeatBelt_Count);
		} else if (mTracker.TrackableName == "TrafficPolice") {
			Spell2_TrafficPolice_Count++;
			Debug.Log ("Spell2_TrafficPolice_Count:" + Spell2_TrafficPolice_Count);
		} else if (mTracker.TrackableName == "TrafficIsland") {
			Spell2_TrafficIsland_Count++;
			Debug.Log ("Spell2_TrafficIsland_Count:" + Spell2_TrafficIsland_Count);
		} else if (mTracker.TrackableName == "RedSignal") {
			Spell2_RedSignal_Count++;
			Debug.Log ("Spell2_RedSignal_Count:" + Spell2_RedSignal_Count);
		} else if (mTracker.TrackableName == "GreenSignal") {
			Spell2_GreenSignal_Count++;
			Debug.Log ("Spell2_GreenSignal_Count:" + Spell2_GreenSignal_Count);
		} else if (mTracker.TrackableName == "YellowSignal") {
			Spell2_YellowSignal_Count++;
			Debug.Log ("Spell2_YellowSignal_Count:" + Spell2_YellowSignal_Count);
		} else if (mTracker.TrackableName == "Stop") {
			Spell2_Stop_Count++;
			Debug.Log ("Spell2_Stop_Count:" + Spell2_Stop_Count);
		} else if (mTracker.TrackableName == "NoEntry") {
			Spell2_NoEntry_Count++;
			Debug.Log ("Spell2_NoEntry_Count:" + Spell2_NoEntry_Count);
		} else if (mTracker.TrackableName == "GoStraight") {
			Spell2_GoStraight_Count++;
			Debug.Log ("Spell2_GoStraight_Count:" + Spell2_GoStraight_Count);
		} else if (mTracker.TrackableName == "NoLeftTurn") {
			Spell2_NoLeftTurn_Count++;
			Debug.Log ("Spell2_NoLeftTurn_Count:" + Spell2_NoLeftTurn_Count);
		} else if (mTracker.TrackableName == "LeftTurn") {
			Spell2_LeftTurn_Count++;
			Debug.Log ("Spell2_LeftTurn_Count:" + Spell2_LeftTurn_Count);
		} else if (mTracker.TrackableName == "NoRightTurn") {
			Spell2_NoRightTurn_Count++;
			Debug.Log ("Spell2_NoRightTurn_Count:" + Spell2_NoRightTurn_Count);
		} else if (mTracker.TrackableName == "RightTurn") {
			Spell2_RightTurn_Count++;
			Debug.Log ("Spell2_RightTurn_Count:" + Spell2_RightTurn_Count);
		} else if (mTracker.TrackableName == "NoHorn") {
			Spell2_NoHorn_Count++;
			Debug.Log ("Spell2_NoHorn_Count:" + Spell2_NoHorn_Count);
		} else if (mTracker.TrackableName == "SoundHorn") {
			Spell2_SoundHorn_Count++;
			Debug.Log ("Spell2_SoundHorn_Count:" + Spell2_SoundHorn_Count);
		} else if (mTracker.TrackableName == "ZebraCrossing") {
			Spell2_ZebraCrossing_Count++;
			Debug.Log ("Spell2_ZebraCrossing_Count:" + Spell2_ZebraCrossing_Count);
		} else if (mTracker.TrackableName == "SchoolZone") {
			Spell2_SchoolZone_Count++;
			Debug.Log ("Spell2_SchoolZone_Count:" + Spell2_SchoolZone_Count);
		} else if (mTracker.TrackableName == "SpeedLimit") {
			Spell2_SpeedLimit_Count++;
			Debug.Log ("Spell2_SpeedLimit_Count:" + Spell2_SpeedLimit_Count);
		} else if (mTracker.TrackableName == "Oneway") {
			Spell2_Oneway_Count++;
			Debug.Log ("Spell2_Oneway_Count:" + Spell2_Oneway_Count);
		} else if (mTracker.TrackableName == "Twoway") {
			Spell2_Twoway_Count++;
			Debug.Log ("Spell2_Twoway_Count:" + Spell2_Twoway_Count);
		} else if (mTracker.TrackableName == "NoOverTaking") {
			Spell2_NoOverTaking_Count++;
			Debug.Log ("Spell2_NoOverTaking_Count:" + Spell2_NoOverTaking_Count);
		} else if (mTracker.TrackableName == "NoUturn") {
			Spell2_NoUturn_Count++;
			Debug.Log ("Spell2_NoUturn_Count:" + Spell2_NoUturn_Count);
		} else if (mTracker.TrackableName == "Uturn") {
			Spell2_Uturn_Count++;
			Debug.Log ("Spell2_Uturn_Count:" + Spell2_Uturn_Count);
		} else if (mTracker.TrackableName == "NoParking") {
			Spell2_NoParking_Count++;
			Debug.Log ("Spell2_NoParking_Count:" + Spell2_NoParking_Count);
		} else if (mTracker.TrackableName == "ParkingArea") {
			Spell2_ParkingArea_Count++;
			Debug.Log ("Spell2_ParkingArea_Count:" + Spell2_ParkingArea_Count);
		} else if (mTracker.TrackableName == "NoPedestrians") {
			Spell2_NoPedestrians_Count++;
			Debug.Log ("Spell2_NoPedestrians_Count:" + Spell2_NoPedestrians_Count);
		} else if (mTracker.TrackableName == "NoMotorVehicles") {
			Spell2_NoMotorVehicles_Count++;
			Debug.Log ("Spell2_NoMotorVehicles_Count:" + Spell2_NoMotorVehicles_Count);
		}
	}

	/// <summary>
	/// Same exact-name lookup, raising the Capital_ counter for the current card.
	/// </summary>
	public void vitaminscounter()
	{
		if (mTracker.TrackableName == "Helmet") {
			Capital_Helmet_Count++;
			Debug.Log ("Capital_Helmet_Count:" + Capital_Helmet_Count);
		} else if (mTracker.TrackableName == "SeatBelt") {
			Capital_SeatBelt_Count++;
			Debug.Log ("Capital_SeatBelt_Count:" + Capital_SeatBelt_Count);
		} else if (mTracker.TrackableName == "TrafficPolice") {
			Capital_TrafficPolice_Count++;
			Debug.Log ("Capital_TrafficPolice_Count:" + Capital_TrafficPolice_Count);
		} else if (mTracker.TrackableName == "TrafficIsland") {
			Capital_TrafficIsland_Count++;
			Debug.Log ("Capital_TrafficIsland_Count:" + Capital_TrafficIsland_Count);
		} else if (mTracker.TrackableName == "RedSignal") {
			Capital_RedSignal_Count++;
			Debug.Log ("Capital_RedSignal_Count:" + Capital_RedSignal_Count);
		} else if (mTracker.TrackableName == "GreenSignal") {
			Capital_GreenSignal_Count++;
			Debug.Log ("Capital_GreenSignal_Count:" + Capital_GreenSignal_Count);
		} else if (mTracker.TrackableName == "YellowSignal") {
			Capital_YellowSignal_Count++;
			Debug.Log ("Capital_YellowSignal_Count:" + Capital_YellowSignal_Count);
		} else if (mTracker.TrackableName == "Stop") {
			Capital_Stop_Count++;
			Debug.Log ("Capital_Stop_Count:" + Capital_Stop_Count);
		} else if (mTracker.TrackableName == "NoEntry") {
			Capital_NoEntry_Count++;
			Debug.Log ("Capital_NoEntry_Count:" + Capital_NoEntry_Count);
		} else if (mTracker.TrackableName == "GoStraight") {
			Capital_GoStraight_Count++;
			Debug.Log ("Capital_GoStraight_Count:" + Capital_GoStraight_Count);
		} else if (mTracker.TrackableName == "NoLeftTurn") {
			Capital_NoLeftTurn_Count++;
			Debug.Log ("Capital_NoLeftTurn_Count:" + Capital_NoLeftTurn_Count);
		} else if (mTracker.TrackableName == "LeftTurn") {
			Capital_LeftTurn_Count++;
			Debug.Log ("Capital_LeftTurn_Count:" + Capital_LeftTurn_Count);
		} else if (mTracker.TrackableName == "NoRightTurn") {
			Capital_NoRightTurn_Count++;
			Debug.Log ("Capital_NoRightTurn_Count:" + Capital_NoRightTurn_Count);
		} else if (mTracker.TrackableName == "RightTurn") {
			Capital_RightTurn_Count++;
			Debug.Log ("Capital_RightTurn_Count:" + Capital_RightTurn_Count);
		} else if (mTracker.TrackableName == "NoHorn") {
			Capital_NoHorn_Count++;
			Debug.Log ("Capital_NoHorn_Count:" + Capital_NoHorn_Count);
		} else if (mTracker.TrackableName == "SoundHorn") {
			Capital_SoundHorn_Count++;
			Debug.Log ("Capital_SoundHorn_Count:" + Capital_SoundHorn_Count);
		} else if (mTracker.TrackableName == "ZebraCrossing") {
			Capital_ZebraCrossing_Count++;
			Debug.Log ("Capital_ZebraCrossing_Count:" + Capital_ZebraCrossing_Count);
		} else if (mTracker.TrackableName == "SchoolZone") {
			Capital_SchoolZone_Count++;
			Debug.Log ("Capital_SchoolZone_Count:" + Capital_SchoolZone_Count);
		} else if (mTracker.TrackableName == "SpeedLimit") {
			Capital_SpeedLimit_Count++;
			Debug.Log ("Capital_SpeedLimit_Count:" + Capital_SpeedLimit_Count);
		} else if (mTracker.TrackableName == "Oneway") {
			Capital_Oneway_Count++;
			Debug.Log ("Capital_Oneway_Count:" + Capital_Oneway_Count);
		} else if (mTracker.TrackableName == "Twoway") {
			Capital_Twoway_Count++;
			Debug.Log ("Capital_Twoway_Count:" + Capital_Twoway_Count);
		} else if (mTracker.TrackableName == "NoOverTaking") {
			Capital_NoOverTaking_Count++;
			Debug.Log ("Capital_NoOverTaking_Count:" + Capital_NoOverTaking_Count);
		} else if (mTracker.TrackableName == "NoUturn") {
			Capital_NoUturn_Count++;
			Debug.Log ("Capital_NoUturn_Count:" + Capital_NoUturn_Count);
		} else if (mTracker.TrackableName == "Uturn") {
			Capital_Uturn_Count++;
			Debug.Log ("Capital_Uturn_Count:" + Capital_Uturn_Count);
		} else if (mTracker.TrackableName == "NoParking") {
			Capital_NoParking_Count++;
			Debug.Log ("Capital_NoParking_Count:" + Capital_NoParking_Count);
		} else if (mTracker.TrackableName == "ParkingArea") {
			Capital_ParkingArea_Count++;
			Debug.Log ("Capital_ParkingArea_Count:" + Capital_ParkingArea_Count);
		} else if (mTracker.TrackableName == "NoPedestrians") {
			Capital_NoPedestrians_Count++;
			Debug.Log ("Capital_NoPedestrians_Count:" + Capital_NoPedestrians_Count);
		} else if (mTracker.TrackableName == "NoMotorVehicles") {
			Capital_NoMotorVehicles_Count++;
			Debug.Log ("Capital_NoMotorVehicles_Count:" + Capital_NoMotorVehicles_Count);

		}
	}

	/// <summary>
	/// Same lookup, raising the Card_ counter. It runs on every found callback, so a status change
	/// from DETECTED to TRACKED counts as a second detection.
	/// </summary>
	public void counter1()
	{
		if (mTracker.TrackableName == "Helmet") {
			Card_Helmet_Count++;
			Debug.Log ("Card_Helmet_Count:" + Card_Helmet_Count);
		} else if (mTracker.TrackableName == "SeatBelt") {
			Card_SeatBelt_Count++;
			Debug.Log ("Card_SeatBelt_Count:" + Card_SeatBelt_Count);
		} else if (mTracker.TrackableName == "TrafficPolice") {
			Card_TrafficPolice_Count++;
			Debug.Log ("Card_TrafficPolice_Count:" + Card_TrafficPolice_Count);
		} else if (mTracker.TrackableName == "TrafficIsland") {
			Card_TrafficIsland_Count++;
			Debug.Log ("Card_TrafficIsland_Count:" + Card_TrafficIsland_Count);
		} else if (mTracker.TrackableName == "RedSignal") {
			Card_RedSignal_Count++;
			Debug.Log ("Card_RedSignal_Count:" + Card_RedSignal_Count);
		} else if (mTracker.TrackableName == "GreenSignal") {
			Card_GreenSignal_Count++;
			Debug.Log ("Card_GreenSignal_Count:" + Card_GreenSignal_Count);
		} else if (mTracker.TrackableName == "YellowSignal") {
			Card_YellowSignal_Count++;
			Debug.Log ("Card_YellowSignal_Count:" + Card_YellowSignal_Count);
		} else if (mTracker.TrackableName == "Stop") {
			Card_Stop_Count++;
			Debug.Log ("Card_Stop_Count:" + Card_Stop_Count);
		} else if (mTracker.TrackableName == "NoEntry") {
			Card_NoEntry_Count++;
			Debug.Log ("Card_NoEntry_Count:" + Card_NoEntry_Count);
		} else if (mTracker.TrackableName == "GoStraight") {
			Card_GoStraight_Count++;
			Debug.Log ("Card_GoStraight_Count:" + Card_GoStraight_Count);
		} else if (mTracker.TrackableName == "NoLeftTurn") {
			Card_NoLeftTurn_Count++;
			Debug.Log ("Card_NoLeftTurn_Count:" + Card_NoLeftTurn_Count);
		} else if (mTracker.TrackableName == "LeftTurn") {
			Card_LeftTurn_Count++;
			Debug.Log ("Card_LeftTurn_Count:" + Card_LeftTurn_Count);
		} else if (mTracker.TrackableName == "NoRightTurn") {
			Card_NoRightTurn_Count++;
			Debug.Log ("Card_NoRightTurn_Count:" + Card_NoRightTurn_Count);
		} else if (mTracker.TrackableName == "RightTurn") {
			Card_RightTurn_Count++;
			Debug.Log ("Card_RightTurn_Count:" + Card_RightTurn_Count);
		} else if (mTracker.TrackableName == "NoHorn") {
			Card_NoHorn_Count++;
			Debug.Log ("Card_NoHorn_Count:" + Card_NoHorn_Count);
		} else if (mTracker.TrackableName == "SoundHorn") {
			Card_SoundHorn_Count++;
			Debug.Log ("Card_SoundHorn_Count:" + Card_SoundHorn_Count);
		} else if (mTracker.TrackableName == "ZebraCrossing") {
			Card_ZebraCrossing_Count++;
			Debug.Log ("Card_ZebraCrossing_Count:" + Card_ZebraCrossing_Count);
		} else if (mTracker.TrackableName == "SchoolZone") {
			Card_SchoolZone_Count++;
			Debug.Log ("Card_SchoolZone_Count:" + Card_SchoolZone_Count);
		} else if (mTracker.TrackableName == "SpeedLimit") {
			Card_SpeedLimit_Count++;
			Debug.Log ("Card_SpeedLimit_Count:" + Card_SpeedLimit_Count);
		} else if (mTracker.TrackableName == "Oneway") {
			Card_Oneway_Count++;
			Debug.Log ("Card_Oneway_Count:" + Card_Oneway_Count);
		} else if (mTracker.TrackableName == "Twoway") {
			Card_Twoway_Count++;
			Debug.Log ("Card_Twoway_Count:" + Card_Twoway_Count);
		} else if (mTracker.TrackableName == "NoOverTaking") {
			Card_NoOverTaking_Count++;
			Debug.Log ("Card_NoOverTaking_Count:" + Card_NoOverTaking_Count);
		} else if (mTracker.TrackableName == "NoUturn") {
			Card_NoUturn_Count++;
			Debug.Log ("Card_NoUturn_Count:" + Card_NoUturn_Count);
		} else if (mTracker.TrackableName == "Uturn") {
			Card_Uturn_Count++;
			Debug.Log ("Card_Uturn_Count:" + Card_Uturn_Count);
		} else if (mTracker.TrackableName == "NoParking") {
			Card_NoParking_Count++;
			Debug.Log ("Card_NoParking_Count:" + Card_NoParking_Count);
		} else if (mTracker.TrackableName == "ParkingArea") {
			Card_ParkingArea_Count++;
			Debug.Log ("Card_ParkingArea_Count:" + Card_ParkingArea_Count);
		} else if (mTracker.TrackableName == "NoPedestrians") {
			Card_NoPedestrians_Count++;
			Debug.Log ("Card_NoPedestrians_Count:" + Card_NoPedestrians_Count);
		} else if (mTracker.TrackableName == "NoMotorVehicles") {
			Card_NoMotorVehicles_Count++;
			Debug.Log ("Card_NoMotorVehicles_Count:" + Card_NoMotorVehicles_Count);

		}
	}
}
