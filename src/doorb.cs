/*
 * A trigger zone for the collider tagged "ply". While that collider is inside, isSprite is true
 * and the zone shows accept or denied, depending on whether item code 12 sits in slot 1 or slot 2.
 * Down works only while the player is inside. It moves the player to pos and plays the helic clip
 * if that item is held.
 */
using UnityEngine;

public class doorb : MonoBehaviour
{
    public GameObject accept;
    public GameObject denite;

    public bool isSprite;

    public InventoryState lib;

    public Transform PlayerTransform;
    public Transform pos;

    public AudioClip helic;
    private AudioSource audio;

    public void Down()
    {
        if (isSprite)
        {
            // Slot 2 is checked only when slot 1 does not match, so the player is moved at most
            // once.
            if (lib.item1 == 12) { PlayerTransform.position = pos.position; }
            else if (lib.item2 == 12) { PlayerTransform.position = pos.position; }
            if (lib.item1 == 12 || lib.item2 == 12)
            {
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(helic, 1f);
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "ply")
        {
            isSprite = true;
            if (lib.item1 == 12) { accept.SetActive(true); denite.SetActive(false); }
            else if (lib.item2 == 12) { accept.SetActive(true); denite.SetActive(false); }
            else { accept.SetActive(false); denite.SetActive(true); }
        }
    }
    /// <summary>
    /// Leaving the zone clears isSprite, which disables Down, and hides both indicators.
    /// </summary>
    private void OnTriggerExit2D(Collider2D target)
    {
        if (target.tag == "ply")
        {
            isSprite = false;
            accept.SetActive(false);
            denite.SetActive(false);
        }
    }
}
