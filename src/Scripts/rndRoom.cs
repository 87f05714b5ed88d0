/*
 * Moves four objects to one of several preset position sets chosen by rnd and reapplies it every
 * frame. rnd comes from setDef (0), setRnd (0 or 1) or Load. It is written every frame under
 * "rndR1", which Start reads back.
 */
using UnityEngine;

public class rndRoom : MonoBehaviour
{
    public GameObject scp895o1;
    public GameObject scp895o2;
    public GameObject scp895o3;
    public GameObject scp895o4;
    public Transform[] poss1;
    public Transform[] poss2;
    public Transform[] poss3;
    public Transform[] poss4;
    public int possNum;
    public int rnd;
    public bool isRnd;

    public void setDef()
    {
        rnd = 0;
    }

    public void setRnd()
    {
        rnd = Random.Range(0, 2);
    }

    void Start()
    {
        rnd = PlayerPrefs.GetInt("rndR1");
    }

    public void Save()
    {
        PlayerPrefs.SetInt("rndR1Save", rnd);
    }

    public void Load()
    {
        rnd = PlayerPrefs.GetInt("rndR1Save");
    }

    // Update is called once per frame
    void Update()
    {
        PlayerPrefs.SetInt("rndR1", rnd);
        // Only rnd values from 0 to possNum move anything, and each poss array needs an entry at
        // index rnd.
        for (int i = 0; i <= possNum; i++)
        {
            if (rnd == i)
            {
                scp895o1.transform.position = poss1[i].position;
                scp895o2.transform.position = poss2[i].position;
                scp895o3.transform.position = poss3[i].position;
                scp895o4.transform.position = poss4[i].position;
            }
        }

    }
}
