/*
 * Places four objects at one of up to three preset position sets chosen by rnd and hides a wall
 * for one of them, reapplying both every frame. rnd is set by setDef (0), setRnd (0 to 2) or Load.
 * It reads and writes the same "rndR2" and "rndR2Save" keys as rndRoom1.
 */
using UnityEngine;

public class rndRoom2 : MonoBehaviour
{
    public GameObject scp895o1;
    public GameObject scp895o2;
    public GameObject scp895o3;
    public GameObject scp895o4;
    public Transform[] poss1;
    public Transform[] poss2;
    public Transform[] poss3;
    public Transform[] poss4;
    public GameObject wall;
    public int possNum;
    public int rnd;
    public bool isRnd;
    public int wallNum;

    public void setDef()
    {
        rnd = 0;
    }

    public void setRnd()
    {
        rnd = Random.Range(0, 3);
    }

    void Start()
    {
        rnd = PlayerPrefs.GetInt("rndR2");
    }

    public void Save()
    {
        PlayerPrefs.SetInt("rndR2Save", rnd);
    }

    public void Load()
    {
        rnd = PlayerPrefs.GetInt("rndR2Save");
    }

    // Update is called once per frame
    void Update()
    {
        PlayerPrefs.SetInt("rndR2", rnd);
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
        // The wall is hidden only for the layout numbered wallNum and shown for any other.
        if (rnd == wallNum)
        {
            wall.SetActive(false);
        }
        else
        {
            wall.SetActive(true);
        }
    }
}
