/*
 * Sets plycontr.col on any 2D collision enter and clears it on any exit, without counting
 * contacts.
 */
using UnityEngine;

public class PlayerCollision : MonoBehaviour {
public plycontr Player;


void OnCollisionEnter2D() {

		Player.col = true;

    }
void OnCollisionExit2D() {
		Player.col = false;
    }
}
