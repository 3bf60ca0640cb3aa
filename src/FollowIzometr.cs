/*
 * Each frame, moves this object to the target's position, shifted by minus height on X and plus
 * distance on Y, keeping the target's Z.
 */
using UnityEngine;

public class FollowIzometr : MonoBehaviour {

	public Transform transformtomove;
	public Vector3 follow;
	private Transform otkl;
	public float height;
	public float distance;

	public static FollowIzometr Instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<FollowIzometr>();
			}
			return _instance;
		} 
	}
	
	private static FollowIzometr _instance;
	// Use this for initialization
	void Start () {
		otkl = transform;
	}
	
	// Update is called once per frame
	void Update () {
		follow = transformtomove.position;
		// A target at (5,0,2) with height 3 and distance 10 gives (2,10,2).
		follow += new Vector3(-height, distance, 0);
		transform.position = follow;
	}
}
