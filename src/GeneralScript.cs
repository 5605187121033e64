/*
 * Drives the game flow. The play button sets Stt.clickrun and shows the tap prompt, a tap then
 * sets Stt.rungame, and only after that do swipes launch the ball through BallControl. Pins are
 * found by tag at Start with their positions stored, and reloadPin puts them back, advances the
 * frame, and ends the game at frame 12. The sound preference kept through CSDL picks which sound
 * icon is shown.
 */
using UnityEngine;

public class GeneralScript : MonoBehaviour {
	public GameObject group_button;
	public GameObject tapfirst;
	public GameObject ball;
	public GameObject camera_action;
	public Material materialcolor;
	public BallControl ballcontrol;
	public ScoreControl scorecontrol;
	public SoundControl soundcontrol;

	public GameObject soundon;
	public GameObject soundoff;

	private GameObject[] lst_pin;
	private Vector3[] lst_initpin;

	void Awake()
	{
		// Awake runs before Start, so the preference keys exist before loadsoundcomponent reads
		// them.
		CSDL.initKey ();
	}

	void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Only active pins are found here, and lst_initpin[i] holds the start position of
		// lst_pin[i].
		lst_pin = GameObject.FindGameObjectsWithTag("pin");
		lst_initpin = new Vector3[lst_pin.Length];
		for (int i = 0; i < lst_pin.Length; i++) {
			lst_initpin[i]= lst_pin[i].transform.position;
		}
		loadsoundcomponent ();
	}

	void OnEnable()
	{
		// Handlers are removed again in OnDisable, so the static events do not call a disabled
		// object.
		EasyButton.On_ButtonUp +=On_ButtonUp;
		EasyTouch.On_SimpleTap += On_SimpleTap;
		EasyTouch.On_Swipe += On_Swipe;
	}
	void OnDisable()
	{
		EasyButton.On_ButtonUp -=On_ButtonUp;
		EasyTouch.On_SimpleTap -= On_SimpleTap;
		EasyTouch.On_Swipe -= On_Swipe;
	}
	void FixedUpdate()
	{
		if (Input.GetKey (KeyCode.Escape)) {
			Application.Quit();
		}
	}
	void On_ButtonUp (string btnname)
	{
		if (btnname=="btnplay")
		{
			Stt.clickrun = true;
			group_button.SetActive(false);
			tapfirst.SetActive(true);
			ramdompositionBall();
			randomcolorBall();
			soundcontrol.playclick();
			soundcontrol.playnen();
			AdmobControl.instance.RequestInterstitial();
		}
		if (btnname=="btnok") {
			group_button.SetActive(true);
			scorecontrol.hidePanel();
			camera_action.SetActive(true);
			soundcontrol.playclick();
		}
		if (btnname == "btnlike") {
			Application.OpenURL("market://details?id=com.example.game");
		}
		if (btnname == "btnleaderboard") {
			Plugin.GameServiceController.instance.ShowLeaderboard();
		}
		// Pressing the "off" button turns sound on by storing 1, and loadsoundcomponent then swaps
		// the icons.
		if (btnname == "btnsoundoff") {
			CSDL.setIPlayPref(CSDL.sound, 1);
			loadsoundcomponent();
			soundcontrol.playnen();
			soundcontrol.playclick();
		}
		if (btnname == "btnsoundon") {
			CSDL.setIPlayPref(CSDL.sound, 0);
			loadsoundcomponent();
			soundcontrol.stopnen();
		}
	}
	void On_SimpleTap(Gesture gesture)
	{
		if (Stt.clickrun)
		{
			Stt.rungame = true;
			tapfirst.SetActive(false);
		}
	}
	void On_Swipe(Gesture gesture)
	{
		if (Stt.rungame)
		{
			ballcontrol.runForcus(gesture.swipeVector.x);
		}
	}
	public void reloadPin()
	{

		Stt.pin_number = 0;
		// Every reload counts a frame; after a game over frame is set back to 1, so eleven more
		// reloads bring it to 12.
		Stt.frame++;
		Stt.turn = 0;
		for (int i=0; i< lst_pin.Length; i++)
		{
			lst_pin[i].SetActive(true);
			lst_pin[i].GetComponent<Rigidbody>().velocity = Vector3.zero;
			lst_pin[i].GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
			lst_pin[i].transform.rotation = Quaternion.identity;
			lst_pin[i].transform.position = lst_initpin[i];
			// Clears the pin's counted flag so it can be knocked down and counted again.
			lst_pin[i].SendMessage ("onSendreloadcollider");
		}
		soundcontrol.playreloadpin ();
		if (Stt.frame == 12)
		{
			Stt.clickrun = false;
			Stt.rungame = false;
			Stt.frame=1;
			Stt.turn=0;
			scorecontrol.showPanelGameover();
			camera_action.SetActive(false);
			AdmobControl.instance.showInterstitial();
			soundcontrol.stopnen();
			soundcontrol.playEndGame ();
		}
	}

	public void ramdompositionBall()
	{
		Vector3 vt = ball.transform.position;
		// Only z changes, to a value between -2 and 2, so the ball keeps its lane height and
		// distance.
		vt.z = Random.Range(-2f, 2f);
		ball.transform.position = vt;
	}

	void randomcolorBall()
	{
		Color[] lst_mau = new Color[]{Color.cyan, Color.blue, Color.magenta, Color.red, Color.white, Color.yellow};
		// The integer Random.Range excludes its maximum, so the index is 0 to 5.
		int rd = Random.Range(0, lst_mau.Length);
		materialcolor.SetColor("_Color", lst_mau[rd]);
	}

	void loadsoundcomponent()
	{
		// A stored 1 means sound is on.
		if (CSDL.getIPlayPref (CSDL.sound) == 1) {
			soundon.SetActive(true);
			soundoff.SetActive(false);
		} else {
			soundon.SetActive(false);
			soundoff.SetActive(true);
		}
	}
}
