/*
 * Each frame, mirrors the isAct flag onto the scene. While it is set, the code switches SpawnState
 * off, shows the two live soldiers, hides the dead ones and turns the siren on; while it is clear,
 * it does the reverse. The ambient object is picked from stats.isPd, which PocketDimensionRoom
 * sets to 2 on entry and 0 on exit. Because this runs every frame, any other SetActive call on
 * these objects is undone on the next Update.
 */
using UnityEngine;
using UnityEngine.UI;
public class MtfController : MonoBehaviour {
	public bool isAct;
	public MtfTeleporter SpawnState;
	public stats stats;
	public GameObject livemtf1;
	public GameObject livemtf2;
	public GameObject DeadMtfOne;
	public GameObject DeadMtfTwo;
	public GameObject Siren;
	public GameObject AmbientOne;
	public GameObject AmbientTwo;
	public GameObject AmbientThree;
	public AudioClip impact;
	public AudioClip impact2;
	private AudioSource audio;
	// Update is called once per frame
	void Update () {
		if(isAct){
			SpawnState.isAct = false;
			livemtf1.SetActive(true);
			livemtf2.SetActive(true);
			DeadMtfOne.SetActive(false);
			DeadMtfTwo.SetActive(false);
			// When isPd is 0, this branch picks AmbientTwo and the inactive branch picks
			// AmbientOne; any other value picks AmbientThree in both branches.
			if(stats.isPd == 0){
				AmbientTwo.SetActive(true);
				AmbientOne.SetActive(false);
				AmbientThree.SetActive(false);
			}else{
				AmbientThree.SetActive(true);
				AmbientOne.SetActive(false);
				AmbientTwo.SetActive(false);
			}
			Siren.SetActive(true);
		}else{
			livemtf1.SetActive(false);
			livemtf2.SetActive(false);
			DeadMtfOne.SetActive(true);
			DeadMtfTwo.SetActive(true);
			if(stats.isPd == 0){
				AmbientOne.SetActive(true);
				AmbientTwo.SetActive(false);
				AmbientThree.SetActive(false);
			}else{
				AmbientThree.SetActive(true);
				AmbientOne.SetActive(false);
				AmbientTwo.SetActive(false);
			}
    		Siren.SetActive(false);
		}
	}
}
