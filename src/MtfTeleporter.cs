/*
 * Moves one unit along a fixed chain of waypoints and back, and stops to shoot at the guard or the
 * player when either comes within 8 units. Each FixedUpdate first writes position, num and
 * distanceToTarget to autosave keys, which Start reads back in the next session. Save and Load
 * copy the same values to and from a separate set of keys. While isAct is set, the step chooses
 * between shooting and walking from the two distances, runs the shot timer and the splash objects,
 * then advances the leg state machine held in num. OnTriggerEnter2D and reset rewrite num from
 * outside that step, and this class raises the shared containment.jailed from 0 to 1 and from 1 to
 * 2.
 */
using UnityEngine;

public class MtfTeleporter : MonoBehaviour
{
    /// <summary>
    /// Master switch for FixedUpdate's behaviour. When it is false the unit neither shoots nor
    /// walks, but its position and progress are still written to PlayerPrefs on every step.
    /// </summary>
    public bool isAct;
    /// <summary>
    /// Read only through item3. A value of 5 lets the unit walk past the player without shooting,
    /// and 4 lowers the damage each shot deals.
    /// </summary>
    public InventoryState lib;
    /// <summary>
    /// Its EndoVariant picks which of left and right is active during leg 2: 0 turns on left, and
    /// any other value turns on right.
    /// </summary>
    public rndEnd rndend;
    /// <summary>
    /// jailed goes from 0 to 1 when a collider tagged 173 enters the trigger, and from 1 to 2 when
    /// leg 15 ends. Nothing in this class lowers it.
    /// </summary>
    public PlayerState containment;
    /// <summary>
    /// hp on this object is lowered by each shot that hits the player.
    /// </summary>
    public stats stats;
    /// <summary>
    /// isPain is called once for each shot that hits the player.
    /// </summary>
    public EffScreen effects;
    /// <summary>
    /// Every branch here that touches left and right turns one of them on and the other off. Most
    /// legs fix the pair, and while the unit aims at the player, the nearer of plyl and plyr
    /// decides it.
    /// </summary>
    public GameObject left;
    public GameObject right;
    /// <summary>
    /// Distances from plyl and plyr to this unit, refreshed only while the unit aims at the player.
    /// </summary>
    public float disl;
    public float disr;
    public Transform plyl;
    public Transform plyr;

    /// <summary>
    /// Current leg of the route. 1 to 15 run forward, and 16 and 18 to 30 run back. 32 walks to
    /// waypoint30 and then starts over at 1, and 0 holds the unit at MTFpos. No walking branch
    /// exists for 17, 31, negative values or values above 32, so the unit does not move while num
    /// holds one of them.
    /// </summary>
    public int num;
    /// <summary>
    /// Distance to the current leg's target, measured at the start of the last walking step and not
    /// after the move. A leg ends on the first step that finds a stored value of 1 or less. The
    /// value 100 is written whenever walking stops, so a resumed leg always measures again instead
    /// of ending on a stale small value.
    /// </summary>
    public float distanceToTarget;
    /// <summary>
    /// Recomputed on every active step; a value of 8 or less puts the player in range.
    /// </summary>
    public float playerDistance;
    /// <summary>
    /// Units per second for the current leg. Each leg sets it: leg 29 uses 3 and every other leg
    /// uses 1.
    /// </summary>
    public int speed;

    /// <summary>
    /// Every path through the decision block sets isMoving and isShoot to opposite values, so after
    /// it exactly one of the two is true.
    /// </summary>
    public bool isMoving;
    public bool isShoot;

    /// <summary>
    /// Physics steps spent aiming. A shot fires when the count reaches 50, and the count drops to 0
    /// after each shot and whenever the unit stops shooting.
    /// </summary>
    public int shootTime;

    /// <summary>
    /// The guard takes priority over the player. When its ntfDis is 8 or less and isActive is true,
    /// the unit targets the guard even if the player is also within range.
    /// </summary>
    public oldman guard;

    /// <summary>
    /// Counts steps while isSplashing is set. At 5, both splash objects are hidden and the count
    /// resets.
    /// </summary>
    public int splashTime;
    public bool isSplashing;
    public GameObject splash1;
    public GameObject splash2;
    public Transform player;

