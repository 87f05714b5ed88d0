/*
 * Each frame, measures how far the player is from this object. For non-item monitors in the active
 * room, it also measures how far two side points are from the player and from the object named
 * "SCP173". Door reads these values to decide when clicks count, which side the player is on, and
 * when to open by itself.
 */
using UnityEngine;

public class DistanceMonitor : MonoBehaviour
{
    public float Distance;
    public float DistanceLeftToDoor;
    public float DistanceRightToDoor;
    public float DistanceLeftTo173;
    public float DistanceRightTo173;
    public Transform PlayerTransform;
    public Transform LeftPoint;
    public Transform RightPoint;
    public GameObject Scp173Object;

    public bool isItem;

    public int num;
    public Yplace RoomPlace;

    void Update()
    {
        if (!isItem)
        {
            Scp173Object = GameObject.Find("SCP173");
            // When the room index does not match, the four side distances keep whatever values
            // they last held.
            if (RoomPlace.num == num)
            {
                Distance = Vector3.Distance(PlayerTransform.position, this.gameObject.transform.position);
                // Past 13 units, all four side distances are zeroed. Door's automatic-open check
                // requires a value above 0, so zeroed readings never trigger it.
                if (Distance <= 13)
                {
                    DistanceLeftToDoor = Vector3.Distance(LeftPoint.position, PlayerTransform.position);
                    DistanceRightToDoor = Vector3.Distance(RightPoint.position, PlayerTransform.position);
                    DistanceLeftTo173 = Vector3.Distance(LeftPoint.position, Scp173Object.transform.position);
                    DistanceRightTo173 = Vector3.Distance(RightPoint.position, Scp173Object.transform.position);
                }
                else
                {
                    DistanceLeftToDoor = 0;
                    DistanceRightToDoor = 0;
                    DistanceLeftTo173 = 0;
                    DistanceRightTo173 = 0;
                }
            }
        }
        else
        {
            Distance = Vector3.Distance(PlayerTransform.position, this.gameObject.transform.position);
        }
    }
}
