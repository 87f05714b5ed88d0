using UnityEngine;

public class PlayerAnimator : MonoBehaviour {

	public plycontr Player;
	
	// Update is called once per frame
	void Update () {
	
	bool sas = true;
			if (Player.IsMovingPrimary == sas & Player.IsMovingSecondary == false)
            {
                GetComponent<Animator>().SetBool("go1", true);
				GetComponent<Animator>().SetBool("go2", false);
			}
			if (Player.IsMovingSecondary == false & Player.IsMovingPrimary == false)
                {
                GetComponent<Animator>().SetBool("go1", false);
				GetComponent<Animator>().SetBool("go2", false);
			}
            if (Player.IsMovingSecondary == sas & Player.IsMovingPrimary == false)
            {
                GetComponent<Animator>().SetBool("go2", true);
				GetComponent<Animator>().SetBool("go1", false);
			}
    }
}
