using UnityEngine;

/// <summary>
/// An enemy man; the player's sword kills him and levels counts it.
/// </summary>
public class eyedetection : MonoBehaviour {

	public void OnSwordHit4(){
		levels.mankill++;
		Destroy(gameObject);
	}
}
