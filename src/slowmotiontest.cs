using UnityEngine;

public class slowmotiontest : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
	}
	
	// Update is called once per frame
	void Update () {
	// Forces half speed whenever time returns to 1, so normal speed never persists.
	if(Time.timeScale == 1f){
			Time.timeScale = 0.5f;
		}
	
	}
}
