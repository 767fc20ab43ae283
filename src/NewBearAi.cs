using UnityEngine;

/// <summary>
/// A creature that the player's sword can kill; oswordpick calls the hit handler of its tag, which
/// counts the kill in levels.
/// </summary>
public class NewBearAi : MonoBehaviour {

	// bear (tag Animals)
	public void OnSwordHit(){
		levels.bearkill++;
		Destroy(gameObject);
	}

	// gainda (tag animal2)
	public void OnSwordHit1(){
		levels.gaindakill++;
		Destroy(gameObject);
	}

	// lion (tag animal3)
	public void OnSwordHit2(){
		levels.lionkill++;
		Destroy(gameObject);
	}

	// hippo (tag animal4)
	public void OnSwordHit3(){
		levels.hippokill++;
		Destroy(gameObject);
	}
}
