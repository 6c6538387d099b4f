using UnityEngine;

/// <summary>
/// Sits on the map. While enabled, each frame it eases its object from the base that the level
/// gives (GOMap) towards that base moved by the device's tilt.
/// </summary>
public class TiltController : MonoBehaviour {

	public Vector3 GOMap;
	private float tiltRange = 10f;	// map units for a full tilt
	private float easing = 0.1f;	// share of the way covered each frame

	void Update () {
		Vector3 target = GOMap + new Vector3 (Input.acceleration.x, Input.acceleration.y, 0) * tiltRange;
		transform.position = transform.position + (target - transform.position) * easing;
	} // eo fun
} // eo class
