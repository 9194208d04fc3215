/*
 * Each time the bar is enabled, it fills from 0 by 0.05 a frame up to 0.7. It then waits for the
 * level controller, advances its task and hides itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ParkingBarLoaded : MonoBehaviour {
	Image fillBar;
	[HideInInspector]
	public LevelsController _levelController;

	void Awake () {
		// The fill Image sits on child 0 of child 0.
		fillBar = transform.GetChild (0).GetChild (0).GetComponent<Image> ();
	}

	void OnEnable(){
		Debug.Log ("ParkingBarLoaded OnEnble");
		fillBar.fillAmount = 0;
		StartCoroutine(LoadParking());

	}
	IEnumerator LoadParking(){
		Debug.Log ("BB");
		while(fillBar.fillAmount<0.7f){
			Debug.Log ("CC");
			fillBar.fillAmount+=0.05f;
			yield return 0;
		}
		Debug.Log ("AA");
		while (!_levelController) {
			if(GameController.instance)
				_levelController = GameController.instance.m_levelController;
			yield return 0;
		}
		_levelController.ChangeTask ();
		gameObject.SetActive (false);

	}
}
