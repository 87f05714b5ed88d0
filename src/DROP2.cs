/*
 * Runs the second inventory slot's press-and-hold button. Down and Up mark the press and the
 * release, and FixedUpdate advances a tick counter in between; how long the hold lasts decides the
 * action. A short press sets isdrop, so the next tick moves the held item's scene Transform to the
 * droppos object and empties slot two in the shared InventoryState. A long press sets isuse, which
 * consumes items 8 to 11: it plays a clip, may add to stats.hp, parks the object at nullPos and
 * shows a localized line through mind.
 */
using UnityEngine;
using UnityEngine.UI;

public class DROP2 : MonoBehaviour
{
    /// <summary>
    /// Shared inventory. Only item2 and SlotState2 are read or cleared here, and both go back to 0
    /// whenever an item leaves the slot.
    /// </summary>
    public InventoryState lib;
    /// <summary>
    /// Scene objects matched to item ids in FixedUpdate: card1 to card6 are ids 1 to 6, scp714 is
    /// 7, scp1123 8, medic 9, water 10, scp500 11 and hand 12.
    /// </summary>
    public Transform card1, card2, card3, card4, card5, card6, scp714, scp1123, medic, water, scp500, hand;
    public AudioClip impact,drink,med;
    /// <summary>
    /// Fetched with GetComponent just before each clip plays, so this GameObject must carry an
    /// AudioSource.
    /// </summary>
    AudioSource audio;
    public LanguageSettings lang;
    /// <summary>
    /// Hold-progress bar, filled to touse divided by 20.
    /// </summary>
    public Image useValue;
    public stats stats;
    /// <summary>
    /// One-shot requests: Up sets isdrop and the hold counter sets isuse, and FixedUpdate clears
    /// both.
    /// </summary>
    public bool isdrop, isuse;
    public bool iskl;
    public MessageDisplay mind;
    /// <summary>
    /// Hold length in physics ticks. A release at 19 or below means a drop; reaching 20 means a
    /// use.
    /// </summary>
    public int touse;


    /// <summary>
    /// A press is ignored while stats.isPd is 3. Up still runs on release, though, and with touse
    /// at 0 it still requests a drop.
    /// </summary>
    public void Down()
    {
        if (stats.isPd != 3)
        {
            iskl = true;
            Debug.Log("2");
        }
    }

