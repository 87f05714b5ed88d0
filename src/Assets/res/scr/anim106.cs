/*
 * Exposes calls that set the animator's isCl bool off or on, or restart the Roll state from its
 * beginning.
 */
using UnityEngine;

public class anim106 : MonoBehaviour {

    public void false106 () {
	
	            GetComponent<Animator>().SetBool("isCl", false);
			
    }

    public void true106()
        {

        GetComponent<Animator>().SetBool("isCl", true);

    }
    public void roll()
    {
        GetComponent<Animator>().Play("Roll", -1, 0f);
    }
}
