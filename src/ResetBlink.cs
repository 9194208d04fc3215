using System.Collections;
using UnityEngine;

/// <summary>
/// The blink panel: shown for a short blink while the next task starts, then hidden again.
/// </summary>
public class ResetBlink : MonoBehaviour {
	public float blinkTime = 0.5f;

	public void EnableBlinkPanel (){
		gameObject.SetActive (true);
		StartCoroutine (Blink ());
	}

	IEnumerator Blink (){
		yield return new WaitForSeconds (blinkTime);
		GameController.instance.m_levelController.ChangeTask ();
		gameObject.SetActive (false);
	}
}
