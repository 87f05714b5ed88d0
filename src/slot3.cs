/*
 * Each frame copies the item number stored in lib.item3 onto a set of scene objects, turning on
 * the one that matches and turning off the rest. The isHud flag splits the work. A HUD instance
 * drives item5. Any other instance drives the six InventoryIcon objects and the Item1499 pair. For
 * item 6 the non-HUD instance also reads stats.isPd.
 */
using UnityEngine;

public class slot3 : MonoBehaviour
{
	public InventoryState lib;
	public stats stats;
	public GameObject item1;
	public GameObject item2;
	public GameObject item3;
	public GameObject item4;
	public GameObject item5;
	public GameObject item6;
	public GameObject InventoryIcon1;
	public GameObject InventoryIcon2;
	public GameObject InventoryIcon3;
	public GameObject InventoryIcon4;
	public GameObject InventoryIcon5;
	public GameObject InventoryIcon6;
	public GameObject Item1499Active;
	public GameObject itm1499out;

	/// <summary>
	/// Chooses which group of objects this instance drives. Fields used only by the other mode are
	/// never touched, so they may stay unassigned.
	/// </summary>
	public bool isHud;

	// Update is called once per frame
	void Update()
	{
		// The if blocks are separate but test one value, so at most one runs per frame. A value
		// below 0 or above 6 matches none, and every object keeps its state from the last frame.
		if (lib.item3 == 0)
		{
			item1.SetActive(false);
			item2.SetActive(false);
			item3.SetActive(false);
			item4.SetActive(false);
			item6.SetActive(false);
			if (isHud)
			{
				item5.SetActive(false);
			}
			else
			{
				InventoryIcon1.SetActive(false);
				InventoryIcon2.SetActive(false);
				InventoryIcon3.SetActive(false);
				InventoryIcon4.SetActive(false);
				InventoryIcon5.SetActive(false);
				InventoryIcon6.SetActive(false);
			}
		}

		if (lib.item3 == 1)
		{
			item1.SetActive(true);
			item2.SetActive(false);
			item3.SetActive(false);
			item4.SetActive(false);
			item6.SetActive(false);
			if (isHud)
			{
				item5.SetActive(false);
			}
			else
			{
				InventoryIcon1.SetActive(false);
				InventoryIcon2.SetActive(false);
				InventoryIcon3.SetActive(false);
				InventoryIcon4.SetActive(false);
				InventoryIcon5.SetActive(false);
				InventoryIcon6.SetActive(false);
			}
		}

		if (lib.item3 == 2)
		{
			item1.SetActive(false);
			item2.SetActive(true);
			item3.SetActive(false);
			item4.SetActive(false);
			item6.SetActive(false);
			if (isHud)
			{
				item5.SetActive(false);
			}
			else
			{
				InventoryIcon1.SetActive(false);
				InventoryIcon2.SetActive(false);
				InventoryIcon3.SetActive(false);
				InventoryIcon4.SetActive(false);
				InventoryIcon5.SetActive(false);
				InventoryIcon6.SetActive(false);
			}
		}

		if (lib.item3 == 3)
		{
			item1.SetActive(false);
			item2.SetActive(false);
			item3.SetActive(true);
			item4.SetActive(false);
			item6.SetActive(false);
			if (isHud)
			{
				item5.SetActive(false);
			}
			else
			{
				InventoryIcon1.SetActive(false);
				InventoryIcon2.SetActive(false);
				InventoryIcon3.SetActive(false);
				InventoryIcon4.SetActive(false);
				InventoryIcon5.SetActive(false);
				InventoryIcon6.SetActive(false);
			}
		}

		if (lib.item3 == 4)
		{
			item1.SetActive(false);
			item2.SetActive(false);
			item3.SetActive(false);
			item4.SetActive(true);
			item6.SetActive(false);
			if (isHud)
			{
				item5.SetActive(false);
			}
			else
			{
				InventoryIcon1.SetActive(false);
				InventoryIcon2.SetActive(false);
				InventoryIcon3.SetActive(false);
				InventoryIcon4.SetActive(false);
				InventoryIcon5.SetActive(false);
				InventoryIcon6.SetActive(false);
			}
		}

		// Item 5 has no single object of its own here. A HUD shows item5, and a non-HUD view shows
		// all six icons at once.
		if (lib.item3 == 5)
		{
			item1.SetActive(false);
			item2.SetActive(false);
			item3.SetActive(false);
			item4.SetActive(false);
			item6.SetActive(false);
			if (isHud)
			{
				item5.SetActive(true);
			}
			else
			{
				InventoryIcon1.SetActive(true);
				InventoryIcon2.SetActive(true);
				InventoryIcon3.SetActive(true);
				InventoryIcon4.SetActive(true);
				InventoryIcon5.SetActive(true);
				InventoryIcon6.SetActive(true);
			}
		}

		// item6 is shown in both modes; only the rest of the handling differs.
		if (lib.item3 == 6)
		{
			item1.SetActive(false);
			item2.SetActive(false);
			item3.SetActive(false);
			item4.SetActive(false);
			item6.SetActive(true);
			if (isHud)
			{
				item5.SetActive(false);
			}
			else
			{
				// An isPd of 2 shows Item1499Active and hides itm1499out, and any other value
				// swaps them. These two objects are set only in this block, so after item3 leaves
				// 6 they keep the state they had last.
				if (stats.isPd == 2) {
					Item1499Active.SetActive(true);
					itm1499out.SetActive(false);
				} else {
					Item1499Active.SetActive(false);
					itm1499out.SetActive(true);
				}
				InventoryIcon1.SetActive(false);
				InventoryIcon2.SetActive(false);
				InventoryIcon3.SetActive(false);
				InventoryIcon4.SetActive(false);
				InventoryIcon5.SetActive(false);
				InventoryIcon6.SetActive(false);
			}
		}
	}
}
