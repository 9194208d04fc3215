/*
 * Drives a vehicle's brake light material, pulsing indicator lights and a head light object. Each
 * indicator call stops every running blink and zeroes both lights before it starts a fresh pulse
 * coroutine, so only the latest request keeps blinking. The brake lights start switched off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LightsController : MonoBehaviour {
	[Header("Brake Lights")]
	public Renderer BrakeLightsRenderer;
	public Material BrakeLightsOnMaterial;
	public Material BrakeLightsOffMaterial;
	[Space(10)]
	[Header("Indicator Lights")]
	public Light IndicatorLeftLight;
	public Light IndicatorRightLight;
	[Space(10)]
	[Header("Head Lights")]
	public GameObject HeadLight;

	/// <summary>
	/// Left at 0: the floor each pulse returns to, and the value a stopped indicator is set to.
	/// </summary>
	float minIntensity;
	float deltaIntensity = 0.1f;
	/// <summary>
	/// From 0 the intensity climbs 0.1 per frame, turns back once it passes 2, then falls back to
	/// 0, and repeats.
	/// </summary>
	float maxIntensity = 2f;
	/// <summary>
	/// Shared by every blink loop. With both indicators on, the two lights start from 0 and step
	/// together, so they agree on the direction.
	/// </summary>
	bool shouldIncrease = true;

	public enum IndicatorType{Left,Right,Both,none}
	IndicatorType _indicatorType = IndicatorType.none;
	void Start (){
		SwitchBrakeLights (false);
	}

	public void SwitchBrakeLights(bool shouldTurnOn){
		if (shouldTurnOn) {
			BrakeLightsRenderer.material = BrakeLightsOnMaterial;
		} else {
			BrakeLightsRenderer.material = BrakeLightsOffMaterial;
		}
	}
	public void SwitchLeftIndicator(bool shouldTurnOn){
		// StartCoroutine cannot run on an inactive object, so the request is dropped.
		if(!isGameObjectActive)
			return;
		ResetIndicators ();
		StartCoroutine (IndicatorBlink (IndicatorLeftLight, shouldTurnOn, IndicatorType.Left));
	}
	public void SwitchRightIndicator(bool shouldTurnOn){
		if(!isGameObjectActive)
			return;
		ResetIndicators ();
		StartCoroutine (IndicatorBlink (IndicatorRightLight, shouldTurnOn, IndicatorType.Right));
	}
	public void SwitchBothIndicators(bool shouldTurnOn){
		if (!isGameObjectActive)
			return;
		ResetIndicators ();
		StartCoroutine (IndicatorBlink (IndicatorLeftLight, shouldTurnOn, IndicatorType.Both));
		StartCoroutine (IndicatorBlink (IndicatorRightLight, shouldTurnOn, IndicatorType.Both));
	}
	/// <summary>
	/// Each blink loop runs until a later call stops it in ResetIndicators, so starting an
	/// indicator, even the same one again, ends the old loop.
	/// </summary>
	IEnumerator IndicatorBlink(Light indicator, bool shouldTurnOn, IndicatorType type){
		SoundManager.instance.PlayIndicatorSound (shouldTurnOn);
		// A call with shouldTurnOn false sets none, skips the loop and just leaves the light at
		// minIntensity.
		_indicatorType = shouldTurnOn ? type : IndicatorType.none;
		while (shouldTurnOn && type == _indicatorType) {
			if(indicator.intensity <=minIntensity){
				shouldIncrease = true;
			}
			else if(indicator.intensity >maxIntensity){
				shouldIncrease = false;
			}
			if(shouldIncrease){
				indicator.intensity+=deltaIntensity;
			}
			else{
				indicator.intensity-=deltaIntensity;
			}
			yield return 0;
		}
		indicator.intensity = minIntensity;
	}
	void ResetIndicators(){
		StopAllCoroutines ();
		IndicatorLeftLight.intensity = 0;
		IndicatorRightLight.intensity = 0;
	}
	bool isGameObjectActive {
		get {
			return gameObject.activeInHierarchy;
		}
	}
	public void SwitchHeadLights(bool shouldTurnOn){
		if (!HeadLight)
			return;
		HeadLight.SetActive (shouldTurnOn);
	}
}
