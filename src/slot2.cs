/*
 * Each frame activates the entry of item whose index equals item2 and deactivates the others; item
 * needs 13 entries.
 */
using UnityEngine;

public class slot2 : MonoBehaviour
{
    public InventoryState lib;
    public GameObject[] item;

    void Update()
    {
        for (int a = 0; a <= 12; a++)
        {
            if (lib.item2 == a)
            {
                item[a].SetActive(true);
            }
            else
            {
                item[a].SetActive(false);
            }
        }
    }
}
