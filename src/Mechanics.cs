/*
 * Runs the screen where taps earn coins: each tap adds to a running total, pennies drop and fall,
 * passers-by walk across, and the camera slides between four screens on swipes. The same component
 * sits on several objects and branches on gameObject.name. The instance named "TappingOverlay"
 * turns taps into income. The "Main Camera" instance moves pennies and passers-by, rolls for
 * spawns, removes landed pennies and follows swipes. Instances share state through static fields:
 * OnMouseUp and FixedUpdate raise the DropCoins and SpawnNPC flags, and Update, which every
 * instance runs, consumes them, formats ActiveCurrency into CurrencyText and shows or hides
 * canvases by ScreenNumber.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class Mechanics : MonoBehaviour
{
    public Swipe swipeControls;
    /// <summary>
    /// Index of the screen being shown, 0 to 3, shared by every instance. Screen 1 is the one that
    /// accepts taps, and swipes put the camera at x = (ScreenNumber - 1) * 6.4, so screen 2 sits at
    /// 6.4 and screen 0 at -6.4.
    /// </summary>
    public static int ScreenNumber;
    /// <summary>
    /// Set by OnMouseDown only when the press starts on screen 1, and cleared after a counted tap,
    /// so a press begun on another screen does not pay out on release.
    /// </summary>
    private bool Tapping;

    public AudioClip CoinSFX1;
    public AudioClip CoinSFX2;

    /// <summary>
    /// Value shown in the currency text. FixedUpdate copies Currency into it when
    /// GameManager.RoomOpen is 1 and Currency2 when it is 2; any other RoomOpen value leaves it
    /// unchanged.
    /// </summary>
    public static decimal ActiveCurrency;
    public static decimal Currency;
    public static decimal Currency2;

    public GameObject Coin;
    public GameObject Coin2;

    public GameObject NPC1;
    public GameObject NPC2;
    public GameObject NPC3;
    public GameObject NPC4;
    public GameObject NPC5;
    public GameObject NPC6;

    GameObject TopMenu;
    GameObject BottomMenu;
    GameObject TemporaryUI;
    GameObject ShopUI;
    GameObject TappingOverlay;
    GameObject OfflineEarnings;
    GameObject CoinOne;
    GameObject NPC;
    GameObject CoinTwo;
    Text CurrencyText;
    
    Vector3 Destination;
    /// <summary>
    /// Lerp factor for camera moves; Update adds 2 per second to it and nothing here resets it.
    /// </summary>
    float t;

    public static bool ShowingSettings;
    public static bool ShowingAdverts;

    /// <summary>
    /// One-shot requests: OnMouseUp sets DropCoins and FixedUpdate sets SpawnNPC. Update clears
    /// each one before calling DropCoin or NPCSpawn, so one request yields at most one attempt.
    /// </summary>
    public static bool DropCoins;
    public static bool SpawnNPC;
    /// <summary>
    /// Refilled by tag on every FixedUpdate of the camera instance, so they hold only the current
    /// step's objects.
    /// </summary>
    public GameObject[] Coins;
    public GameObject[] Coins2;
    public GameObject[] NPCs1;

    public static bool BeggarIncomes;
    public static bool BasementIncomes;
    public static bool ApartmentIncomes;
    public static bool OfficeIncomes;
    public static bool HQIncomes;

    /// <summary>
    /// True while a passer-by is out. FixedUpdate rolls for a new one only when this is false, and
    /// clears it when it removes a passer-by.
    /// </summary>
    public static bool NPCSpawned;

    public static bool ShowingLvl;


    /// <summary>
    /// Sets the screen before any Start runs, so other scripts that read ScreenNumber in their own
    /// Start see the tapping screen.
    /// </summary>
    void Awake()
    {
        ScreenNumber = 1;
    }


    // Start is called before the first frame update
    void Start()
    {
        ScreenNumber = 1;

        // These lookups run only once. Update later uses TopMenu, BottomMenu and TappingOverlay
        // without checking them, so each tag needs an object in the scene when Start runs.
        TopMenu = GameObject.FindGameObjectWithTag("TopMenu");
        BottomMenu = GameObject.FindGameObjectWithTag("BottomMenu");
        TemporaryUI = GameObject.FindGameObjectWithTag("TemporaryUI");
        ShopUI = GameObject.FindGameObjectWithTag("ShopUI");

        TappingOverlay = GameObject.FindGameObjectWithTag("TappingOverlay");

        OfflineEarnings = GameObject.FindGameObjectWithTag("OfflineEarnings");

        CurrencyText = GameObject.FindGameObjectWithTag("CurrencyText").GetComponent<Text>();

        // The check uses UnityEngine.Object's bool conversion, which is false when nothing carries
        // the tag, so a missing income label is skipped rather than dereferenced.
        if (GameObject.FindGameObjectWithTag("BeggarsIncome") == true) {
            GameObject.FindGameObjectWithTag("BeggarsIncome").GetComponent<Text>().text = string.Empty;
        }
        if (GameObject.FindGameObjectWithTag("BasementsIncome") == true) {
            GameObject.FindGameObjectWithTag("BasementsIncome").GetComponent<Text>().text = string.Empty;
        }
        if (GameObject.FindGameObjectWithTag("ApartmentsIncome") == true) {
            GameObject.FindGameObjectWithTag("ApartmentsIncome").GetComponent<Text>().text = string.Empty;
        }
        if (GameObject.FindGameObjectWithTag("OfficesIncome") == true) {
            GameObject.FindGameObjectWithTag("OfficesIncome").GetComponent<Text>().text = string.Empty;
        }
        if (GameObject.FindGameObjectWithTag("HQsIncome") == true) {
            GameObject.FindGameObjectWithTag("HQsIncome").GetComponent<Text>().text = string.Empty;
        }
    }


    /// <summary>
    /// Only the instance named "TappingOverlay" reacts. A press arms the tap only on screen 1, and
    /// a press on any other screen disarms it.
    /// </summary>
    void OnMouseDown() {
        if (gameObject.name == "TappingOverlay")
        {
            if (ScreenNumber == 1)
            {
                Tapping = true; 
            }
            else {
                Tapping = false;
            }
        }
    }

    void OnMouseUp () {
        // A release pays only if the press was armed, no loading, tutorial, offline, perk,
        // earnings, advert, reset or settings view is up, and GameManager.Claimed is true.
        if (gameObject.name == "TappingOverlay" && ScreenNumber == 1 && Tapping == true && ShowingSettings == false && ShowingAdverts == false && Swipe.Loading == false && GameManager.Tutorial == false && Swipe.Offline == false && GameManager.PerkOpen == false && GameManager.ShowEarnings == false && Swipe.Adverts == false && GameManager.Claimed == true && Swipe.Resets == false) {

                // Tapping while room 2 is shown switches back to room 1, so the tap always pays
                // into Currency; the total is recolored to mark the switch.
                if (GameManager.RoomOpen == 2) {
                    GameManager.RoomOpen = 1;
                    ActiveCurrency = Currency;
                    GameObject.Find("Currency").GetComponent<Text>().color = new Color32(235, 228, 106, 255);
                }

            // Each tap adds 1 times both multipliers, or 2 times them once there are two or more
            // beggars, and ten times that with Perk1. For example, BaseMultiplier 2, TapMultiplier
            // 3 and 2 beggars give 12, or 120 with the perk.
            if (Income.Perk1 == false) {
            if (Income.Beggars < 2) {
                Currency = Currency + (decimal)(1 * Income.BaseMultiplier * Income.TapMultiplier);
            }

            if (Income.Beggars >= 2) {
                Currency = Currency + (decimal)(2 * Income.BaseMultiplier * Income.TapMultiplier);
            }
            }

            if (Income.Perk1 == true) {
            if (Income.Beggars < 2) {
                Currency = Currency + (decimal)(1 * Income.BaseMultiplier * Income.TapMultiplier * 10);
            }

            if (Income.Beggars >= 2) {
                Currency = Currency + (decimal)(2 * Income.BaseMultiplier * Income.TapMultiplier * 10);
            }
            }
            

                // Shows the raw ActiveCurrency, which FixedUpdate has not yet refreshed from the
                // new Currency. Update replaces this text with the abbreviated format on its next
                // pass.
                CurrencyText.text = ActiveCurrency.ToString();
                // Update consumes this flag to drop one penny, plus a second penny when beggars
                // are 2 or more, matching the doubled tap.
                DropCoins = true;
                Tapping = false;
        }
    }
    
    public void NPCSpawn () {
            // Only a spawn that is made counts, so a roll blocked by the checks below leaves
            // passers-by free to come later.
            if (ScreenNumber == 1 && Swipe.Loading == false && GameManager.PerkOpen == false && GameManager.ShowEarnings == false && Swipe.Offline == false && GameManager.Claimed == true && Swipe.Adverts == false && ShowingLvl == false && Buttons.MiniGameOpen == false) {

                // Unity's integer Random.Range excludes the upper bound, so RN is 1 to 6 and each
                // of the six prefabs is equally likely.
                int RN = Random.Range(1,7);

                if (RN == 1) {
                    NPC = Instantiate(NPC1, new Vector3(0, 0, 0), Quaternion.identity);
                }
                if (RN == 2) {
                    NPC = Instantiate(NPC2, new Vector3(0, 0, 0), Quaternion.identity);
                }
                if (RN == 3) {
                    NPC = Instantiate(NPC3, new Vector3(0, 0, 0), Quaternion.identity);
                }
                if (RN == 4) {
                    NPC = Instantiate(NPC4, new Vector3(0, 0, 0), Quaternion.identity);
                }
                if (RN == 5) {
                    NPC = Instantiate(NPC5, new Vector3(0, 0, 0), Quaternion.identity);
                }
                if (RN == 6) {
                    NPC = Instantiate(NPC6, new Vector3(0, 0, 0), Quaternion.identity);
                }

                // The passer-by is parented under "Background" and starts at local (-400, 165) on
                // the left; FixedUpdate then walks it right one unit per step.
                NPC.transform.SetParent(GameObject.Find("Background").transform);
                NPC.transform.localPosition = new Vector3(-400, -235 + 70, -10);
                NPCSpawned = true;
            }
    }

    /// <summary>
    /// Spawns a penny under "Canvas" at local (147, 434); FixedUpdate makes it fall and Update
    /// removes it below its landing height. DropCoins is cleared before this runs, so a blocked
    /// drop is not retried, although the tap's income has already been added.
    /// </summary>
    public void DropCoin() {
        if (ScreenNumber == 1 && Swipe.Loading == false && Buttons.Cutscene == false && GameManager.PerkOpen == false && GameManager.ShowEarnings == false && Swipe.Offline == false && GameManager.Claimed == true && Swipe.Adverts == false && Buttons.MiniGameOpen == false) {
            CoinOne = Instantiate(Coin, new Vector3(0, 0, 0), Quaternion.identity);
            CoinOne.transform.SetParent(GameObject.Find("Canvas").transform);
            CoinOne.transform.localPosition = new Vector3(147, 504 - 70, -10);
        }
    }

    /// <summary>
    /// Uses the same gate as DropCoin and places the second penny at x 32, beside the first; Update
    /// removes it once it falls below y -101.
    /// </summary>
    public void DropCoinTwo() {
        if (ScreenNumber == 1 && Swipe.Loading == false && Buttons.Cutscene == false && GameManager.PerkOpen == false && GameManager.ShowEarnings == false && Swipe.Offline == false && GameManager.Claimed == true && Swipe.Adverts == false && Buttons.MiniGameOpen == false) {
            CoinTwo = Instantiate(Coin2, new Vector3(0, 0, -10), Quaternion.identity);
            CoinTwo.transform.SetParent(GameObject.Find("Canvas").transform);
            CoinTwo.transform.localPosition = new Vector3(32, 504 - 70, -10);
        }
    }



    /// <summary>
    /// Every instance recopies ActiveCurrency each step, so a change to the open room's total
    /// reaches the display within one fixed step.
    /// </summary>
    void FixedUpdate() {
        if (GameManager.RoomOpen == 1) {
            ActiveCurrency = Currency;
        }
        else if (GameManager.RoomOpen == 2) {
            ActiveCurrency = Currency2;
        }

        // Only the camera's instance walks pennies and passers-by and rolls for a spawn, so each
        // moves once a step and the roll is made once.
        if (gameObject.name != "Main Camera") {
            return;
        }

        // Range(1, 2500) yields 1 to 2499, so matching 5 gives a 1 in 2499 chance each step while
        // no passer-by is out.
        int SpawnChance = Random.Range(1,2500);

        if (SpawnChance == 5 && NPCSpawned == false) {
            SpawnNPC = true;
        }

        Coins = GameObject.FindGameObjectsWithTag("PennyOne");
        Coins2 = GameObject.FindGameObjectsWithTag("PennyTwo");
        NPCs1 = GameObject.FindGameObjectsWithTag("NPC");

        foreach (GameObject penny in Coins)
        {
            // Pennies fall 5 units per fixed step, independent of frame rate, with z set to -9.
            penny.GetComponent<RectTransform> ().localPosition = new Vector3(penny.transform.localPosition.x, penny.transform.localPosition.y - 5, -9);
        }
        foreach (GameObject penny2 in Coins2)
        {
            penny2.GetComponent<RectTransform> ().localPosition = new Vector3(penny2.transform.localPosition.x, penny2.transform.localPosition.y - 5, -9);
        }

        foreach (GameObject npc in NPCs1)
        {
            // Passers-by move right one unit per step while left of x 400. Once their x exceeds
            // 400 they are destroyed and the spawn gate reopens.
            if (npc.GetComponent<RectTransform> ().localPosition.x < 400) {
            npc.GetComponent<RectTransform> ().localPosition = new Vector3(npc.transform.localPosition.x + 1, npc.transform.localPosition.y, -10);
            }

            if (npc.GetComponent<RectTransform> ().localPosition.x > 400) {
            Destroy(npc);
            NPCSpawned = false;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps the scrolling "List" panel's y between 245 and 1625 after any drag, leaving x and
        // z as they are.
        if (GameObject.Find("List") == true) {
            
            if (GameObject.Find("List").GetComponent<RectTransform>().localPosition.y < 245) {
                GameObject.Find("List").GetComponent<RectTransform>().localPosition = new Vector3 (GameObject.Find("List").GetComponent<RectTransform>().localPosition.x, 245, GameObject.Find("List").GetComponent<RectTransform>().localPosition.z);
            }

        }

        if (GameObject.Find("List") == true) {
            
            if (GameObject.Find("List").GetComponent<RectTransform>().localPosition.y > 1625) {
                GameObject.Find("List").GetComponent<RectTransform>().localPosition = new Vector3 (GameObject.Find("List").GetComponent<RectTransform>().localPosition.x, 1625, GameObject.Find("List").GetComponent<RectTransform>().localPosition.z);
            }

        }

        // Together, the two checks on "PerksList" hold its y at exactly 245.
        if (GameObject.Find("PerksList") == true) {
            
            if (GameObject.Find("PerksList").GetComponent<RectTransform>().localPosition.y < 245) {
                GameObject.Find("PerksList").GetComponent<RectTransform>().localPosition = new Vector3 (GameObject.Find("PerksList").GetComponent<RectTransform>().localPosition.x, 245, GameObject.Find("PerksList").GetComponent<RectTransform>().localPosition.z);
            }

        }

        if (GameObject.Find("PerksList") == true) {
            
            if (GameObject.Find("PerksList").GetComponent<RectTransform>().localPosition.y > 245) {
                GameObject.Find("PerksList").GetComponent<RectTransform>().localPosition = new Vector3 (GameObject.Find("PerksList").GetComponent<RectTransform>().localPosition.x, 245, GameObject.Find("PerksList").GetComponent<RectTransform>().localPosition.z);
            }
            
        }
        

        // Display format follows the digit count of ActiveCurrency. 16 or more digits caps it at
        // 10^15; the cap is lost next FixedUpdate when ActiveCurrency is recopied from Currency or
        // Currency2. Only the whole part is counted, so a fraction does not change the format.
        int Digits = decimal.Truncate(ActiveCurrency).ToString().Length;
        if (Digits >= 16) {
            CurrencyText.text = "MAX COINS";
            ActiveCurrency = 1000000000000000;
        }

        // Digits picks the unit and the number of decimals so that about three significant figures
        // show. For example, 12345 has 5 digits and becomes 12.345, shown as "12.3K"; 1234567 has
        // 7 digits and becomes "1.23M".
        if (Digits == 15) {
            CurrencyText.text = ((float) ActiveCurrency / 1000000000000).ToString("F0") + "T";
        }
        if (Digits == 14) {
            CurrencyText.text = ((float) ActiveCurrency / 1000000000000).ToString("F1") + "T";
        }
        if (Digits == 13) {
            CurrencyText.text = ((float) ActiveCurrency / 1000000000000).ToString("F2") + "T";
        }

        
        if (Digits == 12) {
            CurrencyText.text = ((float) ActiveCurrency / 1000000000).ToString("F0") + "B";
        }
        if (Digits == 11) {
            CurrencyText.text = ((float) ActiveCurrency / 1000000000).ToString("F1") + "B";
        }
        if (Digits == 10) {
            CurrencyText.text = ((float) ActiveCurrency / 1000000000).ToString("F2") + "B";
        }

        if (Digits == 9) {
            CurrencyText.text = ((float) ActiveCurrency / 1000000).ToString("F0") + "M";
        }
        if (Digits == 8) {
            CurrencyText.text = ((float) ActiveCurrency / 1000000).ToString("F1") + "M";
        }
        if (Digits == 7) {
            CurrencyText.text = ((float) ActiveCurrency / 1000000).ToString("F2") + "M";
        }
        
        if (Digits == 6) {
            CurrencyText.text = ((float) ActiveCurrency / 1000).ToString("F0") + "K";
        }
        if (Digits == 5) {
            CurrencyText.text = ((float) ActiveCurrency / 1000).ToString("F1") + "K";
        }
        if (Digits == 4) {
            CurrencyText.text = ((float) ActiveCurrency / 1000).ToString("F2") + "K";
        }


        // Below 1000 the value is shown rounded to a whole number with no suffix, so 987 stays
        // "987".
        if (Digits < 4) {
            CurrencyText.text = ((float) ActiveCurrency).ToString("F0");
        }

        // Off screen 1, each frame destroys one penny of each tag and hides one passer-by's
        // renderers and collider. The passer-by stays in place, so it can be shown again later.
        if (ScreenNumber != 1) {
            Destroy(GameObject.FindGameObjectWithTag("PennyOne"));
            Destroy(GameObject.FindGameObjectWithTag("PennyTwo"));

                if (GameObject.FindGameObjectWithTag("NPC") == true)
                {
                    GameObject.FindGameObjectWithTag("NPC").GetComponent<Renderer>().enabled = false;
                    GameObject.FindGameObjectWithTag("NPC").GetComponent<BoxCollider2D>().enabled = false;
                    
                    foreach ( Renderer NPCRenderer in GameObject.FindGameObjectWithTag("NPC").GetComponentsInChildren<Renderer>() )
                    {
                    NPCRenderer.enabled = false;
                    }
                }
        }


        if (ScreenNumber == 1) {
            // On screen 1, any open menu, advert, perk, level or cutscene view, or mini-game hides
            // the passer-by and turns off its collider so it cannot be clicked; otherwise it is
            // shown again.
            if (Swipe.MenuOpen == true || Swipe.Adverts == true || GameManager.PerkOpen == true || Buttons.LvlCut == true || ShowingLvl == true || Buttons.Cutscene == true || Buttons.MiniGameOpen == true) {
                
                if (GameObject.FindGameObjectWithTag("NPC") == true)
                {
                    GameObject.FindGameObjectWithTag("NPC").GetComponent<Renderer>().enabled = false;
                    GameObject.FindGameObjectWithTag("NPC").GetComponent<BoxCollider2D>().enabled = false;
                    
                    foreach ( Renderer NPCRenderer in GameObject.FindGameObjectWithTag("NPC").GetComponentsInChildren<Renderer>() )
                    {
                    NPCRenderer.enabled = false;
                    }
                }
            }
            else {
                if (GameObject.FindGameObjectWithTag("NPC") == true)
                {
                    GameObject.FindGameObjectWithTag("NPC").GetComponent<Renderer>().enabled = true;
                    GameObject.FindGameObjectWithTag("NPC").GetComponent<BoxCollider2D>().enabled = true;
                    
                    foreach ( Renderer NPCRenderer in GameObject.FindGameObjectWithTag("NPC").GetComponentsInChildren<Renderer>() )
                    {
                    NPCRenderer.enabled = true;
                    }
                }
            }
        }


        // Only the camera instance removes landed pennies, so each landing sound plays once.
        if (gameObject.name == "Main Camera" && GameObject.FindGameObjectWithTag("PennyOne") == true) {
            if (Buttons.Cutscene == true) {
                // Destroy takes effect at the end of the frame, so the lookups below still find
                // this penny and may play its sound.
                Destroy(GameObject.FindGameObjectWithTag("PennyOne"));
            }
            // With no beggars the penny lands at y -96 and plays one of the two sounds at random,
            // since Range(1, 3) gives 1 or 2. With beggars it falls further, to -226, and always
            // plays CoinSFX1.
            if (Income.Beggars == 0) {
                if (GameObject.FindGameObjectWithTag("PennyOne").transform.localPosition.y < -96) {
                    Destroy(GameObject.FindGameObjectWithTag("PennyOne"));

                    int Selection = Random.Range(1,3);
                        if (Selection == 1 && GameManager.MutedSFX == false) {
                            GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(CoinSFX1, 0.5F);
                        }
                        if (Selection == 2 && GameManager.MutedSFX == false) {
                            GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(CoinSFX2, 0.5F);
                        }
                }
            }

            if (Income.Beggars > 0) {
                if (GameObject.FindGameObjectWithTag("PennyOne").transform.localPosition.y < -226) {
                    Destroy(GameObject.FindGameObjectWithTag("PennyOne"));

                    if (GameManager.MutedSFX == false) {
                        GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(CoinSFX1, 0.5F);
                    }
                }
            }
        }

        if (gameObject.name == "Main Camera" && GameObject.FindGameObjectWithTag("PennyTwo") == true) {
            if (Buttons.Cutscene == true) {
                Destroy(GameObject.FindGameObjectWithTag("PennyTwo"));
            }
            if (GameObject.FindGameObjectWithTag("PennyTwo").transform.localPosition.y < -101) {
                    Destroy(GameObject.FindGameObjectWithTag("PennyTwo"));

                if (GameManager.MutedSFX == false) {
                        GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(CoinSFX2, 0.5F);
                    }
            }
        }



        // Each flag is cleared before its call, so a request is handled once even if the gate
        // inside refuses it.
        if (DropCoins == true) {
            DropCoins = false;
            DropCoin();

        if ( Income.Beggars >= 2) {
            DropCoinTwo();
        }
        }

        if (SpawnNPC == true) {
            SpawnNPC = false;
            NPCSpawn();
        }


        // The tapping overlay canvas is shown only on screen 1, and the top menu is hidden on
        // screens 0 and 3.
        if (ScreenNumber == 0) {
            
            TopMenu.GetComponent<Canvas>().enabled = false;
            BottomMenu.GetComponent<Canvas>().enabled = true;
            TappingOverlay.GetComponent<Canvas>().enabled = false;
        }

        else if (ScreenNumber == 1) {
            
            TopMenu.GetComponent<Canvas>().enabled = true;
            BottomMenu.GetComponent<Canvas>().enabled = true;
            TappingOverlay.GetComponent<Canvas>().enabled = true;
        }

        else if (ScreenNumber == 2) {

            TopMenu.GetComponent<Canvas>().enabled = true;
            BottomMenu.GetComponent<Canvas>().enabled = true;
            TappingOverlay.GetComponent<Canvas>().enabled = false;
        }

        else if (ScreenNumber == 3) {
            
            TopMenu.GetComponent<Canvas>().enabled = false;
            BottomMenu.GetComponent<Canvas>().enabled = true;
            TappingOverlay.GetComponent<Canvas>().enabled = false;
        }


        // t only grows, and Vector3.Lerp clamps it to 1, so once half a second of frames has
        // passed, a swipe puts the camera straight on its destination in a single frame.
        t += 2 * Time.deltaTime;
        // Only the camera follows swipes. Swiping right moves one screen toward 0, and swiping
        // left moves one screen toward 3; swiping right on screen 0 or left on screen 3 changes
        // nothing. The move happens only in the frame the swipe flag is seen.
        if (gameObject.name == "Main Camera") {

        if (swipeControls.SwipeRight == true) {

        if (ScreenNumber == 1) {
            Destination = new Vector3(-6.4f, 0, -9.8f); 
            transform.position = Vector3.Lerp(gameObject.transform.position, Destination, t);
            ScreenNumber = 0;
            }

        else if (ScreenNumber == 2) {
            Destination = new Vector3(0, 0, -9.8f); 
            transform.position = Vector3.Lerp(gameObject.transform.position, Destination, t);
            ScreenNumber = 1;
        }

        else if (ScreenNumber == 3) {
            Destination = new Vector3(6.4f, 0, -9.8f); 
            transform.position = Vector3.Lerp(gameObject.transform.position, Destination, t);
            ScreenNumber = 2;
        }
        }  
        


        if (swipeControls.SwipeLeft == true) {

        if (ScreenNumber == 0) {
            Destination = new Vector3(0, 0, -9.8f); 
            transform.position = Vector3.Lerp(gameObject.transform.position, Destination, t);
            ScreenNumber = 1;
            }

        else if (ScreenNumber == 1) {
            Destination = new Vector3(6.4f, 0, -9.8f); 
            transform.position = Vector3.Lerp(gameObject.transform.position, Destination, t);
            ScreenNumber = 2;
        }

        else if (ScreenNumber == 2) {
            Destination = new Vector3(12.8f, 0, -9.8f); 
            transform.position = Vector3.Lerp(gameObject.transform.position, Destination, t);
            ScreenNumber = 3;
        }
        }
        
        }
    }
}
