/*
 * Sends sword contacts to the struck object. A hit counts only while the root Animator's "Sword"
 * bool is true. The target's tag picks which component gets the call: NewBearAi for the animal
 * tags, eyedetection for "Enemy".
 */
using UnityEngine;

public class oswordpick : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider obj){
		if(transform.root.GetComponent<Animator>().GetBool("Sword")){
			Debug.Log("Sword hitted : "+obj.transform.name);
			// Tag checks are case-sensitive, and a hit whose tag matches none of them only logs.
			if(obj.transform.tag == "Animals")
				obj.GetComponent<NewBearAi>().OnSwordHit();
			if(obj.transform.tag == "animal2")
				obj.GetComponent<NewBearAi>().OnSwordHit1();
			if(obj.transform.tag == "animal3")
				obj.GetComponent<NewBearAi>().OnSwordHit2();
			if(obj.transform.tag == "animal4")
				obj.GetComponent<NewBearAi>().OnSwordHit3();
			if(obj.transform.tag == "Enemy")
				obj.GetComponent<eyedetection>().OnSwordHit4();
		}
	}
}
