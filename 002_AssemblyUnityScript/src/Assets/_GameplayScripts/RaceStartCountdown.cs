/*
 * Runs the race start as a coroutine Start. The five racer rigidbodies stay frozen, with no
 * gravity and kinematic, while the text shows 3, 2 and 1 a second apart. They are then released
 * together. On GO it moves the text, raises cubik to y = 1, plays StartClip and destroys its own
 * GameObject half a second later. stalk3 and stalk4 run their per-frame logic only while an object
 * named "cubik" sits at y exactly 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RaceStartCountdown : MonoBehaviour
{
	public GUIText CountdownText;
	public Transform cubik;
	public GameObject black;
	public GameObject LeadRacer;
	public GameObject Racer1;
	public GameObject Racer2;
	public GameObject Racer3;
	public GameObject Racer4;
	public AudioClip StartClip;
	
	public virtual IEnumerator Start()
	{
		// Kinematic bodies ignore forces, so the racers stay in place until the release below.
		Racer1.rigidbody.useGravity = false;
		Racer2.rigidbody.useGravity = false;
		Racer3.rigidbody.useGravity = false;
		Racer4.rigidbody.useGravity = false;
		LeadRacer.rigidbody.useGravity = false;
		Racer1.rigidbody.isKinematic = true;
		Racer2.rigidbody.isKinematic = true;
		Racer3.rigidbody.isKinematic = true;
		Racer4.rigidbody.isKinematic = true;
		LeadRacer.rigidbody.isKinematic = true;
		CountdownText.text = "3";
		yield return new WaitForSeconds(1);
		CountdownText.text = "2";
		yield return new WaitForSeconds(1);
		CountdownText.text = "1";
		yield return new WaitForSeconds(1);
		Racer1.rigidbody.useGravity = true;
		Racer2.rigidbody.useGravity = true;
		Racer3.rigidbody.useGravity = true;
		Racer4.rigidbody.useGravity = true;
		LeadRacer.rigidbody.useGravity = true;
		Racer1.rigidbody.isKinematic = false;
		Racer2.rigidbody.isKinematic = false;
		Racer3.rigidbody.isKinematic = false;
		Racer4.rigidbody.isKinematic = false;
		LeadRacer.rigidbody.isKinematic = false;
		Vector3 textPosition = CountdownText.transform.position;
		textPosition.x = 0.4f;
		CountdownText.transform.position = textPosition;
		CountdownText.text = "GO";
		// Exactly 1 matters here, because stalk3 and stalk4 compare that height with ==.
		Vector3 cubikPosition = cubik.position;
		cubikPosition.y = 1;
		cubik.position = cubikPosition;
		audio.PlayOneShot(StartClip);
		yield return new WaitForSeconds(0.5f);
		Destroy(gameObject, 0f);
	}
	
	public virtual void Update()
	{
	}
}
