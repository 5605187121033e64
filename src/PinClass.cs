/*
 * Each pin counts itself down once its tilt passes a limit: it adds one to Stt.pin_number and
 * deactivates itself. checkCollider stops a second count until reloadPin clears it with a message.
 */
using UnityEngine;

public class PinClass : MonoBehaviour {
	private bool checkCollider;
	private GeneralScript generalscript;
	public GameObject hitEffect;

	void Start () {
		generalscript =  GameObject.Find("GeneralScripts").GetComponent<GeneralScript>();
		hitEffect.SetActive(false);
	}

	void FixedUpdate () {
		if (!checkCollider)
		{
			// These are quaternion components, not angles; 0.4 equals roughly a 47 degree tilt
			// about that axis.
			if (Mathf.Abs(transform.rotation.x) >= 0.4f || Mathf.Abs(transform.rotation.z) >= 0.4f )
			{
				checkCollider = true;
				hitEffect.SetActive(false);
				Stt.pin_number++;
				gameObject.SetActive(false);
			}
		}
	}
	void OnCollisionExit(Collision collisionInfo)
	{
		
	}
	void OnCollisionEnter(Collision collision)
	{

		if (collision.gameObject.tag=="ball")
		{
			GetComponent<Rigidbody>().AddForce(0, 300, 0);
			// The hit effect is placed at the first contact point.
			hitEffect.transform.position = collision.contacts[0].point;
			hitEffect.SetActive(true);
		}
	}

	void onSendreloadcollider()
	{
		checkCollider = false;
	}
}
