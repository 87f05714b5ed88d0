/*
 * Copies plycontr's two movement flags into the animator's go1 and go2 bools every frame. Primary
 * is set by the left button, secondary by the right one.
 */
using UnityEngine;

public class PlayerAnimator : MonoBehaviour {

	public plycontr Player;
	
	// Update is called once per frame
	void Update () {
	
			if (Player.IsMovingPrimary == true & Player.IsMovingSecondary == false)
            {
                GetComponent<Animator>().SetBool("go1", true);
				GetComponent<Animator>().SetBool("go2", false);
			}
			// When both flags are true, none of the three cases match, so the animator keeps the
			// bools from the previous frame.
			if (Player.IsMovingSecondary == false & Player.IsMovingPrimary == false)
                {
                GetComponent<Animator>().SetBool("go1", false);
				GetComponent<Animator>().SetBool("go2", false);
			}
            if (Player.IsMovingSecondary == true & Player.IsMovingPrimary == false)
            {
                GetComponent<Animator>().SetBool("go2", true);
				GetComponent<Animator>().SetBool("go1", false);
			}
    }
}
