/*
 * Makes the orthographic camera size drift between 5 and 5.5 in steps of 0.001 per frame,
 * reversing direction at each end.
 */
using UnityEngine;

public class cdrag : MonoBehaviour {

	public stats stats;
	public int time;
	public float CameraMotion;
	public float adds;
	
	// Update is called once per frame
	void Update () {
            time++;
            CameraMotion += adds;
            // An extra step is added whenever time passes half of hp, so lower hp makes the drift
            // faster.
            if(time > stats.hp/2)
            {
                time = 0;
                CameraMotion += adds;
            }
            if(CameraMotion >= 0.5f)
            {
                adds = -0.001f;
            }
            else if(CameraMotion <= 0)
            {
                adds = 0.001f;
            }
            GetComponent<Camera>().orthographicSize= 5 + CameraMotion;

    }
}