    /// <summary>
    /// Ends a hold. If the counter never passed 19, the release counts as a drop. After a use the
    /// counter stays above 19, so no drop follows. Both paths reset the counter for the next press.
    /// </summary>
    public void Up()
    {
        iskl = false;
        Debug.Log("2");
        if (touse <= 19)
        {
            isdrop = true;
            touse = 0;
            
        }
        touse = 0;
    }
    void FixedUpdate()
    {
        // The fill is written before this tick's increment, so the bar shows last tick's count; a
        // touse of 10 shows half full.
        useValue.fillAmount = touse / 20f;
        // While iskl holds, the counter rises here and again at the end of the method, two per
        // tick. After ten ticks it reads 20, and on the eleventh tick this check reaches 21, sets
        // isuse and ends the hold.
        if (iskl)
        {
            touse++;
            if (touse >= 20)
            {
                isuse = true;
                iskl = false;
            }
        }

        // Only ids 8 to 11 are consumable. A match empties the slot but leaves isuse set; the next
        // tick finds item2 at 0, falls into the else branch and clears isuse. Any other id clears
        // isuse with no effect.
        if (isuse)
        {
            if (lib.item2 == 8)
            {
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(drink, 0.7f);
                // The consumed object is moved to the scene object named nullPos, found by name,
                // rather than destroyed.
                scp1123.transform.position = GameObject.Find("nullPos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
                // isAct is set before the text is chosen, so an lng outside 0 to 7 still activates
                // the message but keeps whatever text was there before.
                mind.isAct = true;
                if (lang.lng == 0)
                {
                    mind.mindText.text = "Good coffee";
                }
                else if (lang.lng == 1)
                {
                    mind.mindText.text = "Хороший кофе";
                }
                else if (lang.lng == 2)
                {
                    mind.mindText.text = "Dobra kawa";
                }
                else if (lang.lng == 3)
                {
                    mind.mindText.text = "Buen café";
                }
                else if (lang.lng == 4)
                {
                    mind.mindText.text = "Bom café";
                }
                else if (lang.lng == 5)
                {
                    mind.mindText.text = "İyi kahve";
                }
                else if (lang.lng == 6)
                {
                    mind.mindText.text = "好咖啡";
                }
                else if (lang.lng == 7)
                {
                    mind.mindText.text = "Bon café";
                }

            }
            else if (lib.item2 == 9)
            {
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(med, 0.7f);
                medic.transform.position = GameObject.Find("nullPos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
                // The health gain is a plain addition with no upper bound applied here: id 9 adds
                // 100, id 10 adds 5 and id 11 adds 110. Id 8 adds nothing.
                stats.hp += 100;
                mind.isAct = true;
                if (lang.lng == 0)
                {
                    mind.mindText.text = "That's better!";
                }
                else if (lang.lng == 1)
                {
                    mind.mindText.text = "Так лучше!";
                }
                else if (lang.lng == 2)
                {
                    mind.mindText.text = "To lepiej!";
                }
                else if (lang.lng == 3)
                {
                    mind.mindText.text = "¡Eso es mejor!";
                }
                else if (lang.lng == 4)
                {
                    mind.mindText.text = "Que melhor!";
                }
                else if (lang.lng == 5)
                {
                    mind.mindText.text = "Bu daha iyi!";
                }
                else if (lang.lng == 6)
                {
                    mind.mindText.text = "那更好！";
                }
                else if (lang.lng == 7)
                {
                    mind.mindText.text = "C'est mieux!";
                }
            }
            else if (lib.item2 == 10)
            {
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(drink, 0.7f);
                water.transform.position = GameObject.Find("nullPos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
                stats.hp += 5;
                mind.isAct = true;
                if (lang.lng == 0)
                {
                    mind.mindText.text = "Cool water";
                }
                else if (lang.lng == 1)
                {
                    mind.mindText.text = "Прохладная вода";
                }
                else if (lang.lng == 2)
                {
                    mind.mindText.text = "Zimna woda";
                }
                else if (lang.lng == 3)
                {
                    mind.mindText.text = "Agua fría";
                }
                else if (lang.lng == 4)
                {
                    mind.mindText.text = "Água fria";
                }
                else if (lang.lng == 5)
                {
                    mind.mindText.text = "Serin su";
                }
                else if (lang.lng == 6)
                {
                    mind.mindText.text = "凉水";
                }
                else if (lang.lng == 7)
                {
                    mind.mindText.text = "Eau fraîche";
                }
            }
            else if (lib.item2 == 11)
            {
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7f);
                scp500.transform.position = GameObject.Find("nullPos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
                stats.hp += 110;
                mind.isAct = true;
                if (lang.lng == 0)
                {
                    mind.mindText.text = "I feel great!";
                }
                else if (lang.lng == 1)
                {
                    mind.mindText.text = "Чувствую себя отлично!";
                }
                else if (lang.lng == 2)
                {
                    mind.mindText.text = "Czuję się świetnie!";
                }
                else if (lang.lng == 3)
                {
                    mind.mindText.text = "¡Me siento genial!";
                }
                else if (lang.lng == 4)
                {
                    mind.mindText.text = "Eu me sinto ótimo!";
                }
                else if (lang.lng == 5)
                {
                    mind.mindText.text = "Harika hissediyorum!";
                }
                else if (lang.lng == 6)
                {
                    mind.mindText.text = "我感觉好极了！";
                }
                else if (lang.lng == 7)
                {
                    mind.mindText.text = "Se sentir bien!";
                }
            }
            else
            {
                isuse = false;
            }
        }



        // Drop runs after use within the same tick. An item just consumed has already set item2 to
        // 0, so nothing is dropped for it.
        if (isdrop)
        {
            // The impact clip plays for any nonzero id, even one outside 1 to 12 that no branch
            // below moves.
            if (lib.item2 != 0)
            {
                audio = GetComponent<AudioSource>();
                audio.PlayOneShot(impact, 0.7f);
            }
            // These are separate ifs, yet at most one matches, because each match sets item2 to 0
            // before the next test.
            if (lib.item2 == 1)
            {
                // droppos is looked up by name on each drop, so the scene needs an active object
                // with that name.
                card1.transform.position = GameObject.Find("droppos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
            }
            if (lib.item2 == 2)
            {
                card2.transform.position = GameObject.Find("droppos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
            }
            if (lib.item2 == 3)
            {
                card3.transform.position = GameObject.Find("droppos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
            }
            if (lib.item2 == 4)
            {
                card4.transform.position = GameObject.Find("droppos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
            }
            if (lib.item2 == 5)
            {
                card5.transform.position = GameObject.Find("droppos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
            }
            if (lib.item2 == 6)
            {
                card6.transform.position = GameObject.Find("droppos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
            }
            if (lib.item2 == 7)
            {
                scp714.transform.position = GameObject.Find("droppos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
            }
            if (lib.item2 == 8)
            {
                scp1123.transform.position = GameObject.Find("droppos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
            }
            if (lib.item2 == 9)
            {
                medic.transform.position = GameObject.Find("droppos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
            }
            if (lib.item2 == 10)
            {
                water.transform.position = GameObject.Find("droppos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
            }
            if (lib.item2 == 11)
            {
                scp500.transform.position = GameObject.Find("droppos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
            }
            if (lib.item2 == 12)
            {
                hand.transform.position = GameObject.Find("droppos").transform.position;
                lib.item2 = 0;
                lib.SlotState2 = 0;
            }
            // Cleared whatever the slot held, so one request drops at most one item and an empty
            // slot just consumes the request.
            isdrop = false;
        }
        // Second increment of the tick, so the counter climbs by two per tick while the hold
        // lasts.
        if (iskl)
            {
                touse++;
            }
        }
    }