    /// <summary>
    /// The unit is placed here on every walking step while num is 0.
    /// </summary>
    public Transform MTFpos;
    public Transform pos;
    /// <summary>
    /// The route points come in pairs: a leg walks to one point and then jumps to another.
    /// waypoint28 to waypoint30 and zeroPos are used only by legs 28 to 32.
    /// </summary>
    public Transform waypoint1;
    public Transform waypoint2;
    public Transform waypoint3;
    public Transform waypoint4;
    public Transform waypoint5;
    public Transform waypoint6;
    public Transform waypoint7;
    public Transform waypoint8;
    public Transform waypoint9;
    public Transform waypoint10;
    public Transform waypoint11;
    public Transform waypoint12;
    public Transform waypoint13;
    public Transform waypoint14;
    public Transform waypoint15;
    public Transform waypoint16;
    public Transform waypoint17;
    public Transform waypoint18;
    public Transform waypoint19;
    public Transform waypoint20;
    public Transform waypoint21;
    public Transform waypoint22;
    public Transform waypoint23;
    public Transform waypoint24;
    public Transform waypoint25;
    public Transform waypoint26;
    public Transform waypoint27;
    public Transform waypoint28;
    public Transform waypoint29;
    public Transform waypoint30;
    public Transform zeroPos;

    public float cachedX;
    public float cachedY;
    public float cachedZ;

    /// <summary>
    /// Used only by reset.
    /// </summary>
    public Transform resetPoint;

    public AudioClip impact;
    public AudioClip detect;
    public AudioClip kill;
    /// <summary>
    /// Looked up again with GetComponent before every sound instead of being stored once.
    /// </summary>
    private AudioSource audio;

    /// <summary>
    /// Reacts to two tags. A 173 contact while jailed is 0 sets jailed to 1 and, if the unit is on
    /// the return trip, switches it to the forward leg that covers the same stretch. A 106 contact
    /// sets num to 0 whatever jailed holds.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D target)
    {
        // Because of the jailed check, only the first 173 contact counts; later contacts change
        // neither jailed nor num.
        if(target.tag == "173" && this.containment.jailed == 0)
        {
            this.containment.jailed = 1;
            // Legs 1 to 15 already run forward and are left alone. Each return leg maps to the
            // forward leg that walks the same stretch the other way. For example, 20 walks from
            // waypoint21 to waypoint20 and becomes 12, which walks toward waypoint21.
            // distanceToTarget is not touched: if it is above 1, the next walking step measures
            // toward the new target, and if it is 1 or less the new leg ends at once.
            if(num > 15)
            {
                if(num == 16)
                {
                    num = 15;
                }
                if(num == 18)
                {
                    num = 14;
                }
                if(num == 19)
                {
                    num = 13;
                }
                if(num == 20)
                {
                    num = 12;
                }
                if(num == 21)
                {
                    num = 11;
                }
                if(num == 22)
                {
                    num = 10;
                }
                if(num == 23)
                {
                    num = 9;
                }
                if(num == 24)
                {
                    num = 8;
                }
                // 25 walks from waypoint10 to waypoint9, so it maps to 6, which walks toward
                // waypoint10.
                if(num == 25)
                {
                    num = 6;
                }
                if(num == 26)
                {
                    num = 5;
                }
                if(num == 27)
                {
                    num = 4;
                }
                if(num == 28)
                {
                    // 28 walks from waypoint3 to waypoint2, so it maps to 2, which walks toward
                    // waypoint3.
                    num = 2;
                }
                if(num == 29)
                {
                    num = 1;
                }
                // No forward leg in 1 to 15 covers the stretch from waypoint29 to waypoint30. Leg
                // 32 walks toward waypoint30 and then rejoins the route at leg 1.
                if(num == 30)
                {
                    num = 32;
                }
            }
            
        }
        // Not gated by jailed. With num at 0, the walking block keeps the unit at MTFpos, but only
        // on steps where isAct and isMoving are both true.
        if(target.tag == "106")
        {
            num = 0;
        }
    }

    /// <summary>
    /// Puts the unit at resetPoint and restarts the route at leg 1. distanceToTarget keeps its
    /// value, so a value of 1 or less makes the next walking step end leg 1 at once and jump to
    /// waypoint2.
    /// </summary>
    public void reset()
    {
        transform.position = resetPoint.position;
        num = 1;
    }

