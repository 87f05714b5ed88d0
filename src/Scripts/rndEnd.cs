/*
 * Places two groups of four objects at preset positions: the cross objects by CrossVariant (0 to
 * 2) and the endo objects by EndoVariant (0 or 1). setDef and setRnd choose the variants, and Save
 * and Load copy them to and from the save keys. Update writes them every frame under "rndR3" and
 * "rndR4", which Start reads back. Update also reapplies all positions every frame. Two cross
 * variants also depend on the linked rndRoom1's rnd and on EndoVariant.
 */
using UnityEngine;

public class rndEnd : MonoBehaviour
{
    public GameObject endo1;
    public GameObject endo2;
    public GameObject endo3;
    public GameObject endo4;
    public GameObject CrossObject1;
    public GameObject CrossObject2;
    public GameObject CrossObject3;
    public GameObject CrossObject4;
    public Transform[] poss1;
    public Transform[] poss2;
    public Transform[] poss3;
    public Transform[] poss4;
    public Transform[] possc1;
    public Transform[] possc2;
    public Transform[] possc3;
    public Transform[] possc4;
    public rndRoom1 rndR;
    public GameObject wall;
    public int possNum;
    public int CrossVariant;
    public int EndoVariant;
    public bool isRnd;
    public int wallNum;

    public void setDef()
    {
        CrossVariant = 0;
        EndoVariant = 0;
    }

    public void setRnd()
    {
        // Int ranges exclude the maximum, so CrossVariant becomes 0 to 2 and EndoVariant 0 or 1.
        CrossVariant = Random.Range(0, 3);
        EndoVariant = Random.Range(0, 2);
    }

    void Start()
    {
        CrossVariant = PlayerPrefs.GetInt("rndR3");
        EndoVariant = PlayerPrefs.GetInt("rndR4");
    }

    public void Save()
    {
        PlayerPrefs.SetInt("rndR3Save", CrossVariant);
        PlayerPrefs.SetInt("rndR4Save", EndoVariant);
    }

    public void Load()
    {
        CrossVariant = PlayerPrefs.GetInt("rndR3Save");
        EndoVariant = PlayerPrefs.GetInt("rndR4Save");
    }

    // Update is called once per frame
    void Update()
    {
        PlayerPrefs.SetInt("rndR3", CrossVariant);
        PlayerPrefs.SetInt("rndR4", EndoVariant);
        // Only the index equal to CrossVariant acts. Values outside 0 to 2 leave the cross objects
        // where they are.
        for (int i = 0; i <= 2; i++)
        {
            if (CrossVariant == i)
            {


                // Variant 1 falls back to position set 0 when rndRoom1 is in its default layout
                // (rnd 0).
                if (i == 1)
                {
                    if (rndR.rnd == 0)
                    {
                        CrossObject1.transform.position = possc1[0].position;
                        CrossObject2.transform.position = possc2[0].position;
                        CrossObject3.transform.position = possc3[0].position;
                        CrossObject4.transform.position = possc4[0].position;
                    }
                    else
                    {
                        CrossObject1.transform.position = possc1[i].position;
                        CrossObject2.transform.position = possc2[i].position;
                        CrossObject3.transform.position = possc3[i].position;
                        CrossObject4.transform.position = possc4[i].position;
                    }
                }
                else if(i == 2)
                {
                    // Variant 2 also needs a non-default EndoVariant. With CrossVariant 2 and
                    // EndoVariant 0 the crosses go to possc*[0]; with EndoVariant 1 they go to
                    // possc*[2].
                    if (EndoVariant == 0)
                    {
                        CrossObject1.transform.position = possc1[0].position;
                        CrossObject2.transform.position = possc2[0].position;
                        CrossObject3.transform.position = possc3[0].position;
                        CrossObject4.transform.position = possc4[0].position;
                    }
                    else
                    {
                        CrossObject1.transform.position = possc1[i].position;
                        CrossObject2.transform.position = possc2[i].position;
                        CrossObject3.transform.position = possc3[i].position;
                        CrossObject4.transform.position = possc4[i].position;
                    }
                }
                else
                {
                    CrossObject1.transform.position = possc1[i].position;
                    CrossObject2.transform.position = possc2[i].position;
                    CrossObject3.transform.position = possc3[i].position;
                    CrossObject4.transform.position = possc4[i].position;
                }
            }
        }
        // Each poss array needs entries 0 and 1, and each possc array needs entries 0 to 2.
        for (int i = 0; i <= 1; i++)
        {
            if (EndoVariant == i)
            {
                endo1.transform.position = poss1[i].position;
                endo2.transform.position = poss2[i].position;
                endo3.transform.position = poss3[i].position;
                endo4.transform.position = poss4[i].position;
            }
        }
    }
}
