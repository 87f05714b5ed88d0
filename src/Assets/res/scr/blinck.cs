using UnityEngine;

public class blinck : MonoBehaviour {
	public int todo;
	public int time;
	public bool isblin;
	public bool isbl;
	public GameObject BlinkObject;
	// Use this for initialization
	void Start () {
		todo = 700;
	}
	
	void OnMouseDown() {
		isbl = true;
		isblin = true;
		BlinkObject.SetActive(true);
	}
	// Update is called once per frame
	void Update () {
		if(isbl){
			isbl = false;
			todo = 700;
		}
		if (todo <= 0){
		todo = 700;
		BlinkObject.SetActive(true);
		isblin = true;
		}
		// A blink keeps BlinkObject shown for 5 frames, because time rises by 2 per frame from 0
		// to 10.
		if(isblin && !isbl){
			time++;
		}
		if(time >= 1 && time <=9){
				time++;
		}
		if(time >= 10){
			BlinkObject.SetActive(false);
			time = 0;
			isblin = false;
		}
		if(!isblin){
			todo -= 2;
		}
	}
}
