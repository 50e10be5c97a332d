/*
 * Drives many of the game's objects from one MonoBehaviour; each instance picks its behaviour from
 * its GameObject's name and a few Inspector flags. Start caches scene references and hides
 * dialogs. FixedUpdate polls static state in GameManager, Swipe, Mechanics and Income on every
 * physics step and mirrors it into the scene. OnMouseUp turns taps into changes of that same
 * state. The class's statics are shared by all instances, so a shop item tap sets Name and Price
 * before the ConfirmPay tap spends them. A hint object runs the Load coroutine, which counts to
 * 100 and then opens the Game scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.Purchasing;

/// <summary>
/// Every object that carries this component runs the same FixedUpdate and OnMouseUp. The branches
/// taken depend on ButtonName and the bool flags below, so most branches are skipped on any one
/// instance. Taps arrive through OnMouseDown and OnMouseUp, which Unity raises only for objects
/// with a collider. That is why the UI buttons here carry BoxCollider2D components, and why
/// switching off that collider blocks their taps.
/// </summary>
public class Buttons : MonoBehaviour {
    /// <summary>
    /// Copy of gameObject.name taken in Start, and null until then; that is why Awake reads
    /// gameObject.name directly. Every name test in FixedUpdate and OnMouseUp uses this copy, so
    /// renaming the object after Start does not change its behaviour.
    /// </summary>
    string ButtonName;

    /// <summary>
    /// Title of the shop item tapped last, shared by every instance. OnMouseUp sets it from the
    /// item's object name, FixedUpdate copies it into the dialog's TitleText, and the ConfirmPay
    /// tap compares it with item names to decide what to grant.
    /// </summary>
    public static string Name;
    /// <summary>
    /// Description of the shop item tapped last. OnMouseUp sets it together with Name, and
    /// FixedUpdate shows it in the dialog's DescText while a shop dialog is open.
    /// </summary>
    public static string Desc;
    /// <summary>
    /// Scratch value written by each shop button's FixedUpdate when it parses its own price label
    /// to colour it. Because it is static, it holds only the price of whichever shop button ran
    /// last in the step.
    /// </summary>
    public static int ThisPrice;
    /// <summary>
    /// Jewel price of the shop item tapped last, parsed from the item's first child Text; the
    /// ConfirmPay tap subtracts it from Income.Jewels. int.TryParse writes 0 when the label is not
    /// a plain integer, such as the FREEBIE label showing free or a countdown, so claiming the
    /// freebie subtracts nothing.
    /// </summary>
    public static int Price;
    /// <summary>
    /// Which advert offer the prompt describes. The AdvertButton tap sets it to a value from 1 to
    /// 4, FixedUpdate uses it to pick the advert title and text, and AdvertConfirmButton passes it
    /// to AdMob.id.
    /// </summary>
    public static int AdvertID;

    /// <summary>
    /// Per-instance counter with a different use on different objects. The Hints object counts
    /// loading percent from 0 to 100 in Load, and the Preloader counts fade time from 0 to 2 in
    /// steps of 0.05. Objects holding LoadingBar turn it into a sprite index by rounding i / 10.
    /// </summary>
    float i = 0;
    /// <summary>
    /// Fade-out alpha for the Preloader. It is held at 1 while the image fades in, then lowered by
    /// 0.25 per step once i reaches 2; the Game scene is requested when it reaches 0.
    /// </summary>
    float anims = 0;

    /// <summary>
    /// Starts the ElevatorMusic object's source as early as possible unless music is muted; after
    /// that, FixedUpdate keeps playback in step with GameManager.MutedMusic. Music must be assigned
    /// in the Inspector on that object, or Play throws.
    /// </summary>
    void Awake()
    {
        if (this.gameObject.name == "ElevatorMusic")
        {
            if (GameManager.MutedMusic == false)
            {
                Music.Play();
            }
        }
    }

    // Loading Screen Stuff //
    public TextAsset PatchNotes { get; set; }
    public TextAsset LoadingHints { get; set; }

    /// <summary>
    /// Music source used only by the object named ElevatorMusic. Awake starts it, and FixedUpdate
    /// starts or stops it to follow the mute flag.
    /// </summary>
    public AudioSource Music;
    /// <summary>
    /// Clips played one-shot through the AudioSource on the object named Main Camera: Tap from
    /// ClickSFX at volume 0.5, Purchase on room and shop purchases at 0.25, and Coin3 at 0.2 when a
    /// Collect object is pressed.
    /// </summary>
    public AudioClip Tap;
    public AudioClip Purchase;
    public AudioClip Coin3;

    /// <summary>
    /// Set on a shop item tap to the Image of the item's second child.
    /// </summary>
    public Image ShopIconName;
    /// <summary>
    /// Loading bar frames loaded from Resources in Start. FixedUpdate indexes this array with
    /// Math.Round(i / 10), so an i of 100 needs index 10 and the array must hold at least eleven
    /// sprites. Math.Round sends halves to the even neighbour: i = 25 gives 2.5 and index 2, while
    /// i = 37 gives 3.7 and index 4.
    /// </summary>
    private Sprite[] LoadingBarArray;
    private Sprite[] XPBarArray;

    /// <summary>
    /// Cleared by the ClaimButton tap.
    /// </summary>
    public static bool NewDay;
    public static bool Achievs;
    public static bool Perks;
    /// <summary>
    /// Master switch for the character cutscenes. While it is true, FixedUpdate shows the object
    /// chosen by the flags below. While it is false, FixedUpdate clears all those flags on every
    /// step and hides every cutscene object, so a flag only takes effect when set together with or
    /// after Cutscene.
    /// </summary>
    public static bool Cutscene;
    /// <summary>
    /// Choose which character cutscene object FixedUpdate shows. If more than one is true at once,
    /// the one tested last in FixedUpdate wins, because its block runs last and hides the others.
    /// </summary>
    public static bool PlayerCut;
    public static bool BeggarCut;
    public static bool DannyCut;
    public static bool DannyBegCut;
    public static bool WilsonCut;
    public static bool JohnCut;
    public static bool StephenCut;
    /// <summary>
    /// Marks the level cutscene as running. While it is set, FixedUpdate hides all seven character
    /// cutscene objects, and the next tap handled by OnMouseUp clears it together with Cutscene.
    /// </summary>
    public static bool LvlCut;
    public static bool UnlockCut;
    public static bool Claimed;
    public static bool ConfirmPay;
    public static bool ShowEarnOption;
    /// <summary>
    /// True while the mini game panel is open. The MainMenuButton and DailyButton taps set it. It
    /// blocks the four tab buttons, the beggar purchase and the PerksButton until FixedUpdate
    /// handles CloseMiniGame.
    /// </summary>
    public static bool MiniGameOpen;
    /// <summary>
    /// One-shot request to close the mini game. The first instance whose FixedUpdate sees it
    /// consumes it: it clears both flags, stamps GameManager.BonusMode with the current time, and
    /// hides MiniGameUI if that instance holds a reference to it.
    /// </summary>
    public static bool CloseMiniGame;

    /// <summary>
    /// Loading hints; Start shows one at random on the object named Hints. Random.Range with int
    /// bounds leaves out the upper bound, so any index from 0 to Hint.Length - 1 can be drawn.
    /// </summary>
    string[] Hint = new string[] { "Taking breaks can be profitable!", "Activate your multiplier before going offline!", string.Empty, "Put your phone down from time to time!", "Leveling up gives perks and leads towards completion", "You can earn jewels by watching adverts", "You can claim free jewels every 6 hours" };

    // End Loading Screen Stuff //

    public bool UI;
    /// <summary>
    /// Checkbox state. The MuteSFXButton, MuteMusicButton and TabSwipingButton taps flip it. When
    /// Checkbox is set, FixedUpdate turns it into the CheckBoxTrue or CheckBoxFalse sprite, since
    /// bool.ToString gives True or False.
    /// </summary>
    public bool Ticked;
    public bool Checkbox;
    /// <summary>
    /// Text and Preloader objects are left out of Start's SpriteRenderer sprite loading, so they
    /// need no SpriteRenderer.
    /// </summary>
    public bool Text;
    public bool Preloader;
    /// <summary>
    /// Keeps the Image sprite set in the scene instead of the one Start would load by name.
    /// </summary>
    public bool NoneAuto;
    /// <summary>
    /// Tapping opens the privacy policy page in the system browser.
    /// </summary>
    public bool PolicyButton;
    /// <summary>
    /// Marks a jewel-priced shop item. Its collider is off while a shop dialog is open, and
    /// FixedUpdate colours its price label by affordability. Tapping it starts the dialog flow in
    /// OnMouseUp.
    /// </summary>
    public bool ShopButton;
    /// <summary>
    /// Plays the tap sound through ClickSFX on each release.
    /// </summary>
    public bool Click;
    /// <summary>
    /// Marks a walking NPC. FixedUpdate destroys it once its local x reaches 400, and tapping it
    /// pays out coins or jewels depending on which child it has.
    /// </summary>
    public bool NPC;
    public Product[] All;

    /// <summary>
    /// The two room views, swapped by the NextRoomButton and PreviousRoomButton taps. The
    /// CurrencyIcon object also forces Room1 visible while GameManager.RoomOpen is 1. Both come
    /// from the Inspector.
    /// </summary>
    public GameObject Room1;
    public GameObject Room2;
    /// <summary>
    /// Panel references. For most of them Start replaces the Inspector value with a lookup by tag
    /// or name. GameObject.Find and FindGameObjectWithTag only see active objects, so a panel that
    /// is inactive when an instance starts leaves the field null. Where the lookup is guarded, the
    /// field keeps its Inspector value instead.
    /// </summary>
    public GameObject SettingsUI;
    public GameObject AchievementsUI;
    public GameObject DailyTrackerUI;
    public GameObject BuyJewels;
    public GameObject DailyTrackerMain;
    public GameObject PatchNotesUI;
    public GameObject MoreGamesUI;
    public GameObject AdvertUI;
    /// <summary>
    /// Not looked up in Start, so it must come from the Inspector on the objects that show or hide
    /// the credits.
    /// </summary>
    public GameObject CreditsUI;
    public GameObject OfflineEarnings;
    public GameObject ResetUI;
    public GameObject TappingOverlay;
    /// <summary>
    /// Start finds LoadingScreen by the name LoadingBackground and Screen0 to Screen3 by their own
    /// names. FixedUpdate picks the active screen each step from Mechanics.ScreenNumber.
    /// </summary>
    public GameObject LoadingScreen;
    public GameObject Screen0;
    public GameObject Screen1;
    public GameObject Screen2;
    public GameObject Screen3;
    public GameObject TopMenu;
    public GameObject TopBarNew;
    public GameObject BottomMenu;
    /// <summary>
    /// Inspector references for the screen 1 loading bar image and its percentage label, which
    /// FixedUpdate fills from i. The Hints object's Load coroutine also writes LoadingBarText, so
    /// it must be set on that object.
    /// </summary>
    public GameObject LoadingBar;
    public GameObject LoadingBarText;
    public GameObject XPBar;

    public GameObject LevelUp;

    /// <summary>
    /// Character cutscene objects found by name in Start. FixedUpdate switches between them only
    /// when all seven and LvlCutscene are non-null, so these must be active in the scene when Start
    /// runs.
    /// </summary>
    public GameObject DannyCutscene;
    public GameObject PlayerCutscene;
    public GameObject BeggarCutscene;
    public GameObject DannyBegCutscene;
    public GameObject WilsonCutscene;
    public GameObject JohnCutscene;
    public GameObject StephenCutscene;
    /// <summary>
    /// LvlCutscene and UnlockCutscene are not looked up in Start; they come from the Inspector, and
    /// Start hides them. LevelUpButton shows LvlCutscene, and LevelUpConfirm or LevelUpDecline hide
    /// it. The first Room5 purchase shows UnlockCutscene, and UnlockConfirm hides it.
    /// </summary>
    public GameObject LvlCutscene;
    public GameObject UnlockCutscene;

    /// <summary>
    /// Shop dialogs, of which FixedUpdate shows one at a time: ConfirmPayBox asks to spend jewels,
    /// AlreadyOwnBox reports an owned item, and BuyJewels offers jewel packs. Start hides the first
    /// two as soon as one instance finds them.
    /// </summary>
    public GameObject ConfirmPayBox;
    public GameObject AlreadyOwnBox;
    /// <summary>
    /// Found in Start by the name Earn and hidden straight away.
    /// </summary>
    public GameObject EarningsBox;
    /// <summary>
    /// Inspector reference, shown by the AdOpen tap and hidden by CloseButton.
    /// </summary>
    public GameObject AdvertBox;
    /// <summary>
    /// Found by name in Start. The TappingButton instance shows it only while
    /// GameManager.AdsCooldown is false.
    /// </summary>
    public GameObject AdvertButtonGO;
    /// <summary>
    /// Inspector reference shown by the MainMenuButton and DailyButton taps. Those taps call
    /// SetActive on it with no null check, so it must be set on those objects.
    /// </summary>
    public GameObject MiniGameUI;

    // Cutscene Text //
    public static Text DannyText;
    public static Text PlayerText;
    public static Text BeggarText;
    public static Text DannyBegText;
    public static Text WilsonText;
    public static Text JohnText;
    public static Text StephenText;
    public static Text LvlText;
    public static Text CreditsText;
    // End //

    void Start()
    {
        // Runs once per instance before its first FixedUpdate. It caches the name, loads sprites,
        // looks up shared panels and hides the ones that must start closed. Lookups only see
        // active objects, and the first instance to start hides ConfirmPayBox and AlreadyOwnBox,
        // so what later instances find depends on the order in which Unity starts them.
        anims = 0;
        LoadingBarArray = Resources.LoadAll<Sprite>("Sprites/UI/LoadingBar");
        XPBarArray = Resources.LoadAll<Sprite>("Sprites/UI/TopBar1");
        // Every later branch keys off this cached name.
        ButtonName = gameObject.name;
        i = 0;

        if (SceneManager.GetActiveScene().buildIndex == 2)
        {
            i = 0;
        }

        // Every instance looks up the tapping overlay by tag, replacing any Inspector value; the
        // result is null if that object is inactive.
        TappingOverlay = GameObject.FindGameObjectWithTag("TappingOverlay");

        // Only the object named Hints starts the Load coroutine. The percentage count and the
        // switch to the Game scene therefore depend on that object existing and carrying a
        // TextMeshProUGUI.
        if (ButtonName == "Hints")
        {
            string Hints = Hint[Random.Range(0, Hint.Length)];
            gameObject.GetComponent<TextMeshProUGUI>().text = Hints;
            StartCoroutine(Load());
        }

        // Resources.Load returns null when no asset with that path exists, which leaves the Image
        // without a sprite.
        if (UI == true)
        {
            if (NoneAuto == false)
            {
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + ButtonName);
            }
        }

        // Plain scene objects, that is neither UI, Text nor Preloader, take their sprite from
        // Sprites/ followed by the object name. They must carry a SpriteRenderer, or GetComponent
        // returns null and the assignment throws.
        if (UI == false && Text == false && Preloader == false)
        {
            if (ButtonName != "Hints")
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/" + ButtonName);
            }
        }

        // Shared panel lookups, skipped entirely for CloseButton. Each lookup is also skipped on
        // the object whose own name matches, so that object keeps the reference set on it in the
        // Inspector.
        if (ButtonName != "CloseButton")
        {
            if (ButtonName != "SettingsButton")
            {
                SettingsUI = GameObject.FindGameObjectWithTag("SettingsUI");
            }

            if (ButtonName != "DailyTrackerMain")
            {
                DailyTrackerMain = GameObject.FindGameObjectWithTag("DailyTrackerMain");
            }

            if (ButtonName != "BuyJewels")
            {
                BuyJewels = GameObject.FindGameObjectWithTag("BuyJewels");
            }

            if (ButtonName != "AchievementsButton")
            {
                AchievementsUI = GameObject.FindGameObjectWithTag("AchievementsUI");
            }

            if (ButtonName != "PatchNotesButton")
            {
                PatchNotesUI = GameObject.FindGameObjectWithTag("PatchNotesUI");
            }

            // AdvertButton skips both this lookup and the AdvertUI lookup below.
            if (ButtonName != "AdvertButton")
            {
                AdvertButtonGO = GameObject.Find("AdvertButton");
            }

            if (ButtonName != "MoreGamesButton")
            {
                MoreGamesUI = GameObject.FindGameObjectWithTag("MoreGamesUI");
            }

            if (ButtonName != "AdvertButton")
            {
                AdvertUI = GameObject.FindGameObjectWithTag("AdvertUI");
            }

            if (ButtonName != "OfflineEarningsButton")
            {
                OfflineEarnings = GameObject.FindGameObjectWithTag("OfflineEarnings");
            }
        }

        // These lookups run on every instance and overwrite the Inspector values without a guard.
        // Any object that is inactive or absent at this point leaves its field null.
        LoadingScreen = GameObject.Find("LoadingBackground");
        Screen0 = GameObject.Find("Screen 0");
        Screen1 = GameObject.Find("Screen 1");
        Screen2 = GameObject.Find("Screen 2");
        Screen3 = GameObject.Find("Screen 3");
        TopMenu = GameObject.Find("TopMenu");
        BottomMenu = GameObject.Find("BottomMenu");

        LevelUp = GameObject.Find("LevelUpButton");
        // BuyJewels is looked up again by name, replacing the tag lookup above on every instance,
        // including the BuyJewels object itself.
        BuyJewels = GameObject.Find("BuyJewels");

        DannyCutscene = GameObject.Find("DannyCutscene");
        PlayerCutscene = GameObject.Find("PlayerCutscene");
        BeggarCutscene = GameObject.Find("BeggarCutscene");
        DannyBegCutscene = GameObject.Find("DannyBegCutscene");
        WilsonCutscene = GameObject.Find("WilsonCutscene");
        JohnCutscene = GameObject.Find("JohnCutscene");
        StephenCutscene = GameObject.Find("StephenCutscene");
        EarningsBox = GameObject.Find("Earn");
        TopBarNew = GameObject.Find("TopBar1");

        // The first instance to start finds the dialog active and hides it. For every later
        // instance Find no longer sees it, so the guard skips the assignment and the field keeps
        // its Inspector value.
        if (GameObject.Find("ConfirmPayBox"))
        {
            ConfirmPayBox = GameObject.Find("ConfirmPayBox");
            ConfirmPayBox.SetActive(false);
        }

        if (GameObject.Find("AlreadyOwnBox"))
        {
            AlreadyOwnBox = GameObject.Find("AlreadyOwnBox");
            AlreadyOwnBox.SetActive(false);
        }

        // Cutscene Text //
        if (GameObject.Find("PlayerCutsceneText"))
        {
            // Each text is looked up only if its object is active now. The field is static, so one
            // instance that succeeds is enough for all.
            PlayerText = GameObject.Find("PlayerCutsceneText").GetComponent<Text>();
        }

        if (GameObject.Find("BeggarCutsceneText"))
        {
            BeggarText = GameObject.Find("BeggarCutsceneText").GetComponent<Text>();
        }

        if (GameObject.Find("DannyCutsceneText"))
        {
            DannyText = GameObject.Find("DannyCutsceneText").GetComponent<Text>();
        }

        if (GameObject.Find("DannyBegCutsceneText"))
        {
            DannyBegText = GameObject.Find("DannyBegCutsceneText").GetComponent<Text>();
        }

        if (GameObject.Find("WilsonCutsceneText"))
        {
            WilsonText = GameObject.Find("WilsonCutsceneText").GetComponent<Text>();
        }

        if (GameObject.Find("JohnCutsceneText"))
        {
            JohnText = GameObject.Find("JohnCutsceneText").GetComponent<Text>();
        }

        if (GameObject.Find("StephenCutsceneText"))
        {
            StephenText = GameObject.Find("StephenCutsceneText").GetComponent<Text>();
        }

        if (GameObject.Find("LvlCutsceneText"))
        {
            LvlText = GameObject.Find("LvlCutsceneText").GetComponent<Text>();
        }
        // End //

        if (SceneManager.GetActiveScene().buildIndex == 2)
        {
            // In the scene with build index 2, panels that are active at start are closed by tag.
            // Each guard calls FindGameObjectWithTag, and the inner call searches again before
            // SetActive(false).
            if (GameObject.FindGameObjectWithTag("AchievementsUI"))
            {
                GameObject.FindGameObjectWithTag("AchievementsUI").SetActive(false);
            }

            if (GameObject.FindGameObjectWithTag("SettingsUI"))
            {
                GameObject.FindGameObjectWithTag("SettingsUI").SetActive(false);
            }

            if (GameObject.FindGameObjectWithTag("CreditsUI"))
            {
                GameObject.FindGameObjectWithTag("CreditsUI").SetActive(false);
            }

            if (GameObject.FindGameObjectWithTag("PatchNotesUI"))
            {
                GameObject.FindGameObjectWithTag("PatchNotesUI").SetActive(false);
            }

            if (GameObject.FindGameObjectWithTag("MoreGamesUI"))
            {
                GameObject.FindGameObjectWithTag("MoreGamesUI").SetActive(false);
            }

            if (GameObject.FindGameObjectWithTag("AdvertUI"))
            {
                GameObject.FindGameObjectWithTag("AdvertUI").SetActive(false);
            }

            // The offline earnings panel stays open only when Swipe.Offline is true; otherwise it
            // is closed with the others.
            if (GameObject.FindGameObjectWithTag("OfflineEarnings"))
            {
                if (Swipe.Offline == false)
                {
                    GameObject.FindGameObjectWithTag("OfflineEarnings").SetActive(false);
                }
            }
        }

        // Hidden in every scene. EarningsBox was found by the name Earn above, while LvlCutscene
        // and UnlockCutscene come from the Inspector.
        if (EarningsBox != null)
        {
            EarningsBox.SetActive(false);
        }

        if (LvlCutscene != null)
        {
            LvlCutscene.SetActive(false);
        }

        if (UnlockCutscene != null)
        {
            UnlockCutscene.SetActive(false);
        }

    }
    /// <summary>
    /// Loading counter started by the Hints object. Each pass adds 1 to i, writes it as a
    /// percentage to LoadingBarText and waits 0.025 seconds. It then starts a fresh copy of itself
    /// instead of looping. Starting from 0, the hundredth pass reaches 100 after at least 100 ×
    /// 0.025 = 2.5 seconds, then loads the Game scene and clears Swipe.Loading.
    /// </summary>
    IEnumerator Load()
    {
        i++;
        // i is a float that only grows by whole steps of 1 here, so ToString prints plain counts
        // such as 1, 2 and 3.
        LoadingBarText.GetComponent<TextMeshProUGUI>().text = i.ToString() + "%";

        yield return new WaitForSeconds(0.025f);

        // Each pass starts a new coroutine and then ends, so only one copy is counting at any
        // time.
        if (i < 100)
        {
            StartCoroutine(Load());
        }

        else
        {
            // Pins the value at 100, stops coroutines on this object, and then requests the Game
            // scene. SceneManager.LoadScene completes in a later frame, so the line after it still
            // clears Swipe.Loading in this scene.
            i = 100;
            StopAllCoroutines();
            SceneManager.LoadScene("Game");
            Swipe.Loading = false;
        }

    }
    /// <summary>
    /// Runs on every physics step for every instance and mirrors shared state into the scene: panel
    /// and dialog visibility, sprites, labels, prices, cutscenes and the current screen. Nothing
    /// here waits for an event, so a static flag set by another script is acted on at the next
    /// step. Many blocks call GameObject.Find each step and act only while the named object is
    /// active.
    /// </summary>
    void FixedUpdate()
    {
        // The CurrencyIcon object keeps Room1 shown and Room2 hidden while GameManager.RoomOpen is
        // 1. The switch to room 2 happens in the NextRoomButton tap.
        if (gameObject.name == "CurrencyIcon")
        {
            if (GameManager.RoomOpen == 1)
            {
                if (Room1.active == false)
                {
                    Room1.SetActive(true);
                }

                if (Room2.active == true)
                {
                    Room2.SetActive(false);
                }
            }
        }

        // Shop item colliders are off while a shop dialog is open, so a tap cannot reach an item
        // behind the dialog. They come back when it closes.
        if (ShopButton == true && GameManager.ShopMenuOpen == true)
        {
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
        }

        if (ShopButton == true && GameManager.ShopMenuOpen == false)
        {
            gameObject.GetComponent<BoxCollider2D>().enabled = true;
        }

        // Consumes the close request, so only the first instance to run after it is set sees it
        // true. Stamping BonusMode with the current time marks the bonus as used today, which the
        // MainMenuButton and DailyButton checks below compare by date.
        if (CloseMiniGame == true)
        {
            CloseMiniGame = false;
            MiniGameOpen = false;
            GameManager.BonusMode = System.DateTime.Now;

            if (MiniGameUI != null)
            {
                MiniGameUI.SetActive(false);
            }
        }

        // While the advert prompt is up, its title and text are rewritten every step from
        // AdvertID. Offer 2 pays 100 jewels with GoldPlay and 50 without. An AdvertID outside 1 to
        // 4 leaves both labels as they were.
        if (Swipe.Adverts == true)
        {
            if (GameObject.Find("adtitle"))
            {
                if (AdvertID == 1)
                {
                    GameObject.Find("adtitle").GetComponent<Text>().text = "goldplay";
                }

                if (AdvertID == 2 && Income.GoldPlay == true)
                {
                    GameObject.Find("adtitle").GetComponent<Text>().text = "100 jewels";
                }

                if (AdvertID == 2 && Income.GoldPlay == false)
                {
                    GameObject.Find("adtitle").GetComponent<Text>().text = "50 jewels";
                }

                if (AdvertID == 3)
                {
                    GameObject.Find("adtitle").GetComponent<Text>().text = "10x tap income";
                }

                if (AdvertID == 4)
                {
                    GameObject.Find("adtitle").GetComponent<Text>().text = "2x room income";
                }
            }

            // The body text follows the same AdvertID cases and states how long each reward lasts.
            if (GameObject.Find("adtext"))
            {
                if (AdvertID == 1)
                {
                    GameObject.Find("adtext").GetComponent<Text>().text = "watch a 30 second advert to gain goldplay (2x all income) for 6 hours";
                }

                if (AdvertID == 2 && Income.GoldPlay == true)
                {
                    GameObject.Find("adtext").GetComponent<Text>().text = "watch a 30 second advert to gain 100 jewels";
                }

                if (AdvertID == 2 && Income.GoldPlay == false)
                {
                    GameObject.Find("adtext").GetComponent<Text>().text = "watch a 30 second advert to gain 50 jewels";
                }

                if (AdvertID == 3)
                {
                    GameObject.Find("adtext").GetComponent<Text>().text = "watch a 30 second advert to gain 10x tap income for 1 minute";
                }

                if (AdvertID == 4)
                {
                    GameObject.Find("adtext").GetComponent<Text>().text = "watch a 30 second advert to gain 2x room income for 30 minutes";
                }
            }
        }

        // Only the TappingButton instance, and only when Screen 1 was found, switches the advert
        // button. AdvertButtonGO must have been found active in Start, or reading activeSelf on it
        // throws.
        if (Screen1 != null && ButtonName == "TappingButton")
        {
            if (GameManager.AdsCooldown == true)
            {
                if (AdvertButtonGO.activeSelf == true)
                {
                    AdvertButtonGO.SetActive(false);
                }
            }

            if (GameManager.AdsCooldown == false)
            {
                if (AdvertButtonGO.activeSelf == false)
                {
                    AdvertButtonGO.SetActive(true);
                }
            }

        }
        // The main menu button shows its New sprite until the bonus has been used on today's date.
        // For example, a BonusMode of 23:00 yesterday has a Date different from Today, so the New
        // sprite shows.
        if (ButtonName == "MainMenuButton")
        {
            if (GameManager.BonusMode.Date != System.DateTime.Today)
            {
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/MainMenuButtonNew");
            }

            if (GameManager.BonusMode.Date == System.DateTime.Today)
            {
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/MainMenuButton");
            }
        }

        // The currency icon follows the open room: a RoomOpen of 2 loads Sprites/UI/Coins2.
        // Resources.Load runs here on every step.
        if (ButtonName == "CurrencyIcon")
        {
            gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/Coins" + GameManager.RoomOpen);
        }

        // DailyButton is drawn at full alpha while the daily bonus is unused today and at half
        // alpha afterwards. The tap handler applies the same date test to accept or ignore taps.
        if (ButtonName == "DailyButton")
        {
            if (GameManager.BonusMode.Date != System.DateTime.Today)
            {
                gameObject.GetComponent<Image>().color = new Color(255f, 255f, 255f, 1f);
            }

            if (GameManager.BonusMode.Date == System.DateTime.Today)
            {
                gameObject.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0.5f);
            }
        }

        // Once the NPC's local x reaches 400, the object is destroyed and Mechanics.NPCSpawned is
        // cleared. Destroy takes effect at the end of the frame, so the rest of this step still
        // runs on the object.
        if (NPC == true)
        {
            if (gameObject.GetComponent<RectTransform>().localPosition.x >= 400)
            {
                Destroy(gameObject);
                Mechanics.NPCSpawned = false;
            }

        }

        // The ElevatorMusic object starts or stops its source to follow the mute flag. Checking
        // isPlaying first keeps Play from restarting a track that is already running.
        if (GameManager.MutedMusic == false)
        {
            if (ButtonName == "ElevatorMusic")
            {
                if (Music.isPlaying == false)
                {
                    Music.Play();
                }
            }
        }

        if (GameManager.MutedMusic == true)
        {
            if (ButtonName == "ElevatorMusic")
            {
                if (Music.isPlaying == true)
                {
                    Music.Stop();
                }
            }
        }
        // Credits roll. While GameManager.Credits is true, the bottom menu is hidden, CreditsUI is
        // shown and CreditsText climbs 2 units per step. At 800 the flag is cleared and the text
        // goes back to -2100. From -2100 to 800 is 2900 units, which takes 1450 steps, about 29
        // seconds at the default 0.02 second fixed step.
        if (GameManager.Credits == true)
        {
            if (BottomMenu != null)
            {
                BottomMenu.SetActive(false);
            }

            if (CreditsUI != null)
            {
                CreditsUI.SetActive(true);

                // CreditsText is found by name on each call, so it must be active while the roll
                // runs; if Find returns null, these lines throw.
                if (GameObject.Find("CreditsText").GetComponent<RectTransform>().localPosition.y < 800)
                {
                    GameObject.Find("CreditsText").GetComponent<RectTransform>().localPosition = new Vector3(GameObject.Find("CreditsText").transform.localPosition.x, ((GameObject.Find("CreditsText").transform.localPosition.y) + 2f), 0f);
                }
                if (GameObject.Find("CreditsText").GetComponent<RectTransform>().localPosition.y >= 800)
                {
                    GameManager.Credits = false;
                    GameObject.Find("CreditsText").GetComponent<RectTransform>().localPosition = new Vector3(GameObject.Find("CreditsText").transform.localPosition.x, -2100, 0);
                }
            }
        }

        // Any instance with a CreditsUI reference hides the panel once the roll has ended.
        if (GameManager.Credits == false && CreditsUI != null)
        {
            CreditsUI.SetActive(false);
        }

        // FREEBIE label. ClaimGap is the time left until LastClaimed, which the freebie claim sets
        // six hours ahead. For example, a LastClaimed of 14:00 and a current time of 11:30 give a
        // gap of 2:30:00, shown in grey. Once hours and minutes reach zero or below, or nothing
        // was ever claimed, the label reads free in white.
        if (GameObject.Find("FREEBIE"))
        {
            GameManager.ClaimGap = GameManager.LastClaimed - System.DateTime.Now;

            // Only hours and minutes decide this label; seconds are not tested here.
            if ((GameManager.ClaimGap.Minutes <= 0 && GameManager.ClaimGap.Hours <= 0) || GameManager.LastClaimed == default(System.DateTime))
            {
                GameObject.Find("FREEBIE").gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().color = new Color32(255, 255, 255, 255);
                GameObject.Find("FREEBIE").gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "free";
            }

            if (GameManager.ClaimGap.Minutes > 0 || (GameManager.ClaimGap.Hours > 0 && GameManager.LastClaimed != default(System.DateTime)))
            {
                GameObject.Find("FREEBIE").gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().color = new Color32(173, 173, 173, 255);
                // The gap is positive in this branch. Its ticks become a DateTime only so that it
                // can be formatted, and H:mm:ss prints the hours without padding.
                GameObject.Find("FREEBIE").gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = new System.DateTime(GameManager.ClaimGap.Ticks).ToString("H:mm:ss");
            }
        }


        // Colours each jewel-priced shop item by affordability. The first child's Text is parsed
        // as an integer price; the label is white when Income.Jewels covers it and grey otherwise.
        // For example, a label of 250 with 200 jewels is grey. A label that is not an integer
        // parses as 0 and shows white. Jewel packs and FREEBIE are left out, since their labels
        // hold store prices or a timer.
        if (ShopButton == true && !ButtonName.Contains("Jewels") && ButtonName != "FREEBIE")
        {
            int.TryParse(gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text, out ThisPrice);
            if (Income.Jewels >= ThisPrice)
            {
                gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().color = new Color32(255, 255, 255, 255);
            }
            else
            {
                gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().color = new Color32(173, 173, 173, 255);
            }
        }

        // The top bar belongs to screen 1 only. Its bar sprite and percentage come from this
        // instance's own i, so they move only on an instance whose i changes.
        if (TopBarNew)
        {
            if (Mechanics.ScreenNumber == 1)
            {
                TopBarNew.SetActive(true);

                if (LoadingBar != null)
                {
                    LoadingBar.GetComponent<Image>().sprite = LoadingBarArray[(int)System.Math.Round(i / 10)];
                }

                if (LoadingBarText != null)
                {
                    // N0 formats with thousands separators and no decimals, following the current
                    // culture.
                    LoadingBarText.GetComponent<TextMeshProUGUI>().text = i.ToString("N0") + "%";
                }
            }
            else
            {
                TopBarNew.SetActive(false);
            }
        }

        // Jewel pack buttons copy their store price strings from IAP every step.
        // GetComponentInChildren returns the first Text on the object or its children.
        if (ButtonName == "100Jewels")
        {
            gameObject.GetComponentInChildren<Text>().text = IAP.Product100JewelsPrice;
        }

        if (ButtonName == "250Jewels")
        {
            gameObject.GetComponentInChildren<Text>().text = IAP.Product250JewelsPrice;
        }

        if (ButtonName == "500Jewels")
        {
            gameObject.GetComponentInChildren<Text>().text = IAP.Product500JewelsPrice;
        }

        if (ButtonName == "1000Jewels")
        {
            gameObject.GetComponentInChildren<Text>().text = IAP.Product1000JewelsPrice;
        }

        if (ButtonName == "2500Jewels")
        {
            gameObject.GetComponentInChildren<Text>().text = IAP.Product2500JewelsPrice;
        }

        if (ButtonName == "5000Jewels")
        {
            gameObject.GetComponentInChildren<Text>().text = IAP.Product5000JewelsPrice;
        }

        if (ButtonName == "10000Jewels")
        {
            gameObject.GetComponentInChildren<Text>().text = IAP.Product10000JewelsPrice;
        }

        // Toggle sprites follow the mute flags. ToggleTrue means the sound is on, so it shows
        // while MutedSFX is false.
        if (ButtonName == "MuteSFX")
        {
            if (GameManager.MutedSFX == false)
            {
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/ToggleTrue");
            }

            if (GameManager.MutedSFX == true)
            {
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/ToggleFalse");
            }
        }

        if (ButtonName == "MuteMusic")
        {
            if (GameManager.MutedMusic == false)
            {
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/ToggleTrue");
            }

            if (GameManager.MutedMusic == true)
            {
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/ToggleFalse");
            }
        }

        // The tab swiping toggle shows ToggleTrue while swiping is enabled.
        if (ButtonName == "TabSwiping")
        {
            if (Swipe.TabSwiping == true)
            {
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/ToggleTrue");
            }

            if (Swipe.TabSwiping == false)
            {
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/ToggleFalse");
            }
        }

        // With no shop dialog open, all three dialogs are hidden, so closing the shop only needs
        // GameManager.ShopMenuOpen to be set to false.
        if (GameManager.ShopMenuOpen == false)
        {
            if (ConfirmPayBox != null)
            {
                ConfirmPayBox.SetActive(false);
            }

            if (BuyJewels != null)
            {
                BuyJewels.SetActive(false);
            }

            if (AlreadyOwnBox != null)
            {
                AlreadyOwnBox.SetActive(false);
            }
        }

        // With a dialog open, whichever of ConfirmBox, BuyJewels and AlreadyOwned is set gets
        // shown, and the other two dialogs are hidden. They are tested in that order and each
        // block hides the others, so if two flags are true in the same step, the later one stays
        // on screen.
        if (GameManager.ShopMenuOpen == true)
        {
            if (GameManager.ConfirmBox == true)
            {
                if (ConfirmPayBox != null)
                {
                    ConfirmPayBox.SetActive(true);
                    // TitleText and DescText are looked up after the dialog is activated, since
                    // Find only sees active objects. They receive the Name and Desc of the item
                    // tapped last.
                    if (GameObject.Find("TitleText"))
                    {
                        GameObject.Find("TitleText").GetComponent<Text>().text = Name;
                    }

                    if (GameObject.Find("DescText"))
                    {
                        GameObject.Find("DescText").GetComponent<Text>().text = Desc;
                    }
                }

                if (BuyJewels != null)
                {
                    BuyJewels.SetActive(false);
                }

                if (AlreadyOwnBox != null)
                {
                    AlreadyOwnBox.SetActive(false);
                }
            }

            if (GameManager.BuyJewels == true)
            {
                if (BuyJewels != null)
                {
                    BuyJewels.SetActive(true);
                    if (GameObject.Find("TitleText"))
                    {
                        GameObject.Find("TitleText").GetComponent<Text>().text = Name;
                    }

                    if (GameObject.Find("DescText"))
                    {
                        GameObject.Find("DescText").GetComponent<Text>().text = Desc;
                    }
                }

                if (ConfirmPayBox != null)
                {
                    ConfirmPayBox.SetActive(false);
                }

                if (AlreadyOwnBox != null)
                {
                    AlreadyOwnBox.SetActive(false);
                }
            }

            if (GameManager.AlreadyOwned == true)
            {
                if (AlreadyOwnBox != null)
                {
                    AlreadyOwnBox.SetActive(true);
                    if (GameObject.Find("TitleText"))
                    {
                        GameObject.Find("TitleText").GetComponent<Text>().text = Name;
                    }

                    if (GameObject.Find("DescText"))
                    {
                        GameObject.Find("DescText").GetComponent<Text>().text = Desc;
                    }
                }

                if (BuyJewels != null)
                {
                    BuyJewels.SetActive(false);
                }

                if (ConfirmPayBox != null)
                {
                    ConfirmPayBox.SetActive(false);
                }
            }
        }

        // Chooses the character cutscene to show. Each block runs only when all seven character
        // objects and LvlCutscene were found. Each character block leaves exactly one of the seven
        // active, while the LvlCut block leaves none of them active.
        if (Cutscene == true)
        {
            if (PlayerCut == true && BeggarCutscene != null && DannyCutscene != null && PlayerCutscene != null && LvlCutscene != null && DannyBegCutscene != null && WilsonCutscene != null && JohnCutscene != null && StephenCutscene != null)
            {
                PlayerCutscene.SetActive(true);
                DannyCutscene.SetActive(false);
                BeggarCutscene.SetActive(false);
                DannyBegCutscene.SetActive(false);
                WilsonCutscene.SetActive(false);
                JohnCutscene.SetActive(false);
                StephenCutscene.SetActive(false);

            }
            if (DannyCut == true && BeggarCutscene != null && DannyCutscene != null && PlayerCutscene != null && LvlCutscene != null && DannyBegCutscene != null && WilsonCutscene != null && JohnCutscene != null && StephenCutscene != null)
            {
                DannyCutscene.SetActive(true);
                PlayerCutscene.SetActive(false);
                BeggarCutscene.SetActive(false);
                DannyBegCutscene.SetActive(false);
                WilsonCutscene.SetActive(false);
                JohnCutscene.SetActive(false);
                StephenCutscene.SetActive(false);
            }
            if (BeggarCut == true && BeggarCutscene != null && DannyCutscene != null && PlayerCutscene != null && LvlCutscene != null && DannyBegCutscene != null && WilsonCutscene != null && JohnCutscene != null && StephenCutscene != null)
            {
                DannyCutscene.SetActive(false);
                PlayerCutscene.SetActive(false);
                BeggarCutscene.SetActive(true);
                DannyBegCutscene.SetActive(false);
                WilsonCutscene.SetActive(false);
                JohnCutscene.SetActive(false);
                StephenCutscene.SetActive(false);
            }

            if (LvlCut == true && BeggarCutscene != null && DannyCutscene != null && PlayerCutscene != null && LvlCutscene != null && DannyBegCutscene != null && WilsonCutscene != null && JohnCutscene != null && StephenCutscene != null)
            {
                PlayerCutscene.SetActive(false);
                DannyCutscene.SetActive(false);
                BeggarCutscene.SetActive(false);
                DannyBegCutscene.SetActive(false);
                WilsonCutscene.SetActive(false);
                JohnCutscene.SetActive(false);
                StephenCutscene.SetActive(false);
            }

            if (DannyBegCut == true && BeggarCutscene != null && DannyCutscene != null && PlayerCutscene != null && LvlCutscene != null && DannyBegCutscene != null && WilsonCutscene != null && JohnCutscene != null && StephenCutscene != null)
            {
                PlayerCutscene.SetActive(false);
                DannyCutscene.SetActive(false);
                BeggarCutscene.SetActive(false);
                DannyBegCutscene.SetActive(true);
                WilsonCutscene.SetActive(false);
                JohnCutscene.SetActive(false);
                StephenCutscene.SetActive(false);
            }

            if (WilsonCut == true && BeggarCutscene != null && DannyCutscene != null && PlayerCutscene != null && LvlCutscene != null && DannyBegCutscene != null && WilsonCutscene != null && JohnCutscene != null && StephenCutscene != null)
            {
                PlayerCutscene.SetActive(false);
                DannyCutscene.SetActive(false);
                BeggarCutscene.SetActive(false);
                DannyBegCutscene.SetActive(false);
                WilsonCutscene.SetActive(true);
                JohnCutscene.SetActive(false);
                StephenCutscene.SetActive(false);
            }

            if (JohnCut == true && BeggarCutscene != null && DannyCutscene != null && PlayerCutscene != null && LvlCutscene != null && DannyBegCutscene != null && WilsonCutscene != null && JohnCutscene != null && StephenCutscene != null)
            {
                PlayerCutscene.SetActive(false);
                DannyCutscene.SetActive(false);
                BeggarCutscene.SetActive(false);
                DannyBegCutscene.SetActive(false);
                WilsonCutscene.SetActive(false);
                JohnCutscene.SetActive(true);
                StephenCutscene.SetActive(false);
            }

            if (StephenCut == true && BeggarCutscene != null && DannyCutscene != null && PlayerCutscene != null && LvlCutscene != null && DannyBegCutscene != null && WilsonCutscene != null && JohnCutscene != null && StephenCutscene != null)
            {
                PlayerCutscene.SetActive(false);
                DannyCutscene.SetActive(false);
                BeggarCutscene.SetActive(false);
                DannyBegCutscene.SetActive(false);
                WilsonCutscene.SetActive(false);
                JohnCutscene.SetActive(false);
                StephenCutscene.SetActive(true);
            }
        }

        // Outside a cutscene, every selection flag is reset on each step, and each cutscene object
        // that was found is hidden.
        if (Cutscene == false)
        {
            PlayerCut = false;
            DannyCut = false;
            BeggarCut = false;
            LvlCut = false;
            DannyBegCut = false;
            WilsonCut = false;
            JohnCut = false;
            StephenCut = false;

            if (DannyCutscene != null)
            {
                DannyCutscene.SetActive(false);
            }

            if (BeggarCutscene != null)
            {
                BeggarCutscene.SetActive(false);
            }

            if (PlayerCutscene != null)
            {
                PlayerCutscene.SetActive(false);
            }

            if (WilsonCutscene != null)
            {
                WilsonCutscene.SetActive(false);
            }

            if (JohnCutscene != null)
            {
                JohnCutscene.SetActive(false);
            }

            if (StephenCutscene != null)
            {
                StephenCutscene.SetActive(false);
            }

            if (DannyBegCutscene != null)
            {
                DannyBegCutscene.SetActive(false);
            }
        }

        // Preloader splash, run on the Preloader object only. On every step it sets a 640×1136
        // full-screen resolution, removes any object named GameManager, and advances a fade of its
        // Image. When the fade ends it loads the Game scene.
        if (ButtonName == "Preloader")
        {
            Screen.SetResolution(640, 1136, true);

            if (GameObject.Find("GameManager"))
            {
                Destroy(GameObject.Find("GameManager"));
            }

            // Fade timing at 0.05 per step. For about 20 steps the alpha follows i up to just
            // under 1. For about 20 more, i keeps rising to 2 while the alpha holds. Then anims
            // drops to 0.75, 0.5, 0.25 and 0 over four steps and Game is requested. That is
            // roughly 44 steps, or about 0.9 seconds at the default fixed step.
            if (i < 1)
            {
                gameObject.GetComponent<Image>().color = new Color(1f, 1f, 1f, i);
                anims = 1;
            }

            if (i < 2)
            {
                i += 0.05f;
            }

            if (i >= 2)
            {
                anims -= 0.25f;
                gameObject.GetComponent<Image>().color = new Color(1f, 1f, 1f, anims);
            }

            if (i >= 2 && anims <= 0)
            {
                SceneManager.LoadScene("Game");
            }
        }

        // Room visuals and every block below run only in the scene named Game.
        if (SceneManager.GetActiveScene().name == "Game")
        {
            if (GameObject.Find("Beggars"))
            {
                // The beggar picture is compared with a fresh Resources.Load each step and
                // assigned only when it differs. The Animator's BeggarID float is kept equal to
                // Income.Beggars the same way.
                if (GameObject.Find("Beggars").GetComponent<Image>().sprite != Resources.Load<Sprite>("Sprites/Beggars/" + Income.Beggars))
                {
                    GameObject.Find("Beggars").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Beggars/" + Income.Beggars);
                }

                if (GameObject.Find("Beggars").GetComponent<Animator>().GetFloat("BeggarID") != Income.Beggars)
                {
                    GameObject.Find("Beggars").GetComponent<Animator>().SetFloat("BeggarID", Income.Beggars);
                }
            }

            if (GameObject.Find("BasementLevel"))
            {
                if (GameObject.Find("BasementImage") != null)
                {
                    // A room's Animator stays off until at least one level is bought. Its level
                    // parameter tracks the count, and at level 10 it is raised to 11 once the next
                    // room has a level. Trace with Basement 10 and Apartment 1: each step the
                    // parameter is first set back from 11 to 10, then the next test raises it to
                    // 11 again, so it ends every step at 11.
                    if (Income.Basement == 0)
                    {
                        GameObject.Find("BasementImage").GetComponent<Animator>().enabled = false;
                    }
                    else if (Income.Basement > 0)
                    {
                        GameObject.Find("BasementImage").GetComponent<Animator>().enabled = true;
                    }

                    if (GameObject.Find("BasementImage").GetComponent<Animator>().GetFloat("BasementLevel") != Income.Basement)
                    {
                        GameObject.Find("BasementImage").GetComponent<Animator>().SetFloat("BasementLevel", Income.Basement);
                    }

                    if (GameObject.Find("BasementImage").GetComponent<Animator>().GetFloat("BasementLevel") == 10 && Income.Apartment > 0)
                    {
                        GameObject.Find("BasementImage").GetComponent<Animator>().SetFloat("BasementLevel", Income.Basement + 1);
                    }
                }
            }

            if (GameObject.Find("ApartmentLevel"))
            {
                if (GameObject.Find("ApartmentImage") != null)
                {
                    // Same rule for the apartment; its parameter goes to 11 once the office has a
                    // level.
                    if (Income.Apartment == 0)
                    {
                        GameObject.Find("ApartmentImage").GetComponent<Animator>().enabled = false;
                    }
                    else if (Income.Apartment > 0)
                    {
                        GameObject.Find("ApartmentImage").GetComponent<Animator>().enabled = true;
                    }

                    if (GameObject.Find("ApartmentImage").GetComponent<Animator>().GetFloat("ApartmentLevel") != Income.Apartment)
                    {
                        GameObject.Find("ApartmentImage").GetComponent<Animator>().SetFloat("ApartmentLevel", Income.Apartment);
                    }

                    if (GameObject.Find("ApartmentImage").GetComponent<Animator>().GetFloat("ApartmentLevel") == 10 && Income.Office > 0)
                    {
                        GameObject.Find("ApartmentImage").GetComponent<Animator>().SetFloat("ApartmentLevel", Income.Apartment + 1);
                    }
                }
            }

            if (GameObject.Find("OfficeLevel"))
            {
                if (GameObject.Find("OfficeImage") != null)
                {
                    // Same rule for the office; its parameter goes to 11 once the HQ has a level.
                    if (Income.Office == 0)
                    {
                        GameObject.Find("OfficeImage").GetComponent<Animator>().enabled = false;
                    }
                    else if (Income.Office > 0)
                    {
                        GameObject.Find("OfficeImage").GetComponent<Animator>().enabled = true;
                    }

                    if (GameObject.Find("OfficeImage").GetComponent<Animator>().GetFloat("OfficeLevel") != Income.Office)
                    {
                        GameObject.Find("OfficeImage").GetComponent<Animator>().SetFloat("OfficeLevel", Income.Office);
                    }

                    if (GameObject.Find("OfficeImage").GetComponent<Animator>().GetFloat("OfficeLevel") == 10 && Income.HQ > 0)
                    {
                        GameObject.Find("OfficeImage").GetComponent<Animator>().SetFloat("OfficeLevel", Income.Office + 1);
                    }
                }
            }

            if (GameObject.Find("HQLevel"))
            {
                if (GameObject.Find("HQImage") != null)
                {
                    // The HQ has no room after it, so its parameter always ends the step equal to
                    // Income.HQ.
                    if (Income.HQ == 0)
                    {
                        GameObject.Find("HQImage").GetComponent<Animator>().enabled = false;
                    }
                    else if (Income.HQ > 0)
                    {
                        GameObject.Find("HQImage").GetComponent<Animator>().enabled = true;
                    }

                    if (GameObject.Find("HQImage").GetComponent<Animator>().GetFloat("HQLevel") != Income.HQ)
                    {
                        GameObject.Find("HQImage").GetComponent<Animator>().SetFloat("HQLevel", Income.HQ);
                    }
                }
            }

            // Checkbox sprites are named CheckBoxTrue and CheckBoxFalse to match the text
            // bool.ToString produces for Ticked.
            if (Checkbox == true)
            {
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/CheckBox" + Ticked);
            }

            // Screen 0 is reached through the ShopButton tab. It shows Screen 0, hides the other
            // screens and the top menu, and keeps the bottom menu. Screens 2 and 3 are hidden here
            // only when Screen 0 was also found.
            if (Mechanics.ScreenNumber == 0)
            {
                if (Screen0)
                {
                    Screen0.SetActive(true);
                }

                if (Screen1)
                {
                    Screen1.SetActive(false);
                }

                if (Screen0 && Screen2)
                {
                    Screen2.SetActive(false);
                }

                if (Screen0 && Screen3)
                {
                    Screen3.SetActive(false);
                }
                if (TopMenu)
                {
                    TopMenu.SetActive(false);
                }

                if (BottomMenu)
                {
                    BottomMenu.SetActive(true);
                }
            }

            // Screen 1 is the tapping screen. While GameManager.PerkOpen is true, the perk panel
            // hides both menus.
            if (Mechanics.ScreenNumber == 1)
            {
                if (Screen1)
                {
                    Screen1.SetActive(true);
                }

                if (Screen0)
                {
                    Screen0.SetActive(false);
                }

                if (Screen2)
                {
                    Screen2.SetActive(false);
                }

                if (Screen3)
                {
                    Screen3.SetActive(false);
                }

                if (GameManager.PerkOpen == true)
                {
                    if (TopMenu)
                    {
                        TopMenu.SetActive(false);
                    }
                    if (BottomMenu)
                    {
                        BottomMenu.SetActive(false);
                    }
                }

                if (GameManager.PerkOpen == false)
                {
                    if (TopMenu)
                    {
                        TopMenu.SetActive(true);
                    }
                    if (BottomMenu)
                    {
                        BottomMenu.SetActive(true);
                    }
                }

                // The advert panel opens when Swipe.Adverts is set and no object tagged AdvertUI
                // is active, and that sets Swipe.MenuOpen. It closes once Adverts is cleared while
                // an object named WatchAnAdvertConfirmation is still active. Both checks only see
                // active objects.
                if (Swipe.Adverts == true && !GameObject.FindGameObjectWithTag("AdvertUI"))
                {
                    if (AdvertUI != null)
                    {
                        AdvertUI.SetActive(true);
                    }

                    Swipe.MenuOpen = true;
                }

                if (Swipe.Adverts == false && GameObject.Find("WatchAnAdvertConfirmation"))
                {
                    if (AdvertUI != null)
                    {
                        AdvertUI.SetActive(false);
                    }

                    Swipe.MenuOpen = false;
                }

                // The object found by the name LoadingBackground is shown while Swipe.Loading is
                // set and no object tagged LoadingScreen is active. It is hidden when Loading
                // clears while an object named LoadingScreen is active.
                if (Swipe.Loading == true && !GameObject.FindGameObjectWithTag("LoadingScreen") && LoadingScreen != null)
                {
                    LoadingScreen.SetActive(true);
                }

                if (Swipe.Loading == false && GameObject.Find("LoadingScreen") && LoadingScreen != null)
                {
                    LoadingScreen.SetActive(false);
                }
            }

            // Screen 2 holds the rooms. Both menus are shown, and the advert panel follows
            // Swipe.Adverts as on screen 1 but without touching Swipe.MenuOpen.
            if (Mechanics.ScreenNumber == 2)
            {
                if (Screen2)
                {
                    Screen2.SetActive(true);
                }

                if (Screen0)
                {
                    Screen0.SetActive(false);
                }

                if (Screen1)
                {
                    Screen1.SetActive(false);
                }

                if (Screen3)
                {
                    Screen3.SetActive(false);
                }

                if (Swipe.Adverts == true && !GameObject.FindGameObjectWithTag("AdvertUI"))
                {
                    if (AdvertUI != null)
                    {
                        if (AdvertUI.activeSelf == false)
                        {
                            AdvertUI.SetActive(true);
                        }
                    }
                }

                if (Swipe.Adverts == false && GameObject.Find("WatchAnAdvertConfirmation"))
                {
                    if (AdvertUI != null)
                    {
                        if (AdvertUI.activeSelf == true)
                        {
                            AdvertUI.SetActive(false);
                        }
                    }
                }

                if (TopMenu != null)
                {
                    TopMenu.SetActive(true);
                }

                if (BottomMenu != null)
                {
                    BottomMenu.SetActive(true);
                }
            }

            // Screen 3 is the menu screen. The top menu is hidden, and the bottom menu shows
            // unless achievements or credits are up.
            if (Mechanics.ScreenNumber == 3)
            {
                if (Screen3)
                {
                    Screen3.SetActive(true);
                }

                if (Screen0)
                {
                    Screen0.SetActive(false);
                }

                if (Screen1)
                {
                    Screen1.SetActive(false);
                }

                if (Screen2)
                {
                    Screen2.SetActive(false);
                }

                if (TopMenu)
                {
                    TopMenu.SetActive(false);
                }

                if (Swipe.Achievements == false && GameManager.Credits == false && BottomMenu)
                {
                    BottomMenu.SetActive(true);
                }

                if (Swipe.Achievements == true && BottomMenu)
                {
                    BottomMenu.SetActive(false);
                }

                if (GameManager.Credits == true && BottomMenu)
                {
                    BottomMenu.SetActive(false);
                }
                // Each panel opens when its Swipe flag is set and no object with its tag is
                // active. It closes when the flag clears while an object with its name is active.
                // The opening test uses the tag and the closing test uses the name, so each panel
                // object needs both.
                if (Swipe.Achievements == true && !GameObject.FindGameObjectWithTag("AchievementsUI"))
                {
                    if (AchievementsUI != null)
                    {
                        AchievementsUI.SetActive(true);
                    }
                }

                if (Swipe.Achievements == false && GameObject.Find("AchievementsUI"))
                {
                    if (AchievementsUI != null)
                    {
                        AchievementsUI.SetActive(false);
                    }
                }

                if (Swipe.PatchNotes == true && !GameObject.FindGameObjectWithTag("PatchNotesUI"))
                {
                    if (PatchNotesUI != null)
                    {
                        PatchNotesUI.SetActive(true);
                    }
                }

                if (Swipe.PatchNotes == false && GameObject.Find("PatchNotesUI"))
                {
                    if (PatchNotesUI != null)
                    {
                        PatchNotesUI.SetActive(false);
                    }
                }

                // While settings are open, the Settings, Achievements and MoreGames buttons lose
                // their colliders, so OnMouseUp cannot fire on them through the panel. Closing
                // settings restores the colliders.
                if (Swipe.Settings == true && !GameObject.FindGameObjectWithTag("SettingsUI"))
                {
                    if (SettingsUI != null)
                    {
                        SettingsUI.SetActive(true);
                    }
                    if (GameObject.Find("SettingsButton"))
                    {
                        GameObject.Find("SettingsButton").GetComponent<BoxCollider2D>().enabled = false;
                    }

                    if (GameObject.Find("AchievementsButton"))
                    {
                        GameObject.Find("AchievementsButton").GetComponent<BoxCollider2D>().enabled = false;
                    }

                    if (GameObject.Find("MoreGamesButton"))
                    {
                        GameObject.Find("MoreGamesButton").GetComponent<BoxCollider2D>().enabled = false;
                    }
                }

                if (Swipe.Settings == false && GameObject.Find("SettingsUI"))
                {
                    if (SettingsUI != null)
                    {
                        SettingsUI.SetActive(false);
                    }
                    if (GameObject.Find("SettingsButton"))
                    {
                        GameObject.Find("SettingsButton").GetComponent<BoxCollider2D>().enabled = true;
                    }

                    if (GameObject.Find("AchievementsButton"))
                    {
                        GameObject.Find("AchievementsButton").GetComponent<BoxCollider2D>().enabled = true;
                    }

                    if (GameObject.Find("MoreGamesButton"))
                    {
                        GameObject.Find("MoreGamesButton").GetComponent<BoxCollider2D>().enabled = true;
                    }
                }
            }

            // Tab buttons show their Focused sprite while their screen is current. Comparing
            // sprite.name first avoids reloading the sprite each step. The Image must always have
            // a sprite, since reading sprite.name on null throws.
            if (ButtonName == "ShopButton")
            {
                if (Mechanics.ScreenNumber == 0)
                {
                    if (gameObject.GetComponent<Image>().sprite.name != (ButtonName + "Focused"))
                    {
                        gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + ButtonName + "Focused");
                    }
                }
                else
                {
                    if (gameObject.GetComponent<Image>().sprite.name != ButtonName)
                    {
                        gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + ButtonName);
                    }
                }
            }

            if (ButtonName == "TappingButton")
            {
                if (Mechanics.ScreenNumber == 1)
                {
                    if (gameObject.GetComponent<Image>().sprite.name != (ButtonName + "Focused"))
                    {
                        gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + ButtonName + "Focused");
                    }
                }
                else
                {
                    if (gameObject.GetComponent<Image>().sprite.name != ButtonName)
                    {
                        gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + ButtonName);
                    }
                }
            }

            if (ButtonName == "RoomsButton")
            {
                if (Mechanics.ScreenNumber == 2)
                {
                    if (gameObject.GetComponent<Image>().sprite.name != (ButtonName + "Focused"))
                    {
                        gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + ButtonName + "Focused");
                    }
                }
                else
                {
                    if (gameObject.GetComponent<Image>().sprite.name != ButtonName)
                    {
                        gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + ButtonName);
                    }
                }
            }

            if (ButtonName == "MenuButton")
            {
                if (Mechanics.ScreenNumber == 3)
                {
                    if (gameObject.GetComponent<Image>().sprite.name != (ButtonName + "Focused"))
                    {
                        gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + ButtonName + "Focused");
                    }
                }
                else
                {
                    if (gameObject.GetComponent<Image>().sprite.name != ButtonName)
                    {
                        gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + ButtonName);
                    }
                }
            }

            // Beggar purchase button. After all the checks below have run in a step, it is visible
            // (Canvas) and tappable (collider) only when five conditions hold: fewer than 3
            // beggars, screen 1 current, Mechanics.Currency covering BeggarPrice, the daily claim
            // done, and no offline panel up. In every other case both end up off, since the final
            // else-if is the only place that turns them back on.
            if (ButtonName == "BeggarsButton")
            {
                if (GameManager.Claimed == false || Swipe.Offline == true)
                {
                    gameObject.GetComponent<Canvas>().enabled = false;
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                }

                if (GameManager.Claimed == true && Swipe.Offline == false)
                {
                    gameObject.GetComponent<Canvas>().enabled = true;
                    gameObject.GetComponent<BoxCollider2D>().enabled = true;
                }

                if ((float)Mechanics.Currency < Income.BeggarPrice)
                {
                    gameObject.GetComponent<Canvas>().enabled = false;
                }
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                if (Income.Beggars >= 3 || Mechanics.ScreenNumber != 1)
                {
                    gameObject.GetComponent<Canvas>().enabled = false;
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                }
                else if (Income.Beggars < 3 && Mechanics.ScreenNumber == 1 && (float)Mechanics.Currency >= Income.BeggarPrice && GameManager.Claimed == true && Swipe.Offline == false)
                {
                    gameObject.GetComponent<Canvas>().enabled = true;
                    gameObject.GetComponent<BoxCollider2D>().enabled = true;
                }
            }

            // Basement buy button. The Available sprite needs Currency to cover BasementPrice and
            // at least 3 beggars. The Unavailable test runs second and wins whenever the room is
            // unaffordable, maxed out or still locked. At 10 levels the button is hidden and its
            // collider turned off.
            if (ButtonName == "BasementBuyButton")
            {
                if ((float)Mechanics.Currency >= Income.BasementPrice && Income.Beggars >= 3)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Available");
                }

                if ((float)Mechanics.Currency < Income.BasementPrice || Income.Basement >= 10 || Income.Beggars < 3)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unavailable");
                }

                if (Income.Basement >= 10)
                {
                    gameObject.GetComponent<Image>().enabled = false;
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                }

                if (Income.Basement < 10)
                {
                    gameObject.GetComponent<Image>().enabled = true;
                    gameObject.GetComponent<BoxCollider2D>().enabled = true;
                }
            }

            // Same scheme one room up: the apartment opens once the basement is at level 10.
            if (ButtonName == "ApartmentBuyButton")
            {
                if ((float)Mechanics.Currency >= Income.ApartmentPrice && Income.Basement >= 10)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Available");
                }

                if ((float)Mechanics.Currency < Income.ApartmentPrice || Income.Apartment >= 10 || Income.Basement < 10)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unavailable");
                }

                if (Income.Apartment >= 10)
                {
                    gameObject.GetComponent<Image>().enabled = false;
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                }

                if (Income.Apartment < 10)
                {
                    gameObject.GetComponent<Image>().enabled = true;
                    gameObject.GetComponent<BoxCollider2D>().enabled = true;
                }
            }

            // The office opens once the apartment is at level 10.
            if (ButtonName == "OfficeBuyButton")
            {
                if ((float)Mechanics.Currency >= Income.OfficePrice && Income.Apartment >= 10)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Available");
                }

                if ((float)Mechanics.Currency < Income.OfficePrice || Income.Office >= 10 || Income.Apartment < 10)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unavailable");
                }

                if (Income.Office >= 10)
                {
                    gameObject.GetComponent<Image>().enabled = false;
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                }

                if (Income.Office < 10)
                {
                    gameObject.GetComponent<Image>().enabled = true;
                    gameObject.GetComponent<BoxCollider2D>().enabled = true;
                }
            }

            // The HQ opens once the office is at level 10.
            if (ButtonName == "HQBuyButton")
            {
                if ((float)Mechanics.Currency >= Income.HQPrice && Income.Office >= 10)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Available");
                }

                if ((float)Mechanics.Currency < Income.HQPrice || Income.HQ >= 10 || Income.Office < 10)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unavailable");
                }

                if (Income.HQ >= 10)
                {
                    gameObject.GetComponent<Image>().enabled = false;
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                }

                if (Income.HQ < 10)
                {
                    gameObject.GetComponent<Image>().enabled = true;
                    gameObject.GetComponent<BoxCollider2D>().enabled = true;
                }
            }

            // Room 5 and the rooms after it are paid in Mechanics.Currency2 rather than
            // Mechanics.Currency, and room 5 has no unlock requirement.
            if (ButtonName == "Room5BuyButton")
            {
                if ((float)Mechanics.Currency2 >= Income.Room5Price && Income.Room5 < 10)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Available");
                }

                if ((float)Mechanics.Currency2 < Income.Room5Price || Income.Room5 >= 10)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unavailable");
                }

                if (Income.Room5 >= 10)
                {
                    gameObject.GetComponent<Image>().enabled = false;
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                }

                if (Income.Room5 < 10)
                {
                    gameObject.GetComponent<Image>().enabled = true;
                    gameObject.GetComponent<BoxCollider2D>().enabled = true;
                }
            }

            // Rooms 6, 7 and 8 become available once room 5 has at least one level.
            if (ButtonName == "Room6BuyButton")
            {
                if ((float)Mechanics.Currency2 >= Income.Room6Price && Income.Room6 < 10 && Income.Room5 > 0)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Available");
                }

                if ((float)Mechanics.Currency2 < Income.Room6Price || Income.Room6 >= 10 || Income.Room5 == 0)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unavailable");
                }

                if (Income.Room6 >= 10)
                {
                    gameObject.GetComponent<Image>().enabled = false;
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                }

                if (Income.Room6 < 10)
                {
                    gameObject.GetComponent<Image>().enabled = true;
                    gameObject.GetComponent<BoxCollider2D>().enabled = true;
                }
            }

            if (ButtonName == "Room7BuyButton")
            {
                if ((float)Mechanics.Currency2 >= Income.Room7Price && Income.Room7 < 10 && Income.Room5 > 0)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Available");
                }

                if ((float)Mechanics.Currency2 < Income.Room7Price || Income.Room7 >= 10 || Income.Room5 == 0)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unavailable");
                }

                if (Income.Room7 >= 10)
                {
                    gameObject.GetComponent<Image>().enabled = false;
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                }

                if (Income.Room7 < 10)
                {
                    gameObject.GetComponent<Image>().enabled = true;
                    gameObject.GetComponent<BoxCollider2D>().enabled = true;
                }
            }

            if (ButtonName == "Room8BuyButton")
            {
                if ((float)Mechanics.Currency2 >= Income.Room8Price && Income.Room8 < 10 && Income.Room5 > 0)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Available");
                }

                if ((float)Mechanics.Currency2 < Income.Room8Price || Income.Room8 >= 10 || Income.Room5 == 0)
                {
                    gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unavailable");
                }

                if (Income.Room8 >= 10)
                {
                    gameObject.GetComponent<Image>().enabled = false;
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                }

                if (Income.Room8 < 10)
                {
                    gameObject.GetComponent<Image>().enabled = true;
                    gameObject.GetComponent<BoxCollider2D>().enabled = true;
                }
            }

            // Basement price label. While the room is affordable and unlocked, the full price is
            // shown. Otherwise the price is abbreviated, using the length of its default string as
            // its digit count: 123456 has 6 characters and shows 123K, 12345 shows 12.3K, and 1234
            // shows 1.23K. Anything shorter than 4 characters is shown whole. At 10 levels the
            // label is blanked.
            if (ButtonName == "BasementPrice")
            {
                if (Income.Basement < 10)
                {
                    if ((float)Mechanics.Currency >= Income.BasementPrice && Income.Beggars >= 3)
                    {
                        gameObject.GetComponent<Text>().text = Income.BasementPrice.ToString();
                    }

                    else
                    {
                        // A string of 16 or more characters matches no branch, so the label keeps
                        // its previous text.
                        if (Income.BasementPrice.ToString().Length == 15)
                        {
                            // For example, a 15-digit price such as 123456789012345 divided by
                            // 10^12 is 123.456, which F0 turns into 123T.
                            gameObject.GetComponent<Text>().text = (Income.BasementPrice / 1000000000000f).ToString("F0") + "T";
                        }

                        if (Income.BasementPrice.ToString().Length == 14)
                        {
                            gameObject.GetComponent<Text>().text = (Income.BasementPrice / 1000000000000f).ToString("F1") + "T";
                        }

                        if (Income.BasementPrice.ToString().Length == 13)
                        {
                            gameObject.GetComponent<Text>().text = (Income.BasementPrice / 1000000000000f).ToString("F2") + "T";
                        }

                        if (Income.BasementPrice.ToString().Length == 12)
                        {
                            gameObject.GetComponent<Text>().text = (Income.BasementPrice / 1000000000f).ToString("F0") + "B";
                        }

                        if (Income.BasementPrice.ToString().Length == 11)
                        {
                            gameObject.GetComponent<Text>().text = (Income.BasementPrice / 1000000000f).ToString("F1") + "B";
                        }

                        if (Income.BasementPrice.ToString().Length == 10)
                        {
                            gameObject.GetComponent<Text>().text = (Income.BasementPrice / 1000000000f).ToString("F2") + "B";
                        }

                        if (Income.BasementPrice.ToString().Length == 9)
                        {
                            gameObject.GetComponent<Text>().text = (Income.BasementPrice / 1000000f).ToString("F0") + "M";
                        }

                        if (Income.BasementPrice.ToString().Length == 8)
                        {
                            gameObject.GetComponent<Text>().text = (Income.BasementPrice / 1000000f).ToString("F1") + "M";
                        }

                        if (Income.BasementPrice.ToString().Length == 7)
                        {
                            gameObject.GetComponent<Text>().text = (Income.BasementPrice / 1000000f).ToString("F2") + "M";
                        }

                        if (Income.BasementPrice.ToString().Length == 6)
                        {
                            gameObject.GetComponent<Text>().text = (Income.BasementPrice / 1000f).ToString("F0") + "K";
                        }

                        if (Income.BasementPrice.ToString().Length == 5)
                        {
                            gameObject.GetComponent<Text>().text = (Income.BasementPrice / 1000f).ToString("F1") + "K";
                        }

                        if (Income.BasementPrice.ToString().Length == 4)
                        {
                            gameObject.GetComponent<Text>().text = (Income.BasementPrice / 1000f).ToString("F2") + "K";
                        }

                        if (Income.BasementPrice.ToString().Length < 4)
                        {
                            gameObject.GetComponent<Text>().text = Income.BasementPrice.ToString("F0");
                        }

                    }
                }
                else
                {
                    gameObject.GetComponent<Text>().text = string.Empty;
                }
            }

            // Same format for the apartment. The full price shows only when the apartment is
            // affordable and the basement is at level 10.
            if (ButtonName == "ApartmentPrice")
            {
                if (Income.Apartment < 10)
                {
                    if ((float)Mechanics.Currency >= Income.ApartmentPrice && Income.Basement >= 10)
                    {
                        gameObject.GetComponent<Text>().text = Income.ApartmentPrice.ToString();
                    }
                    else
                    {
                        if (Income.ApartmentPrice.ToString().Length == 15)
                        {
                            gameObject.GetComponent<Text>().text = (Income.ApartmentPrice / 1000000000000f).ToString("F0") + "T";
                        }

                        if (Income.ApartmentPrice.ToString().Length == 14)
                        {
                            gameObject.GetComponent<Text>().text = (Income.ApartmentPrice / 1000000000000f).ToString("F1") + "T";
                        }

                        if (Income.ApartmentPrice.ToString().Length == 13)
                        {
                            gameObject.GetComponent<Text>().text = (Income.ApartmentPrice / 1000000000000f).ToString("F2") + "T";
                        }

                        if (Income.ApartmentPrice.ToString().Length == 12)
                        {
                            gameObject.GetComponent<Text>().text = (Income.ApartmentPrice / 1000000000f).ToString("F0") + "B";
                        }

                        if (Income.ApartmentPrice.ToString().Length == 11)
                        {
                            gameObject.GetComponent<Text>().text = (Income.ApartmentPrice / 1000000000f).ToString("F1") + "B";
                        }

                        if (Income.ApartmentPrice.ToString().Length == 10)
                        {
                            gameObject.GetComponent<Text>().text = (Income.ApartmentPrice / 1000000000f).ToString("F2") + "B";
                        }

                        if (Income.ApartmentPrice.ToString().Length == 9)
                        {
                            gameObject.GetComponent<Text>().text = (Income.ApartmentPrice / 1000000f).ToString("F0") + "M";
                        }

                        if (Income.ApartmentPrice.ToString().Length == 8)
                        {
                            gameObject.GetComponent<Text>().text = (Income.ApartmentPrice / 1000000f).ToString("F1") + "M";
                        }

                        if (Income.ApartmentPrice.ToString().Length == 7)
                        {
                            gameObject.GetComponent<Text>().text = (Income.ApartmentPrice / 1000000f).ToString("F2") + "M";
                        }

                        if (Income.ApartmentPrice.ToString().Length == 6)
                        {
                            gameObject.GetComponent<Text>().text = (Income.ApartmentPrice / 1000f).ToString("F0") + "K";
                        }

                        if (Income.ApartmentPrice.ToString().Length == 5)
                        {
                            gameObject.GetComponent<Text>().text = (Income.ApartmentPrice / 1000f).ToString("F1") + "K";
                        }

                        if (Income.ApartmentPrice.ToString().Length == 4)
                        {
                            gameObject.GetComponent<Text>().text = (Income.ApartmentPrice / 1000f).ToString("F2") + "K";
                        }

                        if (Income.ApartmentPrice.ToString().Length < 4)
                        {
                            gameObject.GetComponent<Text>().text = Income.ApartmentPrice.ToString("F0");
                        }

                    }
                }
                else
                {
                    gameObject.GetComponent<Text>().text = string.Empty;
                }
            }

            // Office label: the full price shows once the office is affordable and the apartment
            // is at level 10.
            if (ButtonName == "OfficePrice")
            {
                if (Income.Office < 10)
                {
                    if ((float)Mechanics.Currency >= Income.OfficePrice && Income.Apartment >= 10)
                    {
                        gameObject.GetComponent<Text>().text = Income.OfficePrice.ToString();
                    }

                    else
                    {
                        if (Income.OfficePrice.ToString().Length == 15)
                        {
                            gameObject.GetComponent<Text>().text = (Income.OfficePrice / 1000000000000f).ToString("F0") + "T";
                        }

                        if (Income.OfficePrice.ToString().Length == 14)
                        {
                            gameObject.GetComponent<Text>().text = (Income.OfficePrice / 1000000000000f).ToString("F1") + "T";
                        }

                        if (Income.OfficePrice.ToString().Length == 13)
                        {
                            gameObject.GetComponent<Text>().text = (Income.OfficePrice / 1000000000000f).ToString("F2") + "T";
                        }

                        if (Income.OfficePrice.ToString().Length == 12)
                        {
                            gameObject.GetComponent<Text>().text = (Income.OfficePrice / 1000000000f).ToString("F0") + "B";
                        }

                        if (Income.OfficePrice.ToString().Length == 11)
                        {
                            gameObject.GetComponent<Text>().text = (Income.OfficePrice / 1000000000f).ToString("F1") + "B";
                        }

                        if (Income.OfficePrice.ToString().Length == 10)
                        {
                            gameObject.GetComponent<Text>().text = (Income.OfficePrice / 1000000000f).ToString("F2") + "B";
                        }

                        if (Income.OfficePrice.ToString().Length == 9)
                        {
                            gameObject.GetComponent<Text>().text = (Income.OfficePrice / 1000000f).ToString("F0") + "M";
                        }

                        if (Income.OfficePrice.ToString().Length == 8)
                        {
                            gameObject.GetComponent<Text>().text = (Income.OfficePrice / 1000000f).ToString("F1") + "M";
                        }

                        if (Income.OfficePrice.ToString().Length == 7)
                        {
                            gameObject.GetComponent<Text>().text = (Income.OfficePrice / 1000000f).ToString("F2") + "M";
                        }

                        if (Income.OfficePrice.ToString().Length == 6)
                        {
                            gameObject.GetComponent<Text>().text = (Income.OfficePrice / 1000f).ToString("F0") + "K";
                        }

                        if (Income.OfficePrice.ToString().Length == 5)
                        {
                            gameObject.GetComponent<Text>().text = (Income.OfficePrice / 1000f).ToString("F1") + "K";
                        }

                        if (Income.OfficePrice.ToString().Length == 4)
                        {
                            gameObject.GetComponent<Text>().text = (Income.OfficePrice / 1000f).ToString("F2") + "K";
                        }

                        if (Income.OfficePrice.ToString().Length < 4)
                        {
                            gameObject.GetComponent<Text>().text = Income.OfficePrice.ToString("F0");
                        }

                    }
                }
                else
                {
                    gameObject.GetComponent<Text>().text = string.Empty;
                }
            }

            // HQ label: the full price shows once the HQ is affordable and the office is at level
            // 10.
            if (ButtonName == "HQPrice")
            {
                if (Income.HQ < 10)
                {
                    if ((float)Mechanics.Currency >= Income.HQPrice && Income.Office >= 10)
                    {
                        gameObject.GetComponent<Text>().text = Income.HQPrice.ToString();
                    }

                    else
                    {
                        if (Income.HQPrice.ToString().Length == 15)
                        {
                            gameObject.GetComponent<Text>().text = (Income.HQPrice / 1000000000000f).ToString("F0") + "T";
                        }

                        if (Income.HQPrice.ToString().Length == 14)
                        {
                            gameObject.GetComponent<Text>().text = (Income.HQPrice / 1000000000000f).ToString("F1") + "T";
                        }

                        if (Income.HQPrice.ToString().Length == 13)
                        {
                            gameObject.GetComponent<Text>().text = (Income.HQPrice / 1000000000000f).ToString("F2") + "T";
                        }

                        if (Income.HQPrice.ToString().Length == 12)
                        {
                            gameObject.GetComponent<Text>().text = (Income.HQPrice / 1000000000f).ToString("F0") + "B";
                        }

                        if (Income.HQPrice.ToString().Length == 11)
                        {
                            gameObject.GetComponent<Text>().text = (Income.HQPrice / 1000000000f).ToString("F1") + "B";
                        }

                        if (Income.HQPrice.ToString().Length == 10)
                        {
                            gameObject.GetComponent<Text>().text = (Income.HQPrice / 1000000000f).ToString("F2") + "B";
                        }

                        if (Income.HQPrice.ToString().Length == 9)
                        {
                            gameObject.GetComponent<Text>().text = (Income.HQPrice / 1000000f).ToString("F0") + "M";
                        }

                        if (Income.HQPrice.ToString().Length == 8)
                        {
                            gameObject.GetComponent<Text>().text = (Income.HQPrice / 1000000f).ToString("F1") + "M";
                        }

                        if (Income.HQPrice.ToString().Length == 7)
                        {
                            gameObject.GetComponent<Text>().text = (Income.HQPrice / 1000000f).ToString("F2") + "M";
                        }

                        if (Income.HQPrice.ToString().Length == 6)
                        {
                            gameObject.GetComponent<Text>().text = (Income.HQPrice / 1000f).ToString("F0") + "K";
                        }

                        if (Income.HQPrice.ToString().Length == 5)
                        {
                            gameObject.GetComponent<Text>().text = (Income.HQPrice / 1000f).ToString("F1") + "K";
                        }

                        if (Income.HQPrice.ToString().Length == 4)
                        {
                            gameObject.GetComponent<Text>().text = (Income.HQPrice / 1000f).ToString("F2") + "K";
                        }

                        if (Income.HQPrice.ToString().Length < 4)
                        {
                            gameObject.GetComponent<Text>().text = Income.HQPrice.ToString("F0");
                        }

                    }
                }
                else
                {
                    gameObject.GetComponent<Text>().text = string.Empty;
                }
            }

            // The room 5 to 8 labels use the same format against Mechanics.Currency2. The full
            // price shows whenever it is affordable, with no unlock test.
            if (ButtonName == "Room5Price")
            {
                if (Income.Room5 < 10)
                {
                    if ((float)Mechanics.Currency2 >= Income.Room5Price)
                    {
                        gameObject.GetComponent<Text>().text = Income.Room5Price.ToString();
                    }
                    else
                    {
                        if (Income.Room5Price.ToString().Length == 15)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room5Price / 1000000000000f).ToString("F0") + "T";
                        }

                        if (Income.Room5Price.ToString().Length == 14)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room5Price / 1000000000000f).ToString("F1") + "T";
                        }

                        if (Income.Room5Price.ToString().Length == 13)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room5Price / 1000000000000f).ToString("F2") + "T";
                        }

                        if (Income.Room5Price.ToString().Length == 12)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room5Price / 1000000000f).ToString("F0") + "B";
                        }

                        if (Income.Room5Price.ToString().Length == 11)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room5Price / 1000000000f).ToString("F1") + "B";
                        }

                        if (Income.Room5Price.ToString().Length == 10)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room5Price / 1000000000f).ToString("F2") + "B";
                        }

                        if (Income.Room5Price.ToString().Length == 9)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room5Price / 1000000f).ToString("F0") + "M";
                        }

                        if (Income.Room5Price.ToString().Length == 8)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room5Price / 1000000f).ToString("F1") + "M";
                        }

                        if (Income.Room5Price.ToString().Length == 7)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room5Price / 1000000f).ToString("F2") + "M";
                        }

                        if (Income.Room5Price.ToString().Length == 6)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room5Price / 1000f).ToString("F0") + "K";
                        }

                        if (Income.Room5Price.ToString().Length == 5)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room5Price / 1000f).ToString("F1") + "K";
                        }

                        if (Income.Room5Price.ToString().Length == 4)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room5Price / 1000f).ToString("F2") + "K";
                        }

                        if (Income.Room5Price.ToString().Length < 4)
                        {
                            gameObject.GetComponent<Text>().text = Income.Room5Price.ToString("F0");
                        }

                    }
                }

                else
                {
                    gameObject.GetComponent<Text>().text = string.Empty;
                }
            }

            if (ButtonName == "Room6Price")
            {
                if (Income.Room6 < 10)
                {
                    if ((float)Mechanics.Currency2 >= Income.Room6Price)
                    {
                        gameObject.GetComponent<Text>().text = Income.Room6Price.ToString();
                    }
                    else
                    {
                        if (Income.Room6Price.ToString().Length == 15)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room6Price / 1000000000000f).ToString("F0") + "T";
                        }

                        if (Income.Room6Price.ToString().Length == 14)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room6Price / 1000000000000f).ToString("F1") + "T";
                        }

                        if (Income.Room6Price.ToString().Length == 13)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room6Price / 1000000000000f).ToString("F2") + "T";
                        }

                        if (Income.Room6Price.ToString().Length == 12)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room6Price / 1000000000f).ToString("F0") + "B";
                        }

                        if (Income.Room6Price.ToString().Length == 11)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room6Price / 1000000000f).ToString("F1") + "B";
                        }

                        if (Income.Room6Price.ToString().Length == 10)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room6Price / 1000000000f).ToString("F2") + "B";
                        }

                        if (Income.Room6Price.ToString().Length == 9)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room6Price / 1000000f).ToString("F0") + "M";
                        }

                        if (Income.Room6Price.ToString().Length == 8)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room6Price / 1000000f).ToString("F1") + "M";
                        }

                        if (Income.Room6Price.ToString().Length == 7)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room6Price / 1000000f).ToString("F2") + "M";
                        }

                        if (Income.Room6Price.ToString().Length == 6)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room6Price / 1000f).ToString("F0") + "K";
                        }

                        if (Income.Room6Price.ToString().Length == 5)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room6Price / 1000f).ToString("F1") + "K";
                        }

                        if (Income.Room6Price.ToString().Length == 4)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room6Price / 1000f).ToString("F2") + "K";
                        }

                        if (Income.Room6Price.ToString().Length < 4)
                        {
                            gameObject.GetComponent<Text>().text = Income.Room6Price.ToString("F0");
                        }

                    }
                }

                else
                {
                    gameObject.GetComponent<Text>().text = string.Empty;
                }
            }

            if (ButtonName == "Room7Price")
            {
                if (Income.Room7 < 10)
                {
                    if ((float)Mechanics.Currency2 >= Income.Room7Price)
                    {
                        gameObject.GetComponent<Text>().text = Income.Room7Price.ToString();
                    }
                    else
                    {
                        if (Income.Room7Price.ToString().Length == 15)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room7Price / 1000000000000f).ToString("F0") + "T";
                        }

                        if (Income.Room7Price.ToString().Length == 14)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room7Price / 1000000000000f).ToString("F1") + "T";
                        }

                        if (Income.Room7Price.ToString().Length == 13)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room7Price / 1000000000000f).ToString("F2") + "T";
                        }

                        if (Income.Room7Price.ToString().Length == 12)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room7Price / 1000000000f).ToString("F0") + "B";
                        }

                        if (Income.Room7Price.ToString().Length == 11)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room7Price / 1000000000f).ToString("F1") + "B";
                        }

                        if (Income.Room7Price.ToString().Length == 10)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room7Price / 1000000000f).ToString("F2") + "B";
                        }

                        if (Income.Room7Price.ToString().Length == 9)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room7Price / 1000000f).ToString("F0") + "M";
                        }

                        if (Income.Room7Price.ToString().Length == 8)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room7Price / 1000000f).ToString("F1") + "M";
                        }

                        if (Income.Room7Price.ToString().Length == 7)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room7Price / 1000000f).ToString("F2") + "M";
                        }

                        if (Income.Room7Price.ToString().Length == 6)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room7Price / 1000f).ToString("F0") + "K";
                        }

                        if (Income.Room7Price.ToString().Length == 5)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room7Price / 1000f).ToString("F1") + "K";
                        }

                        if (Income.Room7Price.ToString().Length == 4)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room7Price / 1000f).ToString("F2") + "K";
                        }

                        if (Income.Room7Price.ToString().Length < 4)
                        {
                            gameObject.GetComponent<Text>().text = Income.Room7Price.ToString("F0");
                        }
                    }
                }

                else
                {
                    gameObject.GetComponent<Text>().text = string.Empty;
                }
            }

            if (ButtonName == "Room8Price")
            {
                if (Income.Room8 < 10)
                {
                    if ((float)Mechanics.Currency2 >= Income.Room8Price)
                    {
                        gameObject.GetComponent<Text>().text = Income.Room8Price.ToString();
                    }
                    else
                    {
                        if (Income.Room8Price.ToString().Length == 15)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room8Price / 1000000000000f).ToString("F0") + "T";
                        }

                        if (Income.Room8Price.ToString().Length == 14)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room8Price / 1000000000000f).ToString("F1") + "T";
                        }

                        if (Income.Room8Price.ToString().Length == 13)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room8Price / 1000000000000f).ToString("F2") + "T";
                        }

                        if (Income.Room8Price.ToString().Length == 12)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room8Price / 1000000000f).ToString("F0") + "B";
                        }

                        if (Income.Room8Price.ToString().Length == 11)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room8Price / 1000000000f).ToString("F1") + "B";
                        }

                        if (Income.Room8Price.ToString().Length == 10)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room8Price / 1000000000f).ToString("F2") + "B";
                        }

                        if (Income.Room8Price.ToString().Length == 9)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room8Price / 1000000f).ToString("F0") + "M";
                        }

                        if (Income.Room8Price.ToString().Length == 8)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room8Price / 1000000f).ToString("F1") + "M";
                        }

                        if (Income.Room8Price.ToString().Length == 7)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room8Price / 1000000f).ToString("F2") + "M";
                        }

                        if (Income.Room8Price.ToString().Length == 6)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room8Price / 1000f).ToString("F0") + "K";
                        }

                        if (Income.Room8Price.ToString().Length == 5)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room8Price / 1000f).ToString("F1") + "K";
                        }

                        if (Income.Room8Price.ToString().Length == 4)
                        {
                            gameObject.GetComponent<Text>().text = (Income.Room8Price / 1000f).ToString("F2") + "K";
                        }

                        if (Income.Room8Price.ToString().Length < 4)
                        {
                            gameObject.GetComponent<Text>().text = Income.Room8Price.ToString("F0");
                        }

                    }
                }
                else
                {
                    gameObject.GetComponent<Text>().text = string.Empty;
                }
            }

            ////////////////////////////// END PRICES ///////////////////////////////////

            if (ButtonName == "BasementLevel")
            {
                // Basement level label and picture; the text reads count/10, for example 4/10. The
                // picture is Locked0 with fewer than 3 beggars, and Unlocked with at least 3
                // beggars and no level. It is Basement_0 for levels 1 to 4 and Basement_1 for 5 to
                // 9. At level 10 it is Basement_2 or Basement_3, depending on whether the
                // apartment has a level. The built stages test for exactly 3 beggars.
                if (GameObject.Find("BasementImage") != null)
                {
                    gameObject.GetComponent<Text>().text = Income.Basement + "/10";

                    if (Income.Beggars < 3)
                    {
                        GameObject.Find("BasementImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Locked0");
                    }

                    if (Income.Beggars >= 3 && Income.Basement <= 0)
                    {
                        GameObject.Find("BasementImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unlocked");
                    }

                    if (Income.Basement > 0 && Income.Basement < 5 && Income.Beggars == 3)
                    {
                        GameObject.Find("BasementImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Basement_0");
                    }

                    if (Income.Basement >= 5 && Income.Basement < 10 && Income.Beggars == 3)
                    {
                        GameObject.Find("BasementImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Basement_1");
                    }

                    if (Income.Basement >= 10 && Income.Beggars == 3 && Income.Apartment <= 0)
                    {
                        GameObject.Find("BasementImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Basement_2");
                    }

                    if (Income.Basement >= 10 && Income.Beggars == 3 && Income.Apartment > 0)
                    {
                        GameObject.Find("BasementImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Basement_3");
                    }
                }
            }

            if (ButtonName == "ApartmentLevel")
            {
                if (GameObject.Find("ApartmentImage") != null)
                {
                    // The apartment picture is Locked until the basement reaches 10, then Unlocked
                    // until its first level. After that it is staged by its own level at 1 to 4, 5
                    // to 9 and 10, with the last stage depending on whether the office has a
                    // level.
                    gameObject.GetComponent<Text>().text = Income.Apartment + "/10";

                    if (Income.Basement < 10)
                    {
                        GameObject.Find("ApartmentImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Locked");
                    }

                    if (Income.Basement >= 10 && Income.Apartment <= 0)
                    {
                        GameObject.Find("ApartmentImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unlocked");
                    }

                    if (Income.Apartment > 0 && Income.Apartment < 5)
                    {
                        GameObject.Find("ApartmentImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Apartment_0");
                    }

                    if (Income.Apartment >= 5 && Income.Apartment < 10)
                    {
                        GameObject.Find("ApartmentImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Apartment_1");
                    }

                    if (Income.Apartment >= 10 && Income.Basement >= 10 && Income.Office <= 0)
                    {
                        GameObject.Find("ApartmentImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Apartment_2");
                    }

                    if (Income.Apartment >= 10 && Income.Basement >= 10 && Income.Office > 0)
                    {
                        GameObject.Find("ApartmentImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Apartment_3");
                    }
                }
            }

            if (ButtonName == "OfficeLevel")
            {
                if (GameObject.Find("OfficeImage") != null)
                {
                    gameObject.GetComponent<Text>().text = Income.Office + "/10";

                    if (Income.Apartment < 10)
                    {
                        GameObject.Find("OfficeImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Locked");
                    }

                    if (Income.Apartment >= 10 && Income.Office <= 0)
                    {
                        GameObject.Find("OfficeImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unlocked");
                    }

                    // The first office levels also set the apartment picture to its final stage.
                    // ApartmentImage must be active at that time, or Find returns null and the
                    // call throws.
                    if (Income.Office > 0 && Income.Office < 5)
                    {
                        GameObject.Find("ApartmentImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Apartment_3");
                        GameObject.Find("OfficeImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Office_0");
                    }

                    if (Income.Office >= 5 && Income.Office < 10)
                    {
                        GameObject.Find("OfficeImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Office_1");
                    }

                    if (Income.Office >= 10 && Income.Apartment >= 10 && Income.HQ <= 0)
                    {
                        GameObject.Find("OfficeImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Office_2");
                    }

                    if (Income.Office >= 10 && Income.Apartment >= 10 && Income.HQ > 0)
                    {
                        GameObject.Find("OfficeImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Office_3");
                    }

                }
            }

            if (ButtonName == "HQLevel")
            {
                if (GameObject.Find("HQImage") != null)
                {
                    gameObject.GetComponent<Text>().text = Income.HQ + "/10";

                    if (Income.Office < 10)
                    {
                        GameObject.Find("HQImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Locked");
                    }

                    if (Income.Office >= 10 && Income.HQ <= 0)
                    {
                        GameObject.Find("HQImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unlocked");
                    }

                    // Likewise, the first HQ levels set the office picture to Office_3, so
                    // OfficeImage must be active then.
                    if (Income.HQ > 0 && Income.HQ < 5)
                    {
                        GameObject.Find("OfficeImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Office_3");
                        GameObject.Find("HQImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/HQ_0");
                    }

                    if (Income.HQ >= 5 && Income.HQ < 10)
                    {
                        GameObject.Find("HQImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/HQ_1");
                    }

                    if (Income.HQ >= 10)
                    {
                        GameObject.Find("HQImage").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/HQ_2");
                    }
                }
            }

            if (ButtonName == "Room5Level")
            {
                if (GameObject.Find("Room5Image") != null)
                {
                    // Room 5 has no locked stage. With no level it shows Unlocked, then CC_1, CC_2
                    // and CC_3 for levels 1 to 4, 5 to 9 and 10.
                    gameObject.GetComponent<Text>().text = Income.Room5 + "/10";
                    
                    if (Income.Room5 <= 0)
                    {
                        GameObject.Find("Room5Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unlocked");
                    }
                        
                    if (Income.Room5 > 0 && Income.Room5 < 5)
                    {
                        GameObject.Find("Room5Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/CC_1");
                    }

                    if (Income.Room5 >= 5 && Income.Room5 < 10)
                    {
                        GameObject.Find("Room5Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/CC_2");
                    }

                    if (Income.Room5 >= 10)
                    {
                        GameObject.Find("Room5Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/CC_3");
                    }
                }
            }

            if (ButtonName == "Room6Level")
            {
                if (GameObject.Find("Room6Image") != null)
                {
                    gameObject.GetComponent<Text>().text = Income.Room6 + "/10";
                    // Rooms 6 to 8 show as locked until room 5 has been bought, then the next
                    // checks show them unlocked or built.
                    if (Income.Room5 <= 0)
                    {
                        GameObject.Find("Room6Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Locked");
                    }

                    if (Income.Room6 <= 0 && Income.Room5 > 0)
                    {
                        GameObject.Find("Room6Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unlocked");
                    }

                    if (Income.Room6 > 0 && Income.Room6 < 5)
                    {
                        GameObject.Find("Room6Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/LS_1");
                    }

                    if (Income.Room6 >= 5 && Income.Room6 < 10)
                    {
                        GameObject.Find("Room6Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/LS_2");
                    }

                    if (Income.Room6 >= 10)
                    {
                        GameObject.Find("Room6Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/LS_3");
                    }
                }
            }

            if (ButtonName == "Room7Level")
            {
                if (GameObject.Find("Room7Image") != null)
                {
                    // Room 7 follows the same locking rule as room 6, with the SV pictures for its
                    // three stages.
                    gameObject.GetComponent<Text>().text = Income.Room7 + "/10";

                    if (Income.Room5 <= 0)
                    {
                        GameObject.Find("Room7Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Locked");
                    }

                    if (Income.Room7 <= 0 && Income.Room5 > 0)
                    {
                        GameObject.Find("Room7Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unlocked");
                    }

                    if (Income.Room7 > 0 && Income.Room7 < 5)
                    {
                        GameObject.Find("Room7Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/SV_1");
                    }

                    if (Income.Room7 >= 5 && Income.Room7 < 10)
                    {
                        GameObject.Find("Room7Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/SV_2");
                    }

                    if (Income.Room7 >= 10)
                    {
                        GameObject.Find("Room7Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/SV_3");
                    }
                }
            }

            if (ButtonName == "Room8Level")
            {
                if (GameObject.Find("Room8Image") != null)
                {
                    // Room 8 follows the same rule, with the CEO pictures for its three stages.
                    gameObject.GetComponent<Text>().text = Income.Room8 + "/10";

                    if (Income.Room5 <= 0)
                    {
                        GameObject.Find("Room8Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Locked");
                    }

                    if (Income.Room8 <= 0 && Income.Room5 > 0)
                    {
                        GameObject.Find("Room8Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/Unlocked");
                    }

                    if (Income.Room8 > 0 && Income.Room8 < 5)
                    {
                        GameObject.Find("Room8Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/CEO_1");
                    }

                    if (Income.Room8 >= 5 && Income.Room8 < 10)
                    {
                        GameObject.Find("Room8Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/CEO_2");
                    }

                    if (Income.Room8 >= 10)
                    {
                        GameObject.Find("Room8Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Rooms/CEO_3");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Plays the tap clip at half volume through the AudioSource on the object named Main Camera,
    /// unless sound effects are muted or the achievements panel is open. OnMouseUp calls it for
    /// objects with Click set.
    /// </summary>
    void ClickSFX()
    {
        if (GameManager.MutedSFX == false && Swipe.Achievements == false)
        {
            GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Tap, 0.5f);
        }
    }

    /// <summary>
    /// Fires on press rather than release, and only for objects tagged Collect. It raises the bonus
    /// through the BonusMode component on the object named BonusMode, plays the coin clip at volume
    /// 0.2, and then destroys the collectable.
    /// </summary>
    void OnMouseDown()
    {
        if (gameObject.tag == "Collect")
        {
            GameObject.Find("BonusMode").GetComponent<BonusMode>().Up();
            GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Coin3, 0.2f);
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Handles a tap on release. It is a flat list of independent if blocks, so every block whose
    /// name and flag tests match runs in one call, in file order. Most actions sit inside the
    /// Swipe.Loading == false block and do nothing while the loading screen is up.
    /// </summary>
    void OnMouseUp()
    {
        if (Click == true)
        {
            ClickSFX();
        }

        if (PolicyButton == true)
        {
            Application.OpenURL("http://studio.example/Indie_Game_Dev_Privacy_Policy.html");
        }

        // An NPC tap first shrinks its collider to zero so it cannot be tapped again. The reward
        // depends on which child is present: Random.Range with int bounds gives 1 to 34 coins or 1
        // to 4 jewels, multiplied by Income.Level when it is above 0. For example, a roll of 20 at
        // level 3 pays 60 coins. The first child is then destroyed.
        if (NPC == true)
        {
            gameObject.GetComponent<BoxCollider2D>().size = new Vector3(0, 0, 0);
            if (gameObject.transform.Find("Coins"))
            {
                float Gain = Random.Range(1, 35);
                if (Income.Level > 0)
                {
                    Gain *= Income.Level;
                }

                Mechanics.Currency += (decimal)Gain;
                Destroy(transform.GetChild(0).gameObject);
            }

            if (gameObject.transform.Find("Jewels"))
            {
                float Gain = Random.Range(1, 5);
                if (Income.Level > 0)
                {
                    Gain *= Income.Level;
                }

                Income.Jewels += Gain;
                Destroy(transform.GetChild(0).gameObject);
            }
        }

        // Switching rooms swaps the two room views, recolours the text on the object named
        // Currency, and records the open room in GameManager.RoomOpen, which FixedUpdate uses for
        // the currency icon.
        if (ButtonName == "NextRoomButton")
        {
            Room1.SetActive(false);
            Room2.SetActive(true);
            GameObject.Find("Currency").GetComponent<Text>().color = new Color32(148, 120, 38, 255);
            GameManager.RoomOpen = 2;
        }

        if (ButtonName == "PreviousRoomButton")
        {
            Room1.SetActive(true);
            Room2.SetActive(false);
            GameObject.Find("Currency").GetComponent<Text>().color = new Color32(235, 228, 106, 255);
            GameManager.RoomOpen = 1;
        }

        // Flips MutedSFX; the toggle sprite updates on the next FixedUpdate.
        if (ButtonName == "MuteSFX")
        {
            if (GameManager.MutedSFX == false)
            {
                GameManager.MutedSFX = true;
            }

            else if (GameManager.MutedSFX == true)
            {
                GameManager.MutedSFX = false;
            }
        }

        // Credits start only when credits, settings and achievements are all closed. FixedUpdate
        // then rolls the text and clears the flag when it ends.
        if (ButtonName == "CreditsButton" && GameManager.Credits == false && Swipe.Settings == false && Swipe.Achievements == false)
        {
            if (CreditsUI != null)
            {
                CreditsUI.SetActive(true);
            }

            GameManager.Credits = true;
        }

        // Flips MutedMusic; the ElevatorMusic object stops or restarts its source on its next
        // FixedUpdate.
        if (ButtonName == "MuteMusic")
        {
            if (GameManager.MutedMusic == false)
            {
                GameManager.MutedMusic = true;
            }

            else if (GameManager.MutedMusic == true)
            {
                GameManager.MutedMusic = false;
            }
        }

        if (ButtonName == "TabSwiping")
        {
            if (Swipe.TabSwiping == false)
            {
                Swipe.TabSwiping = true;
            }

            else if (Swipe.TabSwiping == true)
            {
                Swipe.TabSwiping = false;
            }
        }

        // While the level cutscene runs, a tap on any object with this component ends it by
        // clearing LvlCut and Cutscene.
        if (Cutscene == true)
        {
            if (LvlCut == true)
            {
                LvlCut = false;
                Cutscene = false;
            }
        }

        // Play button routing. From the Menu scene it loads Game. Elsewhere, players below level 5
        // reload Game and players at level 5 or above go to Menu. For example, a level 7 player in
        // Game is sent to Menu, and this code leaves the GameManager object in place.
        if (ButtonName == "PlayButton" && Swipe.Loading == false)
        {
            // As in the preloader, a GameManager left over from an earlier scene is removed before
            // the game scene loads again.
            if (GameObject.Find("GameManager") && (SceneManager.GetActiveScene().name == "Menu" || Income.Level < 5))
            {
                Destroy(GameObject.Find("GameManager"));
            }

            if (SceneManager.GetActiveScene().name == "Menu")
            {
                SceneManager.LoadScene("Game");
            }

            else
            {
                if (Income.Level < 5)
                {
                    if (SceneManager.GetActiveScene().name != "Menu")
                    {
                        SceneManager.LoadScene("Game");
                    }
                }

                if (Income.Level >= 5)
                {
                    if (SceneManager.GetActiveScene().name != "Menu")
                    {
                        SceneManager.LoadScene("Menu");
                    }
                }
            }
        }

        // Opens the mini game when the bonus is unused today, without stamping BonusMode; the
        // stamp comes later from the CloseMiniGame handling in FixedUpdate. MiniGameUI must be set
        // on this object.
        if (ButtonName == "MainMenuButton" && Swipe.Loading == false && GameManager.BonusMode.Date != System.DateTime.Today)
        {
            MiniGameOpen = true;
            MiniGameUI.SetActive(true);
        }

        // Opens the Converter scene with no other change of state.
        if (ButtonName == "ConverterButton" && Swipe.Loading == false)
        {
            SceneManager.LoadScene("Converter");
        }

        // The daily button stamps BonusMode at once, so the button fades on the next step and a
        // second tap on the same day is ignored.
        if (ButtonName == "DailyButton" && Swipe.Loading == false && GameManager.BonusMode.Date != System.DateTime.Today)
        {
            GameManager.BonusMode = System.DateTime.Now;
            MiniGameOpen = true;
            MiniGameUI.SetActive(true);
        }

        // Every action below is ignored while the loading flag is set.
        if (Swipe.Loading == false)
        {
            // Menu panels open only when no other menu is up. Setting Swipe.MenuOpen then blocks
            // the other panel buttons until a tap such as CloseButton clears it.
            if (ButtonName == "AchievementsButton" && Swipe.MenuOpen == false && GameManager.Credits == false && Swipe.Settings == false)
            {
                Swipe.Achievements = true;
                Swipe.MenuOpen = true;
            }

            if (ButtonName == "DailyTrackerButton" && Swipe.MenuOpen == false)
            {
                Swipe.DailyTracker = true;
                Swipe.MenuOpen = true;

            }

            if (ButtonName == "ResetUIButton" && Swipe.MenuOpen == false && GameManager.Credits == false)
            {
                Swipe.Resets = true;
                Swipe.MenuOpen = true;
            }

            // Opens the developer's store listing in the browser; the social and feedback buttons
            // below open their pages the same way.
            if (ButtonName == "MoreGamesButton" && Swipe.MenuOpen == false && GameManager.Credits == false && Swipe.Settings == false)
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");
            }

            if (ButtonName == "FacebookButton")
            {
                Application.OpenURL("https://www.facebook.com/SampleStudioOfficial/");
            }

            if (ButtonName == "TwitterButton")
            {
                Application.OpenURL("https://twitter.com/SampleStudioDev");
            }

            if (ButtonName == "DiscordButton")
            {
                Application.OpenURL("https://discord.gg/example");
            }

            if (ButtonName == "FeedbackButton")
            {
                Application.OpenURL("http://www.studio.example/contact/");
            }

            // Patch notes open the same way as achievements, and FixedUpdate shows the panel on
            // screen 3.
            if (ButtonName == "PatchNotesButton" && Swipe.MenuOpen == false && Swipe.Settings == false)
            {
                Swipe.PatchNotes = true;
                Swipe.MenuOpen = true;
            }

            // Settings use their own flag rather than Swipe.MenuOpen; the other buttons test
            // Swipe.Settings to stay closed while it is up.
            if (ButtonName == "SettingsButton" && Swipe.MenuOpen == false && Cutscene == false && GameManager.Credits == false && Swipe.Settings == false)
            {
                Swipe.Settings = true;
            }

            // Picks one of the four advert offers. Random.Range(1, 5) with int bounds returns 1 to
            // 4, which matches the cases FixedUpdate writes into the prompt.
            if (ButtonName == "AdvertButton")
            {
                Swipe.Adverts = true;
                AdvertID = Random.Range(1, 5);
            }

            // Claiming the daily reward closes the menu and sets GameManager.Claimed, one of the
            // conditions for the beggar button to appear.
            if (ButtonName == "ClaimButton" && Cutscene == false)
            {
                if (NewDay == true)
                {
                    NewDay = false;
                }

                NewDay = false;
                Swipe.MenuOpen = false;
                GameManager.Claimed = true;
            }

            // Reset closes the reset and settings panels, zeroes the office and offline incomes
            // held in GameManager, and then calls Income.Reset.
            if (ButtonName == "ResetButton")
            {
                Swipe.Resets = false;
                Swipe.MenuOpen = false;
                Swipe.Settings = false;
                GameManager.OfficeIncomes = 0;
                GameManager.OfflineIncome = 0;
                Income.Reset();
            }

            // Shows the level-up dialog once Currency covers Income.XPNeeded; LevelUpConfirm or
            // LevelUpDecline hides it again. LvlCutscene comes from the Inspector, so nothing
            // happens if it is unset.
            if (ButtonName == "LevelUpButton" && (float)Mechanics.Currency >= Income.XPNeeded)
            {
                if (LvlCutscene != null)
                {
                    LvlCutscene.SetActive(true);
                    Mechanics.ShowingLvl = true;
                    LvlCutscene.SetActive(true);
                }
            }

            // Closing the offline panel clears Swipe.Offline and asks the GameManager component on
            // the object named GameManager to grant the offline income.
            if (ButtonName == "CloseOfflineButton")
            {
                Swipe.Offline = false;
                GameObject.Find("GameManager").GetComponent<GameManager>().GrantOfflineIncome();
            }

            // Outside the tutorial, CloseButton closes every panel and dialog by clearing all
            // their flags, and FixedUpdate then hides the matching objects. During the tutorial it
            // only advances GameManager.TutorialStage.
            if (ButtonName == "CloseButton")
            {
                if (GameManager.Tutorial == false)
                {
                    // This test must come before Swipe.Adverts is cleared below. Closing while the
                    // advert prompt is up sets AdOnCooldown, and once the flags are cleared that
                    // case can no longer be told apart.
                    if (Swipe.Adverts == true)
                    {
                        GameManager.AdOnCooldown = true;
                    }

                    Swipe.Achievements = false;
                    Swipe.Resets = false;
                    Swipe.DailyTracker = false;
                    Swipe.MoreGames = false;
                    Swipe.PatchNotes = false;
                    Swipe.Settings = false;
                    Swipe.Offline = false;
                    Swipe.Adverts = false;
                    Swipe.NewDay = false;
                    Swipe.MenuOpen = false;
                    GameManager.PerkOpen = false;
                    GameManager.ShowEarnings = false;
                    GameManager.AlreadyOwned = false;
                    GameManager.ConfirmBox = false;
                    GameManager.BuyJewels = false;
                    GameManager.ShopMenuOpen = false;
                    GameManager.AdWatched = true;
                    if (AdvertBox != null)
                    {
                        AdvertBox.SetActive(false);
                    }

                    if (BuyJewels != null)
                    {
                        BuyJewels.SetActive(false);
                    }
                }

                else
                {
                    GameManager.TutorialStage ++;
                }
            }

            // Closes the more games panel after opening the store listing.
            if (ButtonName == "MoreGamesUIButton")
            {
                Swipe.MoreGames = false;
                Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");
                Swipe.MenuOpen = false;
            }

            // Tab navigation, allowed only when no cutscene, mini game, panel, offline panel or
            // advert prompt is up; an open settings panel is closed instead of blocking.
            // Vector3.Lerp clamps t to the range 0 to 1, so t = 2 returns movePos and the camera
            // jumps straight to x = -6.5 for the shop. The tapping, rooms and menu tabs use 0, 6.5
            // and 12.8. ScreenNumber then drives FixedUpdate's screen switching.
            if (ButtonName == "ShopButton" && Cutscene == false && MiniGameOpen == false && Swipe.Achievements == false && Swipe.Resets == false && Swipe.DailyTracker == false && Swipe.MoreGames == false && Swipe.PatchNotes == false && Swipe.Offline == false && Swipe.Adverts == false)
            {
                if (BuyJewels != null)
                {
                    BuyJewels.SetActive(false);
                }

                if (Swipe.Settings == true)
                {
                    Swipe.Settings = false;
                }

                Swipe.MenuOpen = false;
                Vector3 movePos = new Vector3(-6.5f, 0f, -9.8f);
                Camera.main.transform.position = Vector3.Lerp(Camera.main.gameObject.transform.position, movePos, 2);
                Mechanics.ScreenNumber = 0;
            }

            // Same as the shop tab, for screen 1 at x = 0.
            if (ButtonName == "TappingButton" && Cutscene == false && MiniGameOpen == false && Swipe.Achievements == false && Swipe.Resets == false && Swipe.DailyTracker == false && Swipe.MoreGames == false && Swipe.PatchNotes == false && Swipe.Offline == false && Swipe.Adverts == false)
            {
                if (Swipe.Settings == true)
                {
                    Swipe.Settings = false;
                }

                Swipe.MenuOpen = false;
                Vector3 movePos = new Vector3(0f, 0f, -9.8f);
                Camera.main.transform.position = Vector3.Lerp(Camera.main.gameObject.transform.position, movePos, 2);
                Mechanics.ScreenNumber = 1;
            }

            // Same again, for screen 2 at x = 6.5.
            if (ButtonName == "RoomsButton" && Cutscene == false && MiniGameOpen == false && Swipe.Achievements == false && Swipe.Resets == false && Swipe.DailyTracker == false && Swipe.MoreGames == false && Swipe.PatchNotes == false && Swipe.Offline == false && Swipe.Adverts == false)
            {
                if (Swipe.Settings == true)
                {
                    Swipe.Settings = false;
                }

                Swipe.MenuOpen = false;
                Vector3 movePos = new Vector3(6.5f, 0f, -9.8f);
                Camera.main.transform.position = Vector3.Lerp(Camera.main.gameObject.transform.position, movePos, 2);
                Mechanics.ScreenNumber = 2;
            }

            // The menu tab differs in one way: an open settings panel blocks it instead of being
            // closed.
            if (ButtonName == "MenuButton" && Cutscene == false && MiniGameOpen == false && Swipe.Achievements == false && Swipe.Resets == false && Swipe.DailyTracker == false && Swipe.MoreGames == false && Swipe.PatchNotes == false && Swipe.Settings == false && Swipe.Offline == false && Swipe.Adverts == false)
            {
                Swipe.MenuOpen = false;
                Vector3 movePos = new Vector3(12.8f, 0f, -9.8f);
                Camera.main.transform.position = Vector3.Lerp(Camera.main.gameObject.transform.position, movePos, 2);
                Mechanics.ScreenNumber = 3;
            }

            // Buying a beggar spends BeggarPrice from Mechanics.Currency, adds one beggar, and
            // stores the price in the save data; the price itself is not changed here.
            if (ButtonName == "BeggarsButton" && Cutscene == false && MiniGameOpen == false && (float)Mechanics.Currency >= Income.BeggarPrice && Income.Beggars < 10)
            {
                Mechanics.Currency -= (decimal)Income.BeggarPrice;
                Income.Beggars++;
                SaveFiles.sf.beggarsprice = Income.BeggarPrice;
            }

            // In the tutorial, a tap on the black overlay advances to the next stage.
            if (ButtonName == "Black Screen" && GameManager.Tutorial == true)
            {
                GameManager.TutorialStage ++;
            }

            // Each of these blocks raises a room's level by one when Currency covers its price and
            // the level is below 10.
            if (ButtonName == "ApartmentButton" && (float)Mechanics.Currency >= Income.ApartmentPrice && Income.Apartment < 10)
            {
                Income.Apartment++;
            }

            if (ButtonName == "OfficeButton" && (float)Mechanics.Currency >= Income.OfficePrice && Income.Office < 10)
            {
                Income.Office++;
            }

            if (ButtonName == "HQButton" && (float)Mechanics.Currency >= Income.HQPrice && Income.HQ < 10)
            {
                Income.HQ++;
            }

            if (ButtonName == "Room5Button" && (float)Mechanics.Currency >= Income.Room5Price)
            {
                Income.Room5++;
            }

            // Passes the offer chosen by AdvertButton to AdMob.id, asks the AdMob component on the
            // object named GameManager to show a rewarded ad, and closes the prompt.
            if (ButtonName == "AdvertConfirmButton")
            {
                AdMob.id = AdvertID;
                GameObject.Find("GameManager").GetComponent<AdMob>().ShowRewardBasedAd();
                Swipe.Adverts = false;
            }

            // The earnings ad confirms use the fixed ids 2 and 5 instead of AdvertID. They also
            // mark the ad as watched and hide the earnings prompt.
            if (ButtonName == "AdvertConfirmButton2")
            {
                GameManager.AdWatched = true;
                GameManager.ShowEarnings = false;
                AdMob.id = 2;
                GameObject.Find("GameManager").GetComponent<AdMob>().ShowRewardBasedAd();
                Swipe.Adverts = false;
            }

            if (ButtonName == "AdvertConfirmButton5")
            {
                GameManager.AdWatched = true;
                GameManager.ShowEarnings = false;
                AdMob.id = 5;
                GameObject.Find("GameManager").GetComponent<AdMob>().ShowRewardBasedAd();
                Swipe.Adverts = false;
            }

            // The offline earnings ad uses id 6.
            if (ButtonName == "OfflineAdvertConfirm")
            {
                AdMob.id = 6;
                GameObject.Find("GameManager").GetComponent<AdMob>().ShowRewardBasedAd();
                Swipe.Adverts = false;
            }

            // AdvertBox comes from the Inspector and must be set on the AdOpen object.
            if (ButtonName == "AdOpen")
            {
                AdvertBox.SetActive(true);
            }

            // Basement purchase: plays the purchase clip, spends the price and raises the level.
            // It then multiplies the price by the new level times 15 and saves it. Starting from a
            // price of 100, the first level makes it 100 × 15 = 1500, the second 1500 × 30 =
            // 45000, and the third 45000 × 45 = 2025000.
            if (ButtonName == "BasementBuyButton" && Swipe.Adverts == false && (float)Mechanics.Currency >= Income.BasementPrice && Income.Basement < 10 && Income.Beggars >= 3)
            {
                if (GameManager.MutedSFX == false)
                {
                    GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Purchase, 0.25f);
                }
                Mechanics.Currency -= (decimal)Income.BasementPrice;
                Income.Basement++;
                Income.BasementPrice *= Income.Basement * 15;
                SaveFiles.sf.basementprice = Income.BasementPrice;
            }

            // Apartment, office and HQ purchases follow the same price rule, and each needs the
            // room below at level 10.
            if (ButtonName == "ApartmentBuyButton" && Swipe.Adverts == false && (float)Mechanics.Currency >= Income.ApartmentPrice && Income.Apartment < 10 && Income.Basement >= 10)
            {
                if (GameManager.MutedSFX == false)
                {
                    GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Purchase, 0.25f);
                }

                Mechanics.Currency -= (decimal)Income.ApartmentPrice;
                Income.Apartment++;
                Income.ApartmentPrice *= Income.Apartment * 15;
                SaveFiles.sf.apartmentprice = Income.ApartmentPrice;
            }

            if (ButtonName == "OfficeBuyButton" && Swipe.Adverts == false && (float)Mechanics.Currency >= Income.OfficePrice && Income.Office < 10 && Income.Apartment >= 10)
            {
                if (GameManager.MutedSFX == false)
                {
                    GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Purchase, 0.25f);
                }
                Mechanics.Currency -= (decimal)Income.OfficePrice;
                Income.Office++;
                Income.OfficePrice *= Income.Office * 15;
                SaveFiles.sf.officeprice = Income.OfficePrice;
            }

            if (ButtonName == "HQBuyButton" && Swipe.Adverts == false && (float)Mechanics.Currency >= Income.HQPrice && Income.HQ < 10 && Income.Office >= 10)
            {
                if (GameManager.MutedSFX == false)
                {
                    GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Purchase, 0.25f);
                }
                Mechanics.Currency -= (decimal)Income.HQPrice;
                Income.HQ++;
                Income.HQPrice *= Income.HQ * 15;
                SaveFiles.sf.hqprice = Income.HQPrice;
            }

            // The first room 5 level is not bought here: with no level yet, the unlock dialog
            // opens and UnlockConfirm makes the purchase. Later levels spend Room5Price in
            // Currency2 directly, and the price is not raised.
            if (ButtonName == "Room5BuyButton" && Swipe.Adverts == false && (float)Mechanics.Currency2 >= Income.Room5Price && Income.Room5 < 10)
            {
                if (Income.Room5 == 0)
                {
                    UnlockCutscene.SetActive(true);
                }

                else
                {
                    if (GameManager.MutedSFX == false)
                    {
                        GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Purchase, 0.25f);
                    }

                    Mechanics.Currency2 -= (decimal)Income.Room5Price;
                    Income.Room5++;
                }
            }

            // Confirms the room 5 unlock after checking the same affordability and level limit
            // again. It hides the dialog, spends Room5Price and grants the first level.
            if (ButtonName == "UnlockConfirm" && Swipe.Adverts == false && (float)Mechanics.Currency2 >= Income.Room5Price && Income.Room5 < 10)
            {
                if (GameManager.MutedSFX == false)
                {
                    GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Purchase, 0.25f);
                }

                UnlockCutscene.SetActive(false);
                Mechanics.Currency2 -= (decimal)Income.Room5Price;
                Income.Room5++;
            }

            if (ButtonName == "LevelUpButton" && (float)Mechanics.Currency >= Income.XPNeeded)
            {
                if (LvlCutscene != null)
                {
                    LvlCutscene.SetActive(true);
                    Mechanics.ShowingLvl = true;
                    LvlCutscene.SetActive(true);
                }
            }

            // Rooms 6 to 8 need room 5 to have a level, and each spends its price in Currency2
            // without changing it.
            if (ButtonName == "Room6BuyButton" && Swipe.Adverts == false && (float)Mechanics.Currency2 >= Income.Room6Price && Income.Room6 < 10 && Income.Room5 > 0)
            {
                if (GameManager.MutedSFX == false)
                {
                    GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Purchase, 0.25f);
                }

                Mechanics.Currency2 -= (decimal)Income.Room6Price;
                Income.Room6++;
            }

            if (ButtonName == "Room7BuyButton" && Swipe.Adverts == false && (float)Mechanics.Currency2 >= Income.Room7Price && Income.Room7 < 10 && Income.Room5 > 0)
            {
                if (GameManager.MutedSFX == false)
                {
                    GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Purchase, 0.25f);
                }

                Mechanics.Currency2 -= (decimal)Income.Room7Price;
                Income.Room7++;
            }

            if (ButtonName == "Room8BuyButton" && Swipe.Adverts == false && (float)Mechanics.Currency2 >= Income.Room8Price && Income.Room8 < 10 && Income.Room5 > 0)
            {
                if (GameManager.MutedSFX == false)
                {
                    GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Purchase, 0.25f);
                }

                Mechanics.Currency2 -= (decimal)Income.Room8Price;
                Income.Room8++;
            }


            // These checkbox buttons only flip Ticked, which FixedUpdate draws as the checkbox
            // sprite; the TabSwiping variant also sets Swipe.TabSwiping.
            if (ButtonName == "MuteSFXButton")
            {
                if (Ticked == true)
                {
                    Ticked = false;
                }
                else
                {
                    Ticked = true;
                }
            }

            if (ButtonName == "MuteMusicButton")
            {
                if (Ticked == true)
                {
                    Ticked = false;
                }
                else
                {
                    Ticked = true;
                }
            }

            if (ButtonName == "TabSwipingButton")
            {
                if (Ticked == true)
                {
                    Swipe.TabSwiping = false;
                    Ticked = false;
                }
                else
                {
                    Swipe.TabSwiping = true;
                    Ticked = true;
                }
            }

            // Shop item tap, ignored while a dialog is already open. Name, Price and the icon are
            // read from the tapped item, then flags are set so FixedUpdate shows the right dialog.
            // ConfirmBox is set when Jewels cover Price, BuyJewels when they do not, and
            // AlreadyOwned for a GoldPlay that is already owned. For FREEBIE, the confirm dialog
            // opens only once the cooldown has run out.
            if (ShopButton == true && GameManager.ShopMenuOpen == false)
            {
                GameObject ThisPriceGO = gameObject.transform.GetChild(0).gameObject;
                Name = gameObject.name;

                // Price is the integer in the first child's Text; any other label leaves it at 0.
                int.TryParse(ThisPriceGO.GetComponent<Text>().text, out Price);
                ShopIconName = gameObject.transform.GetChild(1).gameObject.GetComponent<Image>();


                if (Name == "FREEBIE")
                {
                    Desc = "Purchase to recieve 10 free jewels every 6 hours, click the button below to recieve";

                    // The FREEBIE dialog opens when the hours, minutes and seconds of the
                    // remaining gap are all zero or below, or when nothing has been claimed yet.
                    // ClaimGap is the value FixedUpdate computed last.
                    if ((GameManager.ClaimGap.Minutes <= 0 && GameManager.ClaimGap.Hours <= 0 && GameManager.ClaimGap.Seconds <= 0) || GameManager.LastClaimed == default(System.DateTime))
                    {
                        GameManager.ShopMenuOpen = true;
                        GameManager.ConfirmBox = true;
                        GameManager.BuyJewels = false;
                        GameManager.AlreadyOwned = false;
                    }
                }

                // Descriptions for coin, badge and time warp items. Any other name leaves Desc as
                // it was, and the GoldPlay block below sets its own.
                if (!Name.Contains("Jewels") && Name != "FREEBIE")
                {
                    if (Name == "100 Coins")
                    {
                        Desc = "Purchase to recieve 100 Coins";
                    }

                    if (Name == "500 Coins")
                    {
                        Desc = "Purchase to recieve 500 Coins";
                    }

                    if (Name == "1000 Coins")
                    {
                        Desc = "Purchase to recieve 1000 Coins";
                    }

                    if (Name == "2500 Coins")
                    {
                        Desc = "Purchase to recieve 2500 Coins";
                    }

                    if (Name == "5000 Coins")
                    {
                        Desc = "Purchase to recieve 5000 Coins";
                    }

                    if (Name == "10000 Coins")
                    {
                        Desc = "Purchase to recieve 10000 Coins";
                    }

                    if (Name == "1 Badge")
                    {
                        Desc = "Purchase to recieve 1 Badge";
                    }

                    if (Name == "5 Badges")
                    {
                        Desc = "Purchase to recieve 5 Badges";
                    }

                    if (Name == "10 Badges")
                    {
                        Desc = "Purchase to recieve 10 Badges";
                    }

                    if (Name == "20 Badges")
                    {
                        Desc = "Purchase to recieve 20 Badges";
                    }

                    if (Name == "Time Warp 1h")
                    {
                        Desc = "Purchase to recieve a fast forward in time by 1 hour, granting you all the automated income over the next hour at once";
                    }

                    if (Name == "Time Warp 2h")
                    {
                        Desc = "Purchase to recieve a fast forward in time by 2 hours, granting you all the automated income over the next 2 hours at once";
                    }

                    if (Name == "Time Warp 6h")
                    {
                        Desc = "Purchase to recieve a fast forward in time by 6 hours, granting you all the automated income over the next 6 hours at once";
                    }

                    if (Name == "Time Warp 12h")
                    {
                        Desc = "Purchase to recieve a fast forward in time by 12 hours, granting you all the automated income over the next 12 hours at once";
                    }

                    // With enough jewels, the confirm box is activated at once, and the branch
                    // below sets GameManager.ConfirmBox for the same items so FixedUpdate keeps it
                    // shown. Without enough jewels, the jewel pack dialog is requested.
                    if (Income.Jewels >= Price)
                    {
                        if (Name != "FREEBIE")
                        {
                            ConfirmPayBox.SetActive(true);
                            ConfirmPayBox.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + Name);
                            GameManager.ShopMenuOpen = true;
                        }
                    }

                    else
                    {
                        if (BuyJewels != null)
                        {
                            GameManager.ShopMenuOpen = true;
                            GameManager.ConfirmBox = false;
                            GameManager.AlreadyOwned = false;
                            GameManager.BuyJewels = true;
                        }
                    }
                }

                // Trace with GoldPlay already owned and enough jewels: the block above has already
                // activated ConfirmPayBox. This block then clears ConfirmBox and sets
                // AlreadyOwned, so on the next step FixedUpdate hides the confirm box and shows
                // AlreadyOwnBox.
                if (Name == "GoldPlay")
                {
                    Desc = "Purchase this to recieve 2x freebies and a permanent 2x multiplier, granting double income to tapping, beggars and rooms";
                    if (Income.Jewels >= Price)
                    {
                        if (Income.GoldPlay == true)
                        {
                            GameManager.ShopMenuOpen = true;
                            GameManager.ConfirmBox = false;
                            GameManager.BuyJewels = false;
                            GameManager.AlreadyOwned = true;
                            AlreadyOwnBox.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + Name);
                        }

                        else
                        {
                            ConfirmPayBox.SetActive(true);
                            ConfirmPayBox.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + Name);
                            GameManager.ShopMenuOpen = true;
                            GameManager.ConfirmBox = true;
                        }
                    }

                    else
                    {
                        if (BuyJewels != null)
                        {
                            GameManager.ShopMenuOpen = true;
                            GameManager.ConfirmBox = false;
                            GameManager.AlreadyOwned = false;
                            GameManager.BuyJewels = true;
                            BuyJewels.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + Name);
                        }
                    }
                }

                else if (Name != "FREEBIE")
                {
                    // Every other item apart from FREEBIE, including the ones handled above, lands
                    // here and requests the confirm dialog or the jewel pack dialog by the same
                    // jewel test.
                    if (Income.Jewels >= Price)
                    {
                        GameManager.ShopMenuOpen = true;
                        GameManager.BuyJewels = false;
                        GameManager.AlreadyOwned = false;
                        GameManager.ConfirmBox = true;
                        ConfirmPayBox.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + Name);
                    }

                    else
                    {
                        if (BuyJewels != null)
                        {
                            GameManager.ShopMenuOpen = true;
                            GameManager.AlreadyOwned = false;
                            GameManager.ConfirmBox = false;
                            GameManager.BuyJewels = true;
                            BuyJewels.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/" + Name);
                        }
                    }
                }
            }

            // Opens the perk panel, which hides both menus on screen 1.
            if (ButtonName == "PerksButton" && Swipe.Loading == false && MiniGameOpen == false)
            {
                GameManager.PerkOpen = true;
            }

            // Dismisses the already-owned dialog.
            if (ButtonName == "OK" && Swipe.Loading == false)
            {
                GameManager.AlreadyOwned = false;
                GameManager.ShopMenuOpen = false;
            }

            // Completes a jewel purchase for the item tapped last: it spends Price and grants by
            // Name. No balance check happens here; this relies on the item tap opening the dialog
            // only when Jewels covered Price.
            if (ButtonName == "ConfirmPay" && Swipe.Loading == false)
            {
                Income.Jewels -= Price;

                if (Name == "GoldPlay")
                {
                    Income.GoldPlayer();
                }

                if (Name == "1 Badge")
                {
                    Mechanics.Currency2 += 1;
                }

                if (Name == "5 Badges")
                {
                    Mechanics.Currency2 += 5;
                }

                if (Name == "10 Badges")
                {
                    Mechanics.Currency2 += 10;
                }

                if (Name == "20 Badges")
                {
                    Mechanics.Currency2 += 20;
                }

                if (Name == "100 Coins")
                {
                    Mechanics.Currency += 100;
                }

                if (Name == "500 Coins")
                {
                    Mechanics.Currency += 500;
                }

                if (Name == "1000 Coins")
                {
                    Mechanics.Currency += 1000;
                }

                if (Name == "2500 Coins")
                {
                    Mechanics.Currency += 2500;
                }

                if (Name == "5000 Coins")
                {
                    Mechanics.Currency += 5000;
                }

                if (Name == "10000 Coins")
                {
                    Mechanics.Currency += 10000;
                }

                // Time warps pass their number of hours to Income.TimeWarp.
                if (Name == "Time Warp 1h")
                {
                    Income.TimeWarp(1);
                }

                if (Name == "Time Warp 2h")
                {
                    Income.TimeWarp(2);
                }

                if (Name == "Time Warp 6h")
                {
                    Income.TimeWarp(6);
                }

                if (Name == "Time Warp 12h")
                {
                    Income.TimeWarp(12);
                }

                // The freebie grant reads GoldPlay from the save data: 20 jewels with it, 10
                // without. Price is 0 for this item, so nothing is subtracted first.
                if (Name == "FREEBIE")
                {
                    if (SaveFiles.sf.GoldPlay == true)
                    {
                        Income.Jewels += 20;
                    }
                    else
                    {
                        Income.Jewels += 10;
                    }

                    // LastClaimed is set six hours ahead rather than to the current time, so
                    // ClaimGap in FixedUpdate counts down from 6:00:00 to zero.
                    GameManager.LastClaimed = System.DateTime.Now.AddHours(6);
                }

                if (GameManager.MutedSFX == false)
                {
                    GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(Purchase, 0.25f);
                }
                // Clearing both flags lets FixedUpdate hide every shop dialog on the next step.
                GameManager.ShopMenuOpen = false;
                GameManager.ConfirmBox = false;
            }


            // Declining closes the dialog without spending anything.
            if (ButtonName == "DeclinePay" && Swipe.Loading == false)
            {
                GameManager.ConfirmBox = false;
                GameManager.ShopMenuOpen = false;
            }

            // Opens the jewel pack dialog directly.
            if (ButtonName == "BuyJewelsButton")
            {
                GameManager.ShopMenuOpen = true;
                GameManager.BuyJewels = true;
            }

            // Jewel packs are bought through the IAP instance, and only while no shop dialog is
            // open.
            if (ButtonName == "100Jewels" && Swipe.Loading == false && GameManager.ShopMenuOpen == false)
            {
                IAP.Instance.Buy100Jewels();
            }

            if (ButtonName == "250Jewels" && Swipe.Loading == false && GameManager.ShopMenuOpen == false)
            {
                IAP.Instance.Buy250Jewels();
            }

            if (ButtonName == "500Jewels" && Swipe.Loading == false && GameManager.ShopMenuOpen == false)
            {
                IAP.Instance.Buy500Jewels();
            }

            if (ButtonName == "1000Jewels" && Swipe.Loading == false && GameManager.ShopMenuOpen == false)
            {
                IAP.Instance.Buy1000Jewels();
            }

            if (ButtonName == "2500Jewels" && Swipe.Loading == false && GameManager.ShopMenuOpen == false)
            {
                IAP.Instance.Buy2500Jewels();
            }

            if (ButtonName == "5000Jewels" && Swipe.Loading == false && GameManager.ShopMenuOpen == false)
            {
                IAP.Instance.Buy5000Jewels();
            }

            if (ButtonName == "10000Jewels" && Swipe.Loading == false && GameManager.ShopMenuOpen == false)
            {
                IAP.Instance.Buy10000Jewels();
            }

            if (ButtonName == "LevelUpConfirm" && (float)Mechanics.Currency >= Income.XPNeeded)
            {
                // Levelling up costs XPNeeded and resets beggars and the four main rooms to 0.
                // Each level adds 0.1 more than the last to the base multiplier. Example: the first
                // level adds 0.1 and the second adds 0.2.
                Income.LevelUp();

                // After Income.LevelUp, the level-up dialog is hidden and ShowingLvl cleared, the
                // same as with LevelUpDecline.
                if (LvlCutscene != null)
                {
                    Mechanics.ShowingLvl = false;
                    LvlCutscene.SetActive(false);
                }

            }

            // Closes the level-up dialog without levelling up.
            if (ButtonName == "LevelUpDecline")
            {
                if (LvlCutscene != null)
                {
                    Mechanics.ShowingLvl = false;
                    LvlCutscene.SetActive(false);
                }
            }
        }
    }
}
