/*
 * Left-hand movement button, mirroring andrcon. A press sets plycontr's IsMovingPrimary and shows
 * PointLeft, and FixedUpdate pushes the body left while the flag holds. This component keeps its
 * own time counter, so the double tap to run is tracked separately for each direction. When
 * PlayerPrefs pd equals 2, the two background bodies scroll right at different rates.
 */
using UnityEngine;

public class andrconl : MonoBehaviour {

        public plycontr Player;
        public float SpeedOne;
        public float SpeedTwo;
		public int time;
		public RunStamina run;
		public GameObject RunObject;
		public GameObject WalkObject;
        public bool IsLeft;
    	
    	public GameObject Body;
    	public GameObject BackgroundOne;
    	public GameObject BackgroundTwo;
        void OnMouseDown ()
        {
                        Player.PointRight.SetActive (false);
                        Player.PointLeft.SetActive (true);
						// A press while time is still above 0 from a recent earlier press starts a
						// run.
						if(time > 0){
						Player.isRun = true;
						}
                        Player.IsMovingPrimary = true;
        }
		void OnMouseUp ()
        {
                // Clears the right button's flag too, so releasing either button stops all
                // movement. Zeroing velocity here is needed because FixedUpdate leaves velocity
                // alone once no flag is set.
                Player.IsMovingSecondary = false;
				Player.IsMovingPrimary = false;
				Player.isRun = false;
						Body.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                      if(PlayerPrefs.GetInt("pd") == 2){
                                BackgroundOne.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                                BackgroundTwo.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                                }
	    }

    void FixedUpdate(){
		// The run indicator is shown whenever time is positive, including the first frames of a
		// walk.
		if(time > 0){
		  WalkObject.SetActive(false);
		  RunObject.SetActive(true);
	  }else{
		 WalkObject.SetActive(true);
		  RunObject.SetActive(false);
	  }
      if (Player.IsMovingPrimary)
       {
					// While held, time goes 0, 2, 4, 6 and stays at 6. After release it falls by 1
					// per fixed step, leaving 6 steps in which a new press sets isRun.
					if(time <= 4){
						time +=2;
					}
					// Walking left at -2.5; in the pocket dimension the backgrounds move right at
					// 0.55 and 0.05.
					if(!Player.isRun){
			            Body.GetComponent<Rigidbody2D>().velocity = new Vector2(-2.5f, 0);
                                        if(PlayerPrefs.GetInt("pd") == 2){
                                        BackgroundOne.GetComponent<Rigidbody2D>().velocity = new Vector2(0.55f, 0);
                                        BackgroundTwo.GetComponent<Rigidbody2D>().velocity = new Vector2(0.05f, 0);
                                        }
					}else{
                                            // Running at -3.5 needs stamina above 0; once stamina
                                            // is empty, the walking speeds apply, though isRun
                                            // stays true until release.
                                            if(run.stam > 0){
			                    Body.GetComponent<Rigidbody2D>().velocity = new Vector2(-3.5f, 0);
                                            if(PlayerPrefs.GetInt("pd") == 2){
                                              BackgroundOne.GetComponent<Rigidbody2D>().velocity = new Vector2(0.95f, 0);
                                              BackgroundTwo.GetComponent<Rigidbody2D>().velocity = new Vector2(0.05f, 0);
                                             }
						}else{
							Body.GetComponent<Rigidbody2D>().velocity = new Vector2(-2.5f, 0);
                                                        if(PlayerPrefs.GetInt("pd") == 2){
                                                    BackgroundOne.GetComponent<Rigidbody2D>().velocity = new Vector2(0.55f, 0);
                                                    BackgroundTwo.GetComponent<Rigidbody2D>().velocity = new Vector2(0.05f, 0);
                                                        }
						}
               
            }
           }else{
		  // While not held, time decays toward 0 and never goes below it.
		  if(time > 0){
			time -=1;
		  }
	  }
     }
}
