/*
 * Right-hand movement button. A press sets plycontr's IsMovingSecondary and shows PointRight, and
 * FixedUpdate then pushes the player body right while the flag holds. A counter, time, rises while
 * the button is held and decays after release; a new press while it is still positive turns on
 * running, giving a double tap to run. When PlayerPrefs pd equals 2, two background bodies scroll
 * the opposite way at different rates. andrconl is the mirrored left button.
 */
using UnityEngine;

public class andrcon : MonoBehaviour {

	public plycontr Player;

        public float SpeedOne;
        public float SpeedTwo;
        public bool IsRight;

	public RunStamina run;
	public int time;
	public GameObject RunObject;
	public GameObject WalkObject;
	public GameObject Body;
    public GameObject BackgroundOne;
    public GameObject BackgroundTwo;
        void OnMouseDown ()
        {

                        Player.PointRight.SetActive (true);
                        Player.PointLeft.SetActive (false);
						// Double tap: time is still above 0 only shortly after a previous press,
						// because of the decay in FixedUpdate.
						if(time > 0){
						Player.isRun = true;
						}
                        Player.IsMovingSecondary = true;

	}
	void OnMouseUp ()
        {
                Player.IsMovingSecondary = false;
								Player.IsMovingPrimary = false;
								Player.isRun = false;
						// FixedUpdate stops setting velocity once the flag is clear, so this
						// zeroing is what halts the body and backgrounds. Both direction flags are
						// cleared here, which also cancels a held left button.
						Body.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                                if(PlayerPrefs.GetInt("pd") == 2){
                                BackgroundOne.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                                BackgroundTwo.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                                }
	}

    void FixedUpdate(){
      // The run indicator follows time, not isRun, so it also shows during the first steps of an
      // ordinary walk.
      if(time > 0){
		  WalkObject.SetActive(false);
		  RunObject.SetActive(true);
	  }else{
		 WalkObject.SetActive(true);
		  RunObject.SetActive(false);
	  }
      if (Player.IsMovingSecondary)
       {
					// time climbs 0, 2, 4, 6 and stops there. After release it drops by 1 per
					// fixed step, so a press within 6 steps counts as a double tap; that is 0.12 s
					// at a 0.02 s step.
					if(time <= 4){
						time +=2;
					}
					if(!Player.isRun){
			            // Walking moves the body right at 2.5. The backgrounds move left at 0.55
			            // and 0.05, so the two layers shift at different rates.
			            Body.GetComponent<Rigidbody2D>().velocity = new Vector2(2.5f, 0);
                                        if(PlayerPrefs.GetInt("pd") == 2){
                                        BackgroundOne.GetComponent<Rigidbody2D>().velocity = new Vector2(-0.55f, 0);
                                        BackgroundTwo.GetComponent<Rigidbody2D>().velocity = new Vector2(-0.05f, 0);
                                        }
					}else{
						// Running gives 3.5 only while stamina is above 0. At 0 it falls back to
						// walking speed, but isRun stays set until the button is released.
						if(run.stam > 0){
			             Body.GetComponent<Rigidbody2D>().velocity = new Vector2(3.5f, 0);
                                             if(PlayerPrefs.GetInt("pd") == 2){
                                              BackgroundOne.GetComponent<Rigidbody2D>().velocity = new Vector2(-0.95f, 0);
                                              BackgroundTwo.GetComponent<Rigidbody2D>().velocity = new Vector2(-0.05f, 0);
                                             }
						}else{
							Body.GetComponent<Rigidbody2D>().velocity = new Vector2(2.5f, 0);
                                                        if(PlayerPrefs.GetInt("pd") == 2){
                                                    BackgroundOne.GetComponent<Rigidbody2D>().velocity = new Vector2(-0.55f, 0);
                                                    BackgroundTwo.GetComponent<Rigidbody2D>().velocity = new Vector2(-0.05f, 0);
                                                        }
						}
						}
	  }else{
		  if(time > 0){
			time -=1;
		  }
	  }
      
     }
}
