/*
 * Fires the isAdd trigger on this object's Animator whenever isAnim is called.
 */
using UnityEngine;

public class fastAnim : MonoBehaviour
{
    public void isAnim()
    {
        GetComponent<Animator>().SetTrigger("isAdd");
    }
}
