using UnityEngine;

/// <summary>
/// Coin pickup; each coin adds 10 to the shared score used by the level goals.
/// </summary>
public class pickcoin : MonoBehaviour {

	public GameObject coinsound;

	public void OnTriggerEnter(Collider obj)

	{
		if(obj.tag=="Player")

		{

			// Logs the score from before this coin is added.
			Debug.Log("score =" + levels.scoreup);

			levels.scoreup+=10;	

			// Destroy takes effect at end of frame, so the sound lookup below still runs.
			Destroy(this.gameObject);


			GameObject.FindGameObjectWithTag("coinsound").GetComponent<AudioSource>().Play();
		}

	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
