/*
 * Sizes a bar's fill and backing to the bot's health fraction and turns it to the camera's
 * rotation, only while the bar renders.
 */
using UnityEngine;

public class BotHealthBar : MonoBehaviour {

	public BotController Bot;
	public Transform CameraTransform;
	public Renderer BarRenderer;
	public Transform BarIndicatorTransform;
	public Transform BarBackTransform;

	public float Percent;

	/// <summary>
	/// Unset references default to the parent bot, the main camera and the first child renderer.
	/// </summary>
	void Start () {
		if(Bot == null) {
			Bot = GetComponentInParent<BotController>();
		}
		if(CameraTransform == null) {
			CameraTransform = Camera.main.transform;
		}
		if(BarRenderer == null) {
			BarRenderer = GetComponentInChildren<Renderer>();
		}
	}
	
	void Update () {
		if(BarRenderer.isVisible) {
			// At 30 of 120 health, the fill's x-scale is 0.25 and the backing's is 0.75.
			Percent = Bot.HealthCurrent / Bot.HealthMax;
			BarIndicatorTransform.localScale = new Vector3(Percent, BarIndicatorTransform.localScale.y, BarIndicatorTransform.localScale.z);
			BarBackTransform.localScale = new Vector3(1.0f - Percent, BarIndicatorTransform.localScale.y, BarIndicatorTransform.localScale.z);
			transform.rotation = CameraTransform.rotation;
		}
	}
}
