// The scenes and prefabs the scripts expect, built in code in place of Unity's scene files: only the
// objects, tags, components and wired fields that the scripts look up.
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// These prefabs are made in Register and wired into every Game scene, so Register must run
    /// before Game is built or the npcs indexing below fails.
    /// </summary>
    static GameObject coin, coin2;
    static GameObject[] npcs;
    /// <summary>
    /// A single clip object for each sound is shared by every script given it.
    /// </summary>
    static readonly AudioClip tap = new AudioClip("Tap"), purchase = new AudioClip("Purchase"), coinSound = new AudioClip("Coin");

    /// <summary>
    /// Adds each scene builder by name and builds the prefabs once. LoadNow calls a builder every
    /// time its scene loads, so scene objects are rebuilt fresh each time. The prefabs are not in
    /// the scene list, so unloading never removes them.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("Loading", Loading);
        Engine.AddScene("Menu", Menu);
        Engine.AddScene("Game", Game);
        Engine.AddScene("Reset", Reset);
        // Converter loads as an empty scene with no objects.
        Engine.AddScene("Converter", () => { });
        Resources.RegisterSheet("Sprites/UI/TopBar1", 11);
        Resources.RegisterSheet("Sprites/UI/LoadingBar", 11);

        // MakeAsset takes the prefab and its children out of the name and tag indexes and out of
        // the behaviour list. As a result, lookups never return them and their scripts never run.
        coin = Engine.MakeAsset(Obj("Coin", null, "PennyOne"));
        coin2 = Engine.MakeAsset(Obj("Coin2", null, "PennyTwo"));
        GameObject collectable = Obj("Collectables", null, "Collect");
        // The sound is set before MakeAsset. Engine.Clone copies every field of a component, so
        // each copy of the prefab keeps it.
        Button(collectable).Coin3 = coinSound;
        Resources.Register("Prefabs/Collectables", Engine.MakeAsset(collectable));
        // Builds six NPC prefabs, all tagged NPC, each with a SpriteRenderer, a BoxCollider2D and
        // a Buttons marked NPC. NPC1 to NPC4 get a child named Coins; NPC5 and NPC6 get a child
        // named Jewels.
        npcs = Enumerable.Range(1, 6).Select(n =>
        {
            GameObject npc = Obj("NPC" + n, null, "NPC");
            npc.AddComponent<SpriteRenderer>();
            npc.AddComponent<BoxCollider2D>();
            npc.AddComponent<Buttons>().NPC = true;
            Obj(n <= 4 ? "Coins" : "Jewels", npc).AddComponent<SpriteRenderer>();
            return Engine.MakeAsset(npc);
        }).ToArray();
    }

    /// <summary>
    /// A null tag or a null parent leaves that part unset. The tag is applied before the object is
    /// reparented.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, string tag = null)
    {
        var go = new GameObject(name);
        if (tag != null) go.tag = tag;
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>
    /// Creates an object carrying a Text component whose text starts as given, empty by default,
    /// with an optional tag.
    /// </summary>
    static Text Label(string name, GameObject parent, string text = "", string tag = null)
    {
        Text label = Obj(name, parent, tag).AddComponent<Text>();
        label.text = text;
        return label;
    }

    // A Buttons label: a Text that the script fills each step.
    static Buttons Field(string name, GameObject parent) => Label(name, parent).gameObject.AddComponent<Buttons>().With(b => b.Text = true);

    // A tappable UI button: image, collider and the Buttons script.
    static Buttons Button(string name, GameObject parent) => Button(Obj(name, parent));
    /// <summary>
    /// Sets UI here; Game later copies UI into Click, so the buttons built this way are the ones
    /// whose Click ends up true.
    /// </summary>
    static Buttons Button(GameObject go)
    {
        go.AddComponent<Image>();
        go.AddComponent<BoxCollider2D>();
        Buttons b = go.AddComponent<Buttons>();
        b.UI = true;
        return b;
    }

    /// <summary>
    /// Runs the setter on the object and returns that same object, so setup can be chained inside a
    /// single expression.
    /// </summary>
    static T With<T>(this T o, System.Action<T> set) { set(o); return o; }

    /// <summary>
    /// The Buttons on Hints is given the loading bar object through its LoadingBarText field.
    /// </summary>
    static void Loading()
    {
        GameObject canvas = Obj("LoadingCanvas");
        GameObject bar = Obj("LoadingBarText", canvas);
        bar.AddComponent<TextMeshProUGUI>();
        GameObject hints = Obj("Hints", canvas);
        hints.AddComponent<TextMeshProUGUI>();
        hints.AddComponent<Buttons>().LoadingBarText = bar;
    }

    static void Menu() => Button("PlayButton", Obj("MenuCanvas"));

    /// <summary>
    /// The Reset scene holds a single Preloader object, a button whose Buttons has the Preloader
    /// flag set.
    /// </summary>
    static void Reset() => Button(Obj("Preloader")).Preloader = true;

    static void Game()
    {
        // The manager first: its Awake loads the save and its Start works out offline income
        // before the buttons hide the panels it writes to.
        GameObject managerObject = Obj("GameManager");
        // AdMob and IAP sit on the manager's object, so all three are awoken together once the
        // build ends.
        GameManager manager = managerObject.AddComponent<GameManager>();
        managerObject.AddComponent<AdMob>();
        managerObject.AddComponent<IAP>();
        Income income = Obj("Income").AddComponent<Income>();

        GameObject camera = Obj("Main Camera", null, "MainCamera");
        camera.transform.position = new Vector3(0, 0, -9.8f);
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
        // The camera and the tapping overlay each carry a Mechanics. The loop below gives both the
        // same Swipe, sounds and prefabs.
        Mechanics cameraMechanics = camera.AddComponent<Mechanics>();
        Swipe swipe = camera.AddComponent<Swipe>();
        GameObject overlay = Obj("TappingOverlay", null, "TappingOverlay");
        overlay.AddComponent<Canvas>();
        overlay.AddComponent<BoxCollider2D>();
        Mechanics overlayMechanics = overlay.AddComponent<Mechanics>();
        foreach (Mechanics m in new[] { cameraMechanics, overlayMechanics })
        {
            m.swipeControls = swipe;
            m.CoinSFX1 = coinSound;
            m.CoinSFX2 = new AudioClip("Coin2");
            m.Coin = coin;
            m.Coin2 = coin2;
            (m.NPC1, m.NPC2, m.NPC3, m.NPC4, m.NPC5, m.NPC6) = (npcs[0], npcs[1], npcs[2], npcs[3], npcs[4], npcs[5]);
        }
        GameObject music = Obj("ElevatorMusic");
        music.AddComponent<SpriteRenderer>();
        AudioSource player = music.AddComponent<AudioSource>();
        player.clip = new AudioClip("Elevator Music");
        // Buttons.Music holds the AudioSource that plays the elevator clip.
        music.AddComponent<Buttons>().Music = player;

        GameObject canvas = Obj("Canvas");
        Obj("Background", canvas);

        // Top bar: coins, jewels, level and the level-up and perks buttons.
        GameObject top = Obj("TopMenu", canvas, "TopMenu");
        top.AddComponent<Canvas>();
        // The currency icon has UI set but no BoxCollider2D, so Engine.Clickable never accepts it
        // as a click target.
        Obj("CurrencyIcon", top).AddComponent<Image>().gameObject.AddComponent<Buttons>().UI = true;
        // The currency and jewel labels start at 0, and each carries a tag equal to its name.
        Label("Currency", top, "0", "CurrencyText");
        Label("JewelsText", top, "0", "JewelsText");
        Obj("XPBar", top).AddComponent<Image>();
        Label("Level Debug", top);
        Label("Level Up Debug", top);
        Label("Multiplier Debug Text", top);
        Button("LevelUpButton", top);
        Button("PerksButton", top);

        GameObject bottom = Obj("BottomMenu", canvas, "BottomMenu");
        bottom.AddComponent<Canvas>();
        foreach (string name in new[] { "ShopButton", "TappingButton", "RoomsButton", "MenuButton" }) Button(name, bottom);

        // Screen 0: the jewel shop, its dialogs and the jewel packs.
        GameObject shop = Obj("Screen 0", canvas);
        // Each shop item gets the ShopButton flag, a Price label with its price string (free for
        // the freebie) and an Icon image. The item names are also the names a click command uses.
        foreach (var (name, price) in new[] { ("FREEBIE", "free"), ("100 Coins", "5"), ("500 Coins", "20"), ("1000 Coins", "35"), ("2500 Coins", "80"),
            ("5000 Coins", "150"), ("10000 Coins", "280"), ("1 Badge", "10"), ("5 Badges", "45"), ("10 Badges", "85"), ("20 Badges", "160"),
            ("Time Warp 1h", "20"), ("Time Warp 2h", "35"), ("Time Warp 6h", "90"), ("Time Warp 12h", "160"), ("GoldPlay", "500") })
        {
            Buttons item = Button(name, shop);
            item.ShopButton = true;
            Label("Price", item.gameObject, price);
            Obj("Icon", item.gameObject).AddComponent<Image>();
        }
        // The jewel packs are plain buttons whose Price label starts empty.
        foreach (string pack in new[] { "100Jewels", "250Jewels", "500Jewels", "1000Jewels", "2500Jewels", "5000Jewels", "10000Jewels" })
            Label("Price", Button(pack, shop).gameObject);
        // The confirm and already-owned dialogs are kept for the wiring at the end. BuyJewels is
        // the only dialog that carries a tag.
        GameObject confirm = Dialog("ConfirmPayBox", shop, null, "ConfirmPay", "DeclinePay");
        GameObject owned = Dialog("AlreadyOwnBox", shop, null, "OK");
        Dialog("BuyJewels", shop, "BuyJewels", "CloseButton");

        // Screen 1: tapping, beggars, adverts.
        GameObject main = Obj("Screen 1", canvas);
        Button("BeggarsButton", main).gameObject.AddComponent<Canvas>();
        Label("IncomeText", main);
        Button("AdvertButton", main);

        // Screen 2: the rooms, on two pages.
        GameObject rooms = Obj("Screen 2", canvas);
        // Each page holds four rooms and a button leading to the other page.
        GameObject room1 = Obj("Room1", rooms), room2 = Obj("Room2", rooms);
        foreach (string room in new[] { "Basement", "Apartment", "Office", "HQ" }) Room(room, room1);
        Button("NextRoomButton", room1);
        foreach (string room in new[] { "Room5", "Room6", "Room7", "Room8" }) Room(room, room2);
        Button("PreviousRoomButton", room2);

        // Screen 3: the menu and its panels.
        GameObject menu = Obj("Screen 3", canvas);
        // Several panels below reuse the name CloseButton. Engine.Click takes the first object of
        // that name, in creation order, that is active and clickable, so the click reaches the
        // earliest panel still shown.
        foreach (string name in new[] { "SettingsButton", "AchievementsButton", "CreditsButton", "PatchNotesButton", "DailyTrackerButton", "MoreGamesButton",
            "FacebookButton", "TwitterButton", "DiscordButton", "FeedbackButton", "ResetUIButton", "MainMenuButton", "DailyButton", "PlayButton", "ConverterButton", "CloseButton" })
            Button(name, menu);
        Button("PolicyButton", menu).PolicyButton = true;
        GameObject settings = Obj("SettingsUI", menu, "SettingsUI");
        foreach (string name in new[] { "MuteSFX", "MuteMusic", "TabSwiping", "CloseButton" }) Button(name, settings);
        GameObject achievements = Obj("AchievementsUI", menu, "AchievementsUI");
        // Builds achievements 1 to 23 without 17 and 18, 21 in all. Each is an Image holding a
        // label named after it; for example, Achievement5 holds Achievement5Text.
        foreach (int n in Enumerable.Range(1, 23).Where(n => n < 17 || n > 18))
            Label("Achievement" + n + "Text", Obj("Achievement" + n, achievements).With(a => a.AddComponent<Image>()));
        Button("CloseButton", achievements);
        GameObject patchNotes = Obj("PatchNotesUI", menu, "PatchNotesUI");
        Button("CloseButton", patchNotes);
        GameObject credits = Obj("CreditsUI", menu, "CreditsUI");
        Label("CreditsText", credits, "Credits").transform.localPosition = new Vector3(0, -2100, 0);
        GameObject reset = Obj("ResetUI", menu);
        Button("ResetButton", reset);
        Button("CloseButton", reset);
        // transform.Find searches only menu's direct children, so this must come after the loop
        // that made CreditsButton.
        Buttons creditsButton = menu.transform.Find("CreditsButton").GetComponent<Buttons>();
        creditsButton.CreditsUI = credits;

        // Panels over every screen.
        GameObject daily = Obj("DailyTrackerMain", canvas, "DailyTrackerMain");
        Text dailyText = Label("DailyTrackerMainText", daily);
        Button("ClaimButton", daily);
        GameObject offline = Obj("OfflineEarnings", canvas, "OfflineEarnings");
        Text offlineText = Label("OfflineEarningsText", offline);
        Text offlineValues = Label("OfflineEarningsValuesText", offline);
        Button("CloseOfflineButton", offline);
        Button("OfflineAdvertConfirm", offline);
        GameObject advert = Obj("AdvertUI", canvas, "AdvertUI");
        GameObject watch = Obj("WatchAnAdvertConfirmation", advert);
        Label("adtitle", watch);
        Label("adtext", watch);
        Button("AdvertConfirmButton", watch);
        Button("CloseButton", watch);
        GameObject earn = Obj("Earn", canvas);
        Label("eadtext", earn);
        Button("AdvertConfirmButton2", earn);
        Button("AdvertConfirmButton5", earn);
        Button("CloseButton", earn);
        GameObject perks = Obj("Perks", canvas);
        GameObject perksList = Obj("PerksList", perks);
        foreach (int n in Enumerable.Range(1, 9)) Obj("Perk" + n, perksList).AddComponent<Image>();
        Button("CloseButton", perks);
        GameObject notice = Obj("Achieves", canvas);
        Text noticeText = Label("AchievesText", notice);

        // The story's cutscenes, the level and unlock cutscenes, and the screen that steps them.
        Button("Black Screen", canvas);
        foreach (string who in new[] { "Danny", "Player", "Beggar", "DannyBeg", "Wilson", "John", "Stephen" })
        {
            GameObject cutscene = Obj(who + "Cutscene", canvas);
            Label(who + "CutsceneText", cutscene);
            Button("CloseButton", cutscene);
        }
        // This needs the cutscene loop above to have made DannyBegCutscene, because the image is
        // placed inside it.
        Obj("BeggarImageCutscene", canvas.transform.Find("DannyBegCutscene").gameObject).AddComponent<Image>();
        GameObject levelCut = Obj("LvlCutscene", canvas);
        Label("LvlCutsceneText", levelCut);
        Button("LevelUpConfirm", levelCut);
        Button("LevelUpDecline", levelCut);
        GameObject unlockCut = Obj("UnlockCutscene", canvas);
        Button("UnlockConfirm", unlockCut);

        // The daily mini-game.
        GameObject miniGame = Obj("MiniGameUI", canvas);
        Obj("Minigame 1", miniGame);
        // BonusMode sits on a child of MiniGameUI and receives its points text here, before the
        // panel is hidden.
        BonusMode bonus = Obj("BonusMode", miniGame).AddComponent<BonusMode>();
        bonus.PointsText = Obj("PointsText", miniGame).AddComponent<TextMeshProUGUI>();
        // The panel is hidden while the scene is still being built. LoadNow holds Awake until the
        // build ends and then wakes only active objects, so BonusMode is not awoken when the scene
        // loads.
        miniGame.SetActive(false);

        // The manager and Income receive, by reference, the panels and labels they write to.
        manager.OfflineIncomeText = offlineText;
        manager.OfflineIncomeTextValue = offlineValues;
        manager.DailyTrackerMainText = dailyText;
        manager.OfflineEarningsCanvas = offline;
        manager.DailyTrackerMain = daily;
        manager.Achievs = notice;
        manager.Perks = perks;
        manager.Earnings = earn;
        manager.ResetUI = reset;
        income.Achieves = notice;
        income.AchievesText = noticeText;

        // Engine.Active lists only active scene objects. As a result, the prefabs and anything
        // under the hidden MiniGameUI get none of these references.
        foreach (Buttons b in Engine.Active.Select(go => go.GetComponent<Buttons>()).Where(b => b != null))
        {
            (b.Tap, b.Purchase, b.Coin3) = (tap, purchase, coinSound);
            // Click mirrors UI: true for buttons built with Button and for the currency icon,
            // false for Field labels and the other Buttons scripts.
            b.Click = b.UI;
            (b.Room1, b.Room2, b.LvlCutscene, b.UnlockCutscene, b.MiniGameUI) = (room1, room2, levelCut, unlockCut, miniGame);
            (b.ConfirmPayBox, b.AlreadyOwnBox) = (confirm, owned);
        }
    }

    // A shop dialog: child 0 holds the item's icon, then the title, the text and its buttons.
    static GameObject Dialog(string name, GameObject parent, string tag, params string[] buttons)
    {
        // A null tag leaves the dialog untagged. The buttons follow the two labels, in the order
        // they are given.
        GameObject box = Obj(name, parent, tag);
        Obj("Icon", Obj("Panel", box)).AddComponent<Image>();
        Label("TitleText", box);
        Label("DescText", box);
        foreach (string button in buttons) Button(button, box);
        return box;
    }

    /// <summary>
    /// Each room makes five objects named after it: an Image with an Animator, a BuyButton, Price
    /// and Level fields, and a plain TimerText label. For example, Basement gives
    /// BasementBuyButton.
    /// </summary>
    static void Room(string room, GameObject page)
    {
        Obj(room + "Image", page).With(i => i.AddComponent<Image>()).AddComponent<Animator>();
        Button(room + "BuyButton", page);
        Field(room + "Price", page);
        Field(room + "Level", page);
        Label(room + "TimerText", page);
    }
}