    /// <summary>
    /// Restores the autosave keys that FixedUpdate writes. A stored tpnum of 0, or a missing key
    /// (GetInt then returns 0), leaves num at its Inspector value. Distance and position are always
    /// applied, so with no saved keys the unit starts at the world origin with distanceToTarget 0,
    /// and its first walking step ends the current leg at once.
    /// </summary>
    private void Start()
    {
        if(PlayerPrefs.GetInt("tpnum") > 0)
        {
        num = PlayerPrefs.GetInt("tpnum");
        }
        distanceToTarget = PlayerPrefs.GetFloat("tpdis");
        transform.position = new Vector3(PlayerPrefs.GetFloat("posXmtf"), PlayerPrefs.GetFloat("posYmtf"), PlayerPrefs.GetFloat("posZmtf"));
    }

    /// <summary>
    /// Copies the live state into the separate Save keys. The per-step autosave does not overwrite
    /// this snapshot.
    /// </summary>
    public void Save()
    {
        PlayerPrefs.SetFloat("posXmtfSave", transform.position.x);
        PlayerPrefs.SetFloat("posYmtfSave", transform.position.y);
        PlayerPrefs.SetFloat("posZmtfSave", transform.position.z);

        PlayerPrefs.SetInt("tpnumSave", num);
        PlayerPrefs.SetFloat("tpdisSave", distanceToTarget);
    }

    /// <summary>
    /// Unlike Start, this does not check num before restoring it. A missing tpnumSave key gives num
    /// 0, which holds the unit at MTFpos, and missing position keys put it at the origin.
    /// </summary>
    public void Load()
    {
        num = PlayerPrefs.GetInt("tpnumSave");
        distanceToTarget = PlayerPrefs.GetFloat("tpdisSave");
        transform.position = new Vector3(PlayerPrefs.GetFloat("posXmtfSave"), PlayerPrefs.GetFloat("posYmtfSave"), PlayerPrefs.GetFloat("posZmtfSave"));
    }

