/*
 * A door whose open state lives in togg and in its Animator's "isopen" flag; every path that
 * changes one also changes the other, and each plays a sound. It opens on player clicks, on
 * contact from colliders tagged "mtf" or "049", and by itself when SCP173 comes close. Clicks
 * count only when RoomPlace.num equals num and the DistanceMonitor reports the player within 4
 * units. Card doors test the two inventory slots against CardLevel. Start doors refuse to move
 * while MtfState.isAct is set. Update refreshes the access indicators and writes the player's
 * isDoors flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Door : MonoBehaviour
{
    /// <summary>
    /// Inventory whose item1 and item2 hold item codes. A code from CardLevel up to 6 counts as a
    /// valid card.
    /// </summary>
    public InventoryState lib;
    public MessageDisplay mind;

    /// <summary>
    /// When true, both opening and closing need a valid card in slot 1 or slot 2.
    /// </summary>
    public bool card;
    public int CardLevel;

    /// <summary>
    /// Read for isGlow, which shows the indicators, and written as isDoors by Update.
    /// </summary>
    public PlayerState PlayerState;

    /// <summary>
    /// True while the door is open. Click uses it to choose between opening and closing.
    /// </summary>
    public bool togg;

    public AudioClip impact;
    public AudioClip open;
    public AudioClip close;

    public AudioClip open173;

    public bool isDoors;

    /// <summary>
    /// When true and the door needs no card, the door only moves while MtfState.isAct is false;
    /// otherwise the player sees a "does not work" message.
    /// </summary>
    public bool isStart;
    public MtfController MtfState;


    public AudioClip Scp079Sound;

    public AudioClip DeniedSound;

    /// <summary>
    /// Fetched again from GetComponent before each sound is played.
    /// </summary>
    private AudioSource audio;

    /// <summary>
    /// Supplies the player distance used by the 4-unit reach check, plus the side distances used
    /// for isDoors and for the automatic open.
    /// </summary>
    public DistanceMonitor dist;

    public GameObject MainCamera;
    public LanguageSettings lang;

    /// <summary>
    /// The door reacts to clicks and updates isDoors only while RoomPlace.num equals this value.
    /// </summary>
    public int num;
    public Yplace RoomPlace;

    /// <summary>
    /// Two matching pairs of indicators. Update shows either both "on" objects or both "denied"
    /// objects, or hides all four.
    /// </summary>
    public GameObject AccessOn1;
    public GameObject AccessOn2;
    public GameObject AccessDenied1;
    public GameObject AccessDenied2;

    public bool isGlow;

    void Start()
    {

    }

    /// <summary>
    /// Any closed door opens when a collider tagged "mtf" or "049" enters its trigger, whatever its
    /// card or start settings. An open door is left as it is; contact never closes a door.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "mtf")
        {
            if (!togg)
            {
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7f);
                audio = GetComponent<AudioSource>();
                // Both clips play as overlapping one-shots on the same AudioSource.
                audio.PlayOneShot(open, 0.7f);
                GetComponent<Animator>().SetBool("isopen", true);
                togg = true;
            }
        }
        if (target.tag == "049")
        {
            if (!togg)
            {
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7f);
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(open, 0.7f);
                GetComponent<Animator>().SetBool("isopen", true);
                togg = true;
            }
        }
    }

    public void click()
    {
        MainCamera = GameObject.Find("Main Camera");
        // The language comes from the LanguageSettings on the object named "Main Camera". This
        // local variable hides the lang field inside this method.
        LanguageSettings lang = MainCamera.GetComponent<LanguageSettings>();
        if (RoomPlace.num == num)
        {
            // The player must be within 4 units, as measured by the DistanceMonitor.
            if ((dist.Distance <= 4))
            {
                if (!togg)
                {
                    if (!card)
                    {
                        if (!isStart)
                        {
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(impact, 0.7f);
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(open, 0.7f);
                            GetComponent<Animator>().SetBool("isopen", true);
                            togg = true;
                        }
                        else if (isStart)
                        {
                            if (!MtfState.isAct)
                            {
                                audio = GetComponent<AudioSource>();
                                audio.PlayOneShot(impact, 0.7f);
                                audio = GetComponent<AudioSource>();
                                audio.PlayOneShot(open, 0.7f);
                                GetComponent<Animator>().SetBool("isopen", true);
                                togg = true;
                            }
                            else
                            {
                                // Setting mind.isAct and mindText shows the message in one of the
                                // language indices 0–7. Any other index keeps the previous text.
                                mind.isAct = true;
                                if (lang.lng == 0) { mind.mindText.text = "Does not work"; }
                                else if (lang.lng == 1) { mind.mindText.text = "Не работает"; }
                                else if (lang.lng == 2) { mind.mindText.text = "Nie działa"; }
                                else if (lang.lng == 3) { mind.mindText.text = "No funciona"; }
                                else if (lang.lng == 4) { mind.mindText.text = "Não funciona"; }
                                else if (lang.lng == 5) { mind.mindText.text = "Çalışmıyor"; }
                                else if (lang.lng == 6) { mind.mindText.text = "不起作用"; }
                                else if (lang.lng == 7) { mind.mindText.text = "Ne fonctionne pas"; }
                                audio = GetComponent<AudioSource>();
                                audio.PlayOneShot(DeniedSound, 0.7f);
                            }
                        }
                    }
                    // Card is not changed by the block above, so exactly one of the two blocks
                    // runs on each click.
                    if (card)
                    {
                        // && binds tighter than ||, so either slot alone can pass. For example,
                        // with CardLevel 3: item1 = 5 passes; item1 = 7 fails for being above 6;
                        // item2 = 2 fails for being below the level.
                        if ((lib.item1 >= CardLevel) && (lib.item1 <= 6) || (lib.item2 >= CardLevel) && (lib.item2 <= 6))
                        {
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(impact, 0.7f);
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(open, 0.7f);
                            GetComponent<Animator>().SetBool("isopen", true);
                            togg = true;
                        }
                        else
                        {
                            mind.isAct = true;
                            if (lang.lng == 0) { mind.mindText.text = "My card does not fit!"; }
                            else if (lang.lng == 1) { mind.mindText.text = "Моя карта не подходит!"; }
                            else if (lang.lng == 2) { mind.mindText.text = "Moja karta nie pasuje!"; }
                            else if (lang.lng == 3) { mind.mindText.text = "¡Mi tarjeta no encaja!"; }
                            else if (lang.lng == 4) { mind.mindText.text = "Meu cartão não serve!"; }
                            else if (lang.lng == 5) { mind.mindText.text = "Kartım uymuyor!"; }
                            else if (lang.lng == 6) { mind.mindText.text = "我的卡不适合！"; }
                            else if (lang.lng == 7) { mind.mindText.text = "Ma carte ne correspond pas!"; }
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(DeniedSound, 0.7f);
                        }
                    }
                }
                else if (togg)
                {
                    // Closing follows the same rules as opening, but plays the close clip and sets
                    // togg to false.
                    if (!card)
                    {
                        if (!isStart)
                        {
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(impact, 0.7f);
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(close, 0.7f);
                            GetComponent<Animator>().SetBool("isopen", false);
                            togg = false;
                        }
                        else if (isStart)
                        {
                            if (!MtfState.isAct)
                            {
                                audio = GetComponent<AudioSource>();
                                audio.PlayOneShot(impact, 0.7f);
                                audio = GetComponent<AudioSource>();
                                audio.PlayOneShot(close, 0.7f);
                                GetComponent<Animator>().SetBool("isopen", false);
                                togg = false;
                            }
                            else
                            {
                                mind.isAct = true;
                                if (lang.lng == 0) { mind.mindText.text = "Does not work"; }
                                else if (lang.lng == 1) { mind.mindText.text = "Не работает"; }
                                else if (lang.lng == 2) { mind.mindText.text = "Nie działa"; }
                                else if (lang.lng == 3) { mind.mindText.text = "No funciona"; }
                                else if (lang.lng == 4) { mind.mindText.text = "Não funciona"; }
                                else if (lang.lng == 5) { mind.mindText.text = "Çalışmıyor"; }
                                else if (lang.lng == 6) { mind.mindText.text = "不起作用"; }
                                else if (lang.lng == 7) { mind.mindText.text = "Ne fonctionne pas"; }
                                audio = GetComponent<AudioSource>();
                                audio.PlayOneShot(DeniedSound, 0.7f);
                            }
                        }
                    }
                    if (card)
                    {
                        if ((lib.item1 >= CardLevel) && (lib.item1 <= 6) || (lib.item2 >= CardLevel) && (lib.item2 <= 6))
                        {
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(impact, 0.7f);
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(close, 0.7f);
                            GetComponent<Animator>().SetBool("isopen", false);
                            togg = false;
                        }
                        else
                        {
                            // A failed card check while the door is open only plays the denied
                            // sound. No message is shown.
                            audio = GetComponent<AudioSource>();
                            audio.PlayOneShot(DeniedSound, 0.7f);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The indicators are recomputed every frame, using the same card and start rules as click.
    /// </summary>
    void Update()
    {
        if (PlayerState.isGlow)
        {
            // Beyond 4 units, or when isGlow is off, all four indicators are hidden.
            if (dist.Distance <= 4)
            {
                if (card)
                {
                    if ((lib.item1 >= CardLevel) && (lib.item1 <= 6) || (lib.item2 >= CardLevel) && (lib.item2 <= 6))
                    {
                        AccessDenied1.SetActive(false);
                        AccessOn1.SetActive(true);
                        AccessDenied2.SetActive(false);
                        AccessOn2.SetActive(true);
                    }
                    else
                    {
                        AccessDenied1.SetActive(true);
                        AccessOn1.SetActive(false);
                        AccessDenied2.SetActive(true);
                        AccessOn2.SetActive(false);
                    }
                }
                else if (!isStart)
                {
                    AccessDenied1.SetActive(false);
                    AccessOn1.SetActive(true);
                    AccessDenied2.SetActive(false);
                    AccessOn2.SetActive(true);
                }
                else if (isStart)
                {
                    if (!MtfState.isAct)
                    {
                        AccessDenied1.SetActive(false);
                        AccessOn1.SetActive(true);
                        AccessDenied2.SetActive(false);
                        AccessOn2.SetActive(true);
                    }
                    else
                    {
                        AccessDenied1.SetActive(true);
                        AccessOn1.SetActive(false);
                        AccessDenied2.SetActive(true);
                        AccessOn2.SetActive(false);
                    }
                }
            }
            else
            {
                AccessDenied1.SetActive(false);
                AccessOn1.SetActive(false);
                AccessDenied2.SetActive(false);
                AccessOn2.SetActive(false);
            }
        }
        else
        {
            AccessDenied1.SetActive(false);
            AccessOn1.SetActive(false);
            AccessDenied2.SetActive(false);
            AccessOn2.SetActive(false);
        }

        // isDoors is true only when the door is closed and the player and SCP173 are nearer to
        // opposite side points. For example, with left-to-173 = 8 and right-to-173 = 2, and the
        // player at 1 from the left point and 5 from the right, isDoors becomes true. Equal
        // distances, including the all-zero readings from DistanceMonitor, leave isDoors
        // unchanged.
        if (RoomPlace.num == num)
        {
            if (dist.DistanceLeftTo173 > dist.DistanceRightTo173)
            {
                if (dist.DistanceRightToDoor > dist.DistanceLeftToDoor)
                {
                    if (!togg)
                    {
                        PlayerState.isDoors = true;
                    }
                    else
                    {
                        PlayerState.isDoors = false;
                    }
                }
                else
                {
                    PlayerState.isDoors = false;
                }
            }
            else if (dist.DistanceRightTo173 > dist.DistanceLeftTo173)
            {
                if (dist.DistanceLeftToDoor > dist.DistanceRightToDoor)
                {
                    if (!togg)
                    {
                        PlayerState.isDoors = true;
                    }
                    else
                    {
                        PlayerState.isDoors = false;
                    }
                }
                else
                {
                    PlayerState.isDoors = false;
                }
            }
        }
        // This check runs even when the room index does not match. A closed door opens by itself
        // once SCP173 is within 1.4 units of either side point, and the > 0 test ignores zeroed
        // readings.
        if (((dist.DistanceLeftTo173 <= 1.4) && (dist.DistanceLeftTo173 > 0) || (dist.DistanceRightTo173 <= 1.4) && (dist.DistanceRightTo173 > 0)) && (!togg))
        {
            audio = GetComponent<AudioSource>();
            audio.PlayOneShot(open173, 0.7f);
            // Two clips are layered for the automatic open.
            audio.PlayOneShot(Scp079Sound, 0.7f);
            GetComponent<Animator>().SetBool("isopen", true);
            togg = true;
        }
    }
}
