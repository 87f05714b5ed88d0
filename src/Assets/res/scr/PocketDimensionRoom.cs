/*
 * Moves the player into and out of a separate pocket-dimension area and keeps stats.isPd in step
 * with it; MtfController uses that value to pick ambient audio. Entering and exiting share the
 * same screen effects, a 20-point rp cost and a forced blink. They then swap the player, camera
 * and this object between PocketDimensionPosition and a return position kept in PlayerPrefs. Start
 * must run before an exit, since it loads that return position.
 */
using UnityEngine;
using UnityEngine.UI;
public class PocketDimensionRoom : MonoBehaviour {
	public GameObject BackgroundOne;
	public GameObject BackgroundTwo;
	public GameObject BackgroundThree;
	public Transform PocketDimensionPosition;
	public Transform Player;
	public float lastPlyPosX;
	public float lastPlyPosY;
	public float lastPlyPosZ;
	public Transform Camera;
	public blinck Blinker;
	public EffScreen ScreenEffects;
	public AudioClip enter;
	public AudioClip enter1;
	public AudioClip exit;
	private AudioSource audio;
	public stats stats;
	// Use this for initialization
	void Start () {
        // When the saved pd key equals 2, the three backgrounds start visible; this class reads
        // that key but never writes it.
        if (PlayerPrefs.GetInt("pd") == 2)
        {
            BackgroundOne.SetActive(true);
            BackgroundTwo.SetActive(true);
            BackgroundThree.SetActive(true);
        }
		// These floats are the return position used by ExitPocketDimension; keys that were never
		// saved give 0.
		lastPlyPosX = PlayerPrefs.GetFloat("posXpl");
        lastPlyPosY = PlayerPrefs.GetFloat("posYpl");
        lastPlyPosZ = PlayerPrefs.GetFloat("posZpl");
	}
	public void EnterPocketDimension () {
		ScreenEffects.isGlitch();
		stats.rp -= 20;
		ScreenEffects.isRas();
		// Setting the blink countdown to 0 makes blinck start a blink on its next Update.
		Blinker.todo = 0;
		audio = GetComponent<AudioSource>();  
        audio.PlayOneShot(enter, 0.9F);
		audio.PlayOneShot(enter1, 0.5F);
		stats.isPd = 2;
		BackgroundOne.SetActive(true);
		BackgroundTwo.SetActive(true);
		BackgroundThree.SetActive(true);
		// The camera and this object take the target's x and y with a fixed z of -94. The later
		// assignments in this method overwrite transform.position, so this object ends at the
		// camera's x, y and -94.
		Player.position = PocketDimensionPosition.position;
		Camera.position = new Vector3(PocketDimensionPosition.position.x,PocketDimensionPosition.position.y,-94f);
		transform.position = new Vector3(PocketDimensionPosition.position.x,PocketDimensionPosition.position.y,-94f);
		// Writes the lastPlyPos fields, not Player.position, back under the same keys Start reads.
		PlayerPrefs.SetFloat("posXpl",lastPlyPosX);
        PlayerPrefs.SetFloat("posYpl",lastPlyPosY);
        PlayerPrefs.SetFloat("posZpl",lastPlyPosZ);
		Camera.position = new Vector3(Camera.position.x,Camera.position.y,-94f);
		transform.position = new Vector3(Camera.position.x,Camera.position.y,-94f);
	}
	public void ExitPocketDimension () {
		ScreenEffects.isGlitch();
		stats.rp -= 20;
		ScreenEffects.isRas();
		Blinker.todo = 0;
		audio = GetComponent<AudioSource>();  
        audio.PlayOneShot(exit, 0.5F);
		// Puts the player back at the stored return position; the camera keeps z -94.
		Player.transform.position = new Vector3(lastPlyPosX,lastPlyPosY,lastPlyPosZ);
		transform.position = new Vector3(lastPlyPosX,lastPlyPosY,lastPlyPosZ);
		Camera.transform.position = new Vector3(lastPlyPosX,lastPlyPosY,-94f);
		transform.position = new Vector3(lastPlyPosX,lastPlyPosY,-94f);
		// Setting isPd to 0 switches MtfController back to the normal ambient objects.
		stats.isPd = 0;
		BackgroundOne.SetActive(false);
		BackgroundTwo.SetActive(false);
		BackgroundThree.SetActive(false);
		Camera.position = new Vector3(Camera.position.x,Camera.position.y,-94f);
		transform.position = new Vector3(Camera.position.x,Camera.position.y,-94f);
	}
	public void setNill(){
		// Moves BackgroundOne, BackgroundTwo and this object to the camera's x and y at z 184;
		// BackgroundThree is not moved.
		BackgroundOne.transform.position = new Vector3(Camera.position.x,Camera.position.y,184f);
		transform.position = new Vector3(Camera.position.x,Camera.position.y,184f);
		BackgroundTwo.transform.position = new Vector3(Camera.position.x,Camera.position.y,184f);
		transform.position = new Vector3(Camera.position.x,Camera.position.y,184f);
	}
}