    /// <summary>
    /// Runs once per physics step. The 50-step shot delay and the 5-step splash are counted in
    /// physics steps, and Time.deltaTime here returns the fixed step length.
    /// </summary>
    private void FixedUpdate()
    {
        // Written on every step before the isAct check, so the autosave stays current even while
        // the unit is switched off.
        PlayerPrefs.SetFloat("posXmtf", transform.position.x);
        PlayerPrefs.SetFloat("posYmtf", transform.position.y);
        PlayerPrefs.SetFloat("posZmtf", transform.position.z);
        PlayerPrefs.SetInt("tpnum", num);
        PlayerPrefs.SetFloat("tpdis", distanceToTarget);



        if (isAct)
        {
            
            playerDistance = Vector3.Distance(player.position, transform.position);
            // Both targets use the same 8-unit range. The guard is tested first.
            if(playerDistance <= 8 || guard.ntfDis <= 8)
            {
                if(guard.ntfDis <= 8 && guard.isActive)
                {
                    isMoving = false;
                    isShoot = true;
                }
                else if(playerDistance <= 8)
                {
                    // Reached when the player is within 8 units and the guard is not targeted. An
                    // item3 of 5 keeps the unit walking without shooting.
                    if(this.lib.item3 == 5)
                    {
                        isShoot = false;
                        isMoving = true;
                    }
                    else
                    {
                        // Turns on right when plyl is nearer and left otherwise. For example, disl
                        // 3 and disr 5 turns on right; equal distances fall to the else and turn
                        // on left.
                        disl = Vector3.Distance(plyl.position, transform.position);
                        disr = Vector3.Distance(plyr.position, transform.position);
                        if(disl < disr)
                        {
                            left.SetActive(false);
                            right.SetActive(true);
                        }
                        else
                        {
                            left.SetActive(true);
                            right.SetActive(false);
                        }
                        isMoving = false;
                        isShoot = true;
                    }
                    
                }
                else
                {
                    // The guard is within 8 units but inactive, and the player is out of range, so
                    // the unit keeps walking.
                    isShoot = false;
                    isMoving = true;
                }
                
            }
            else
            {
                isShoot = false;
                isMoving = true;
            }
            if(isShoot)
            {
                // The next if is separate from this one, so the step that raises the count from 49
                // to 50 also fires. The first shot therefore comes on the 50th aiming step.
                if(shootTime < 50)
                {
                    shootTime++;
                }
                if(shootTime >= 50)
                {
                    // The targets are checked again in the same order as above. A shot at the
                    // guard plays the sound and shows the splash but changes no hp in this class.
                    if(guard.ntfDis <= 8 && guard.isActive)
                    {
                        audio = GetComponent<AudioSource>();
                        audio.PlayOneShot(kill, 0.7F);
                        // A guard that stays in range is shot once every 50 steps.
                        shootTime = 0;
                        isSplashing = true;
                        Debug.Log("looool");
                    }
                    else if (playerDistance <= 8)
                    {
                        // Damage per shot depends on Complexity and is lower when item3 is 4.
                        // Level 1 deals 15 or 25, level 2 deals 20 or 30, and level 3 deals 25 or
                        // 40.
                        if(PlayerPrefs.GetInt("Complexity") == 1)
                        {
                            if(this.lib.item3 == 4)
                            {
                                // hp is lowered with no floor in this class, so repeated hits can
                                // take it below 0.
                                stats.hp = stats.hp - 15;
                            }
                            else
                            {
                                stats.hp = stats.hp - 25;
                            }
                            
                            effects.isPain();
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(kill, 0.7F);
                            // Each hit restarts the count, so a player who stays within 8 units is
                            // hit once every 50 steps.
                            shootTime = 0;
                            isSplashing = true;
                        }
                        else if(PlayerPrefs.GetInt("Complexity") == 2)
                        {
                            if(this.lib.item3 == 4)
                            {
                                stats.hp = stats.hp - 20;
                            }
                            else
                            {
                                stats.hp = stats.hp - 30;
                            }
                            
                            effects.isPain();
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(kill, 0.7F);
                            shootTime = 0;
                            isSplashing = true;
                        }
                        else if(PlayerPrefs.GetInt("Complexity") == 3)
                        {
                            if(this.lib.item3 == 4)
                            {
                                stats.hp = stats.hp - 25;
                            }
                            else
                            {
                                stats.hp = stats.hp - 40;
                            }
                            
                            effects.isPain();
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(kill, 0.7F);
                            shootTime = 0;
                            isSplashing = true;
                        }
                        else
                        {
                            // Handles any Complexity other than 1 to 3, including 0 from a missing
                            // key, with the same numbers as level 2.
                            if(this.lib.item3 == 4)
                            {
                                stats.hp = stats.hp - 20;
                            }
                            else
                            {
                                stats.hp = stats.hp - 30;
                            }
                            
                            effects.isPain();
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(kill, 0.7F);
                            shootTime = 0;
                            isSplashing = true;
                        }
                        
                    }
                }
                
            }
            else
            {
                // Leaving aim resets the delay, so a target that comes back into range again waits
                // the full 50 steps.
                shootTime = 0;
                // These are hidden here, but the isSplashing block below runs later in the same
                // step and shows them again until its count reaches 5.
                splash1.SetActive(false);
                splash2.SetActive(false);
            }

            if(isSplashing)
            {
                // The splash objects stay shown for the shot step and the three steps after it. On
                // the fifth step splashTime reaches 5 and both are hidden within that same step.
                splash1.SetActive(true);
                splash2.SetActive(true);
                splashTime++;
                if(splashTime >= 5)
                {
                    isSplashing = false;
                    splashTime = 0;
                    splash1.SetActive(false);
                    splash2.SetActive(false);
                }
            }





            // The unit stands still, and this includes every shooting step. Writing 100 makes the
            // current leg measure its real distance before it decides whether it has arrived.
            if(isMoving == false)
            {
                distanceToTarget = 100;
                GetComponent<Animator>().SetBool("isGo", false);
            }
            else
            {
                // The animator flag is set to true even for num values that have no walking
                // branch.
                GetComponent<Animator>().SetBool("isGo", true);
            // num 0 sits in its own if, outside the chain below, and matches no other branch. Each
            // walking step places the unit at MTFpos and keeps distanceToTarget at 100.
            if(num == 0)
            {
                distanceToTarget = 100;
                transform.position = MTFpos.position;
            }
            // Leg 1 walks to waypoint1, then jumps to waypoint2 and aims for waypoint3 as leg 2.
            // The legs below share this shape: while the stored distance is above 1, the leg
            // measures again and steps toward its target. Otherwise it sets the next target
            // distance, advances num and, on most legs, jumps and plays impact.
            if(num == 1)
            {
                left.SetActive(true);
                right.SetActive(false);
                speed = 1;
                // Because the distance is measured before the step, arrival is seen one step late
                // and the unit can stop up to 1 unit short; the jump on arrival covers that gap.
                // At speed 1 with a 0.02 s step, each move covers 0.02 units.
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint1.position, transform.position);
                    Vector3 dir = (waypoint1.position - transform.position).normalized;
                    // Translate defaults to the object's local space, so this world-space
                    // direction moves the unit straight at the target only while the object has no
                    // rotation.
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    // Jumps to the second point of the pair, then measures toward the next target
                    // so that leg 2 starts from a real distance.
                    transform.position = waypoint2.position;
                    distanceToTarget = Vector3.Distance(waypoint3.position, transform.position);
                    num = 2;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 2)
            {
                // Leg 2 walks to waypoint3, jumps to waypoint4 and aims for waypoint5.
                // rndend.EndoVariant is read on every step of this leg.
                if(rndend.EndoVariant == 0)
                {
                    left.SetActive(true);
                    right.SetActive(false);
                }
                else
                {
                    left.SetActive(false);
                    right.SetActive(true);
                }
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint3.position, transform.position);
                    Vector3 dir = (waypoint3.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint4.position;
                    distanceToTarget = Vector3.Distance(waypoint5.position, transform.position);
                    num = 3;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 3)
            {
                // Leg 3 walks to waypoint5, then heads for waypoint6 as leg 4 with no jump and no
                // impact sound.
                left.SetActive(false);
                right.SetActive(true);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint5.position, transform.position);
                    Vector3 dir = (waypoint5.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    distanceToTarget = Vector3.Distance(waypoint6.position, transform.position);
                    num = 4;
                }

            }
            else if(num == 4)
            {
                // Leg 4 walks to waypoint6, jumps to waypoint7 and aims for waypoint8.
                left.SetActive(true);
                right.SetActive(false);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint6.position, transform.position);
                    Vector3 dir = (waypoint6.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint7.position;
                    distanceToTarget = Vector3.Distance(waypoint8.position, transform.position);
                    num = 5;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 5)
            {
                // Leg 5 walks to waypoint8, jumps to waypoint9 and aims for waypoint10.
                left.SetActive(true);
                right.SetActive(false);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint8.position, transform.position);
                    Vector3 dir = (waypoint8.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint9.position;
                    distanceToTarget = Vector3.Distance(waypoint10.position, transform.position);
                    num = 6;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 6)
            {
                // Leg 6 walks to waypoint10, jumps to waypoint11 and aims for waypoint12.
                left.SetActive(true);
                right.SetActive(false);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint10.position, transform.position);
                    Vector3 dir = (waypoint10.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint11.position;
                    distanceToTarget = Vector3.Distance(waypoint12.position, transform.position);
                    num = 7;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 7)
            {
                // Leg 7 walks to waypoint12, then continues to waypoint13 as leg 8 with no jump
                // and no sound.
                left.SetActive(false);
                right.SetActive(true);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint12.position, transform.position);
                    Vector3 dir = (waypoint12.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    distanceToTarget = Vector3.Distance(waypoint13.position, transform.position);
                    num = 8;
                }

            }
            else if(num == 8)
            {
                // Leg 8 walks to waypoint13, jumps to waypoint14 and aims for waypoint15.
                left.SetActive(true);
                right.SetActive(false);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint13.position, transform.position);
                    Vector3 dir = (waypoint13.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint14.position;
                    distanceToTarget = Vector3.Distance(waypoint15.position, transform.position);
                    num = 9;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 9)
            {
                // Leg 9 walks to waypoint15, jumps to waypoint16 and aims for waypoint17.
                left.SetActive(true);
                right.SetActive(false);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint15.position, transform.position);
                    Vector3 dir = (waypoint15.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint16.position;
                    distanceToTarget = Vector3.Distance(waypoint17.position, transform.position);
                    num = 10;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 10)
            {
                // Leg 10 walks to waypoint17, jumps to waypoint18 and aims for waypoint19.
                left.SetActive(false);
                right.SetActive(true);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint17.position, transform.position);
                    Vector3 dir = (waypoint17.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint18.position;
                    distanceToTarget = Vector3.Distance(waypoint19.position, transform.position);
                    num = 11;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 11)
            {
                // Leg 11 walks to waypoint19, jumps to waypoint20 and aims for waypoint21.
                left.SetActive(true);
                right.SetActive(false);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint19.position, transform.position);
                    Vector3 dir = (waypoint19.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint20.position;
                    distanceToTarget = Vector3.Distance(waypoint21.position, transform.position);
                    num = 12;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 12)
            {
                // Leg 12 walks to waypoint21, jumps to waypoint22 and aims for waypoint23.
                left.SetActive(true);
                right.SetActive(false);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint21.position, transform.position);
                    Vector3 dir = (waypoint21.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint22.position;
                    distanceToTarget = Vector3.Distance(waypoint23.position, transform.position);
                    num = 13;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 13)
            {
                // Leg 13 walks to waypoint23, jumps to waypoint24 and aims for waypoint25.
                left.SetActive(true);
                right.SetActive(false);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint23.position, transform.position);
                    Vector3 dir = (waypoint23.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint24.position;
                    distanceToTarget = Vector3.Distance(waypoint25.position, transform.position);
                    num = 14;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 14)
            {
                // Leg 14 walks to waypoint25, jumps to waypoint26 and aims for waypoint27.
                left.SetActive(false);
                right.SetActive(true);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint25.position, transform.position);
                    Vector3 dir = (waypoint25.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint26.position;
                    distanceToTarget = Vector3.Distance(waypoint27.position, transform.position);
                    num = 15;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 15)
            {
                // Leg 15 is the turning point. It walks to waypoint27, then heads back toward
                // waypoint26 as leg 16 with no jump and no sound.
                left.SetActive(false);
                right.SetActive(true);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint27.position, transform.position);
                    Vector3 dir = (waypoint27.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    distanceToTarget = Vector3.Distance(waypoint26.position, transform.position);
                    // Ending the forward trip raises jailed from 1 to 2; a jailed of 0 stays 0.
                    if(containment.jailed == 1)
                    {
                        containment.jailed = 2;
                    }
                    num = 16;
                }

            }
            else if(num == 16)
            {
                // Leg 16 starts the return trip. It walks back to waypoint26, jumps to waypoint25
                // and aims for waypoint24.
                left.SetActive(true);
                right.SetActive(false);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint26.position, transform.position);
                    Vector3 dir = (waypoint26.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint25.position;
                    distanceToTarget = Vector3.Distance(waypoint24.position, transform.position);
                    // num goes from 16 straight to 18. No branch exists for 17, and the 173 remap
                    // has no entry for it either.
                    num = 18;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 18)
            {
                // Leg 18 walks to waypoint24, jumps to waypoint23 and aims for waypoint22.
                left.SetActive(true);
                right.SetActive(false);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint24.position, transform.position);
                    Vector3 dir = (waypoint24.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint23.position;
                    distanceToTarget = Vector3.Distance(waypoint22.position, transform.position);
                    num = 19;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 19)
            {
                // Leg 19 walks to waypoint22, jumps to waypoint21 and aims for waypoint20.
                left.SetActive(false);
                right.SetActive(true);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint22.position, transform.position);
                    Vector3 dir = (waypoint22.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint21.position;
                    distanceToTarget = Vector3.Distance(waypoint20.position, transform.position);
                    num = 20;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 20)
            {
                // Leg 20 walks to waypoint20, jumps to waypoint19 and aims for waypoint18.
                left.SetActive(false);
                right.SetActive(true);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint20.position, transform.position);
                    Vector3 dir = (waypoint20.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint19.position;
                    distanceToTarget = Vector3.Distance(waypoint18.position, transform.position);
                    num = 21;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 21)
            {
                // Leg 21 walks to waypoint18, jumps to waypoint17 and aims for waypoint16.
                left.SetActive(false);
                right.SetActive(true);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint18.position, transform.position);
                    Vector3 dir = (waypoint18.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint17.position;
                    distanceToTarget = Vector3.Distance(waypoint16.position, transform.position);
                    num = 22;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 22)
            {
                // Leg 22 walks to waypoint16, jumps to waypoint15 and aims for waypoint14.
                left.SetActive(true);
                right.SetActive(false);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint16.position, transform.position);
                    Vector3 dir = (waypoint16.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint15.position;
                    distanceToTarget = Vector3.Distance(waypoint14.position, transform.position);
                    num = 23;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 23)
            {
                // Leg 23 walks to waypoint14, jumps to waypoint13, then aims straight for
                // waypoint11. This covers in one leg the stretch that legs 6 to 8 walk forward
                // through waypoint12.
                left.SetActive(false);
                right.SetActive(true);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint14.position, transform.position);
                    Vector3 dir = (waypoint14.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint13.position;
                    distanceToTarget = Vector3.Distance(waypoint11.position, transform.position);
                    num = 24;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 24)
            {
                // Leg 24 walks to waypoint11, jumps to waypoint10 and aims for waypoint9.
                left.SetActive(false);
                right.SetActive(true);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint11.position, transform.position);
                    Vector3 dir = (waypoint11.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint10.position;
                    distanceToTarget = Vector3.Distance(waypoint9.position, transform.position);
                    num = 25;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 25)
            {
                // Leg 25 walks to waypoint9, jumps to waypoint8 and aims for waypoint7.
                left.SetActive(false);
                right.SetActive(true);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint9.position, transform.position);
                    Vector3 dir = (waypoint9.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint8.position;
                    distanceToTarget = Vector3.Distance(waypoint7.position, transform.position);
                    num = 26;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 26)
            {
                // Leg 26 walks to waypoint7, jumps to waypoint6, then aims straight for waypoint4,
                // skipping waypoint5, which legs 3 and 4 pass on the way forward.
                left.SetActive(false);
                right.SetActive(true);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint7.position, transform.position);
                    Vector3 dir = (waypoint7.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint6.position;
                    distanceToTarget = Vector3.Distance(waypoint4.position, transform.position);
                    num = 27;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 27)
            {
                // Leg 27 walks to waypoint4, jumps to waypoint3 and aims for waypoint2.
                left.SetActive(false);
                right.SetActive(true);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint4.position, transform.position);
                    Vector3 dir = (waypoint4.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint3.position;
                    distanceToTarget = Vector3.Distance(waypoint2.position, transform.position);
                    num = 28;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 28)
            {
                // Leg 28 walks to waypoint2, jumps to waypoint1 and aims for waypoint28.
                left.SetActive(false);
                right.SetActive(true);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint2.position, transform.position);
                    Vector3 dir = (waypoint2.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint1.position;
                    distanceToTarget = Vector3.Distance(waypoint28.position, transform.position);
                    num = 29;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 29)
            {
                // Leg 29 is the only leg at speed 3. It walks to waypoint28, jumps to waypoint29
                // and aims for waypoint30.
                left.SetActive(false);
                right.SetActive(true);
                speed = 3;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint28.position, transform.position);
                    Vector3 dir = (waypoint28.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    transform.position = waypoint29.position;
                    distanceToTarget = Vector3.Distance(waypoint30.position, transform.position);
                    num = 30;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 30)
            {
                // Leg 30 walks to waypoint30, then jumps to zeroPos and sets num to 31.
                left.SetActive(true);
                right.SetActive(false);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint30.position, transform.position);
                    Vector3 dir = (waypoint30.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    // distanceToTarget is not updated here, and num 31 has no branch. The unit
                    // therefore stays at zeroPos until num changes elsewhere, for example through
                    // reset, a 106 contact or Load.
                    transform.position = zeroPos.position;
                    num = 31;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            else if(num == 32)
            {
                // Leg 32, entered from leg 30 through the 173 remap, walks to waypoint30.
                left.SetActive(true);
                right.SetActive(false);
                speed = 1;
                if(distanceToTarget > 1)
                {
                    distanceToTarget = Vector3.Distance(waypoint30.position, transform.position);
                    Vector3 dir = (waypoint30.position - transform.position).normalized;
                    transform.Translate(dir * speed * Time.deltaTime);
                }                
                else
                {
                    // Unlike most legs, this one does not jump: the unit walks from near
                    // waypoint30 to waypoint1 as leg 1.
                    distanceToTarget = Vector3.Distance(waypoint1.position, transform.position);
                    num = 1;
                    audio = GetComponent<AudioSource>();
                    audio.PlayOneShot(impact, 0.7F);
                }

            }
            }

        }
        
        
        

        
        
    }
}
