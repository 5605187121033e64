/*
 * Launches the ball from a swipe and resets it after each throw. Leaving the surface tagged
 * "duongbang" counts a turn and schedules invokereload four seconds later, which updates the
 * score, asks GeneralScript to reload the pins after a strike or the second turn, and returns the
 * ball. The brun flag blocks a new launch until that reset.
 */
using UnityEngine;

public class BallControl : MonoBehaviour {
	private bool brun;
	private Vector3 initpos = new Vector3();
	public ScoreControl scorecontrol;
	public GeneralScript genenralscripts;
	public SoundControl soundcontrol;
	// Use this for initialization
	void Start () {
		initpos = transform.position;
	}

	public void runForcus(float x)
	{
		if (!brun)
		{
			// Spin and sideways push both scale with the swipe's x; for example, x = 0.5 gives a z
			// force of 40 beside the fixed -10000 along x.
			GetComponent<Rigidbody>().AddRelativeTorque(new Vector3(0, -x*100000000000, 0), ForceMode.Acceleration);
			GetComponent<Rigidbody>().AddForce(new Vector3(-10000, 0, x*80));
			brun = true;
			soundcontrol.playbowlingmove();
		}
	}
	void OnCollisionExit(Collision collision) {
		if (collision.gameObject.tag== "duongbang")
		{
		 	// IsInvoking lets repeated exits during one throw schedule only one reload and count
		 	// only one turn.
		 	if (brun&&!IsInvoking("invokereload"))
			{
				Stt.turn++;
				Invoke("invokereload", 4);
			}
		}
	}

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.tag== "pin") {
			soundcontrol.playpincollider ();
		}
	}

	void invokereload()
	{
		scorecontrol.updateScoreCurrent();
		// Pins are reloaded when this throw downed all 10 or when it was the second turn.
		if (Stt.pin_number==10||Stt.turn==2)
		{
			genenralscripts.reloadPin();
		}
		Stt.pin_number=0;
		GetComponent<Rigidbody>().velocity = Vector3.zero;
		GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		transform.position = initpos;
		// Restores the start position first, then only z is randomized.
		genenralscripts.ramdompositionBall();
		brun = false;
	}
}
