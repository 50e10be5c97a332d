/*
 * Runs the game's lasting session state. Awake loads the save record into the static fields of
 * this class and of Income, Mechanics and Swipe. Start then either sets up a first launch or
 * measures the offline gap and calls Income.Offline. FixedUpdate rebuilds the UI every physics
 * step: it formats pending offline income with K/M/B/T suffixes, pays a day of room income when
 * the date changes mid-session, times out the multiplier and advert cooldowns, toggles panels and
 * plays the tutorial dialogue keyed by TutorialStage. Pending amounts wait in OfflineIncome and
 * OfflineIncome2 until GrantOfflineIncome pays them, and SaveTimer plus the focus, pause and quit
 * handlers copy the statics back into SaveFiles.sf and save.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

/// <summary>
/// Sits on one scene object that is kept across scene loads. Nearly all state is static, so other
/// scripts read and write it through the class name. Instance only exposes this component for
/// instance calls such as GrantOfflineIncome.
/// </summary>
public class GameManager : MonoBehaviour {
	/// <summary>
	/// Assigned in Start, not Awake, so on first load it is still null while any script's Awake
	/// runs.
	/// </summary>
	public static GameManager Instance;
	private float WaitTime;
	/// <summary>
	/// These hold the parts of the offline-time message between calls. The singular or plural
	/// suffixes are picked again from TimeGap each time the text is rebuilt.
	/// </summary>
	public string timeText;
	public string dayText;
	public string hourText;
	public string minText;
	/// <summary>
	/// OI1 and OI2 hold the shortened first and second amounts. OI1 carries its own trailing
	/// newline, so joining the two gives a two-line value.
	/// </summary>
	public string OI1;
	public string OI2;
	public static float BaseCost = 60f;
	public Text OfflineIncomeText;
	public Text DailyTrackerMainText;
	public Text OfflineIncomeTextValue;
	public GameObject OfflineEarningsCanvas;
	public GameObject BeggarArrows;
	public GameObject AdvertArrows;
	public GameObject CurrencyArrows;
	public GameObject SwipeArrows;
	public GameObject Achievs;
	public GameObject Perks;
	public GameObject Earnings;
	public GameObject DailyTrackerMain;
	public GameObject ResetUI;
	/// <summary>
	/// Index into the dialogue sequence that FixedUpdate draws. It is saved and restored, so a
	/// player resumes at the same line after a restart.
	/// </summary>
	public static int TutorialStage;
	public static bool HasPlayed;
	/// <summary>
	/// True while a dialogue cutscene is showing. FixedUpdate mirrors it into Buttons.Cutscene and
	/// sets it again when a pause stage's build goal is met.
	/// </summary>
	public static bool Tutorial;
	public static bool AdRan;
	public static bool PerkOpen;
	/// <summary>
	/// Set by FixedUpdate after five minutes of real time on the first screen of the Game scene, if
	/// no advert has been watched. While true, the Earnings panel is shown.
	/// </summary>
	public static bool ShowEarnings;
	public static bool ShopMenuOpen;
	public static bool ConfirmBox;
	public static bool BuyJewels;
	public static bool AlreadyOwned;
	public static bool AdWatched;
	/// <summary>
	/// Whether the daily bonus has been taken. While it is false the daily tracker shows, and the
	/// offline earnings canvas only opens once it is true.
	/// </summary>
	public static bool Claimed;
	public static bool MutedSFX;
	public static bool MutedMusic;
	public static bool Credits;
	/// <summary>
	/// AdOnCooldown is a one-step request that AdCooldown turns into AdsCooldown. AdsCooldown then
	/// stays true for three minutes from LastDeclined.
	/// </summary>
	public static bool AdOnCooldown;
	public static bool AdsCooldown;
	/// <summary>
	/// RoomCooldown and TapCooldown record that the matching Income multiplier's timer has been
	/// stamped. This way the start time is taken only on the first step that sees the multiplier
	/// on.
	/// </summary>
	public static bool RoomCooldown;
	public static bool TapCooldown;
	/// <summary>
	/// One-shot request to double the pending offline amounts. FixedUpdate clears it in the same
	/// step it applies it.
	/// </summary>
	public static bool DoubleIncome;
	/// <summary>
	/// Set when the calendar date changes during a session with nothing pending. FixedUpdate then
	/// pays one day of room income and clears it.
	/// </summary>
	public static bool OnlineIncome;
	public static DateTime Now;
	/// <summary>
	/// Loaded from the save in Awake. FixedUpdate and GrantOfflineIncome reset it to now, and its
	/// date is compared with today to detect a new day.
	/// </summary>
	public static DateTime LastPlayed;
	public static DateTime LastClaimed;
	public static DateTime LastWatched;
	public static DateTime BonusMode;
	public static DateTime LastDeclined;
	public static DateTime LastRoomed;
	public static DateTime LastTapped;
	/// <summary>
	/// Copy of the saved LastPlayed taken in Awake. It marks the start of the offline period, and
	/// this class never changes it afterwards.
	/// </summary>
	public static DateTime LastOnline;
	/// <summary>
	/// Pending amounts for the first and second currency, earned while away and not yet paid.
	/// FixedUpdate formats them for display, and GrantOfflineIncome adds them to Mechanics.Currency
	/// and Currency2.
	/// </summary>
	public static float OfflineIncome;
	public static float OfflineIncome2;
	public static float RoomOpen;
	public static float Testarino;
	/// <summary>
	/// Length of the offline period: now minus LastOnline, fixed once when Start runs.
	/// </summary>
	public static TimeSpan TimeGap;
	public static TimeSpan ClaimGap;
	/// <summary>
	/// Time since LastWatched, set in Start. If it reaches six hours, a doubled base multiplier is
	/// reset.
	/// </summary>
	public static TimeSpan MultiplierGap;
	public static int TotalIncomes;
	public static float BeggarIncomes;
	public static float BasementIncomes;
	public static float ApartmentIncomes;
	public static float OfficeIncomes;
	public static float HQIncomes;
	
	/// <summary>
	/// Restores the saved game into the shared statics before any Start runs. By the time Start is
	/// called, every script sees the loaded counts, prices, achievements and flags.
	/// </summary>
	public void Awake (){
		// Keeps this object alive when scenes change, and with it SaveTimer and the FixedUpdate
		// loop.
		DontDestroyOnLoad(this.gameObject);
		AdOnCooldown = false;
		RoomOpen = 1f;
		ShowEarnings = false;
		Achievs.SetActive(false);
		Perks.SetActive(false);
		// Must come first, because every read below goes through SaveFiles.sf, which Load fills.
		SaveFiles.Load();
		HasPlayed = SaveFiles.sf.HasPlayed;
		// Currencies are stored as float in the save and held as decimal while playing. Every save
		// path casts them back to float.
		Mechanics.Currency = (decimal)(SaveFiles.sf.coins);
		Mechanics.Currency2 = (decimal)(SaveFiles.sf.coins2);
		Income.Level = SaveFiles.sf.level;
		Income.Jewels = SaveFiles.sf.jewels;
		Income.Basement = SaveFiles.sf.basement;
		Income.Apartment = SaveFiles.sf.apartment;
		Income.Office = SaveFiles.sf.office;
		Income.HQ = SaveFiles.sf.hq;
		Income.Beggars = SaveFiles.sf.beggars;
		Income.Room5 = SaveFiles.sf.room5;
		Income.Room6 = SaveFiles.sf.room6;
		Income.Room7 = SaveFiles.sf.room7;
		Income.Room8 = SaveFiles.sf.room8;
		// Multiplier is the saved tap multiplier. Every save path writes it back under the same
		// name.
		Income.Multiplier = SaveFiles.sf.tapmultiplyer;
	    Income.BeggarPrice = SaveFiles.sf.beggarsprice;
		Income.BasementPrice = SaveFiles.sf.basementprice;
		Income.ApartmentPrice = SaveFiles.sf.apartmentprice;
		Income.OfficePrice = SaveFiles.sf.officeprice;
		Income.HQPrice = SaveFiles.sf.hqprice;

		// Here per-second income is the five building incomes summed and times the tap multiplier.
		// Start recomputes it with BaseMultiplier for a returning player.
		Income.TotalIncomePerSecond = (Income.BeggarIncome + Income.BasementIncome + Income.ApartmentIncome + Income.OfficeIncome + Income.HQIncome) * Income.Multiplier;
		Income.Achievement1 = SaveFiles.sf.Achievement1;
		Income.Achievement2 = SaveFiles.sf.Achievement2;
		Income.Achievement3 = SaveFiles.sf.Achievement3;
		Income.Achievement4 = SaveFiles.sf.Achievement4;
		Income.Achievement5 = SaveFiles.sf.Achievement5;
		Income.Achievement6 = SaveFiles.sf.Achievement6;
		Income.Achievement7 = SaveFiles.sf.Achievement7;
		Income.Achievement8 = SaveFiles.sf.Achievement8;
		Income.Achievement9 = SaveFiles.sf.Achievement9;
		Income.Achievement10 = SaveFiles.sf.Achievement10;
		Income.Achievement11 = SaveFiles.sf.Achievement11;
		Income.Achievement12 = SaveFiles.sf.Achievement12;
		Income.Achievement13 = SaveFiles.sf.Achievement13;
		Income.Achievement14 = SaveFiles.sf.Achievement14;
		Income.Achievement15 = SaveFiles.sf.Achievement15;
		Income.Achievement16 = SaveFiles.sf.Achievement16;
		Income.Achievement17 = SaveFiles.sf.Achievement17;
		Income.Achievement18 = SaveFiles.sf.Achievement18;
		Income.Achievement19 = SaveFiles.sf.Achievement19;
		Income.Achievement20 = SaveFiles.sf.Achievement20;
		Income.Achievement21 = SaveFiles.sf.Achievement21;
		Income.Achievement22 = SaveFiles.sf.Achievement22;
		Income.Achievement23 = SaveFiles.sf.Achievement23;
		TutorialStage = SaveFiles.sf.TutorialStage;
		Income.GoldPlay = SaveFiles.sf.GoldPlay;
		MutedSFX = SaveFiles.sf.MuteSFX;
		MutedMusic = SaveFiles.sf.MuteMusic;
		Swipe.TabSwiping = SaveFiles.sf.TabSwiping;
		// Claimed comes from the save, so a daily bonus taken before closing stays taken across
		// launches.
		Claimed = SaveFiles.sf.Claimed; 

		// Only a returning player has real timestamps. LastOnline copies LastPlayed, so Start
		// measures the offline gap from the last saved moment, which SaveTimer refreshes every
		// frame while running.
		if (SaveFiles.sf.HasPlayed){
			Income.BaseMultiplier = SaveFiles.sf.BaseMultiplier;
			BonusMode = SaveFiles.sf.LastBonus;
			LastPlayed = SaveFiles.sf.LastPlayed;
			LastClaimed = SaveFiles.sf.LastClaimed;
			LastWatched = SaveFiles.sf.LastWatched;
			LastOnline = LastPlayed;
		}
		// A new save starts with base multiplier 1 and nothing pending, so the offline display and
		// payment work from zero.
		if (!SaveFiles.sf.HasPlayed){
			Income.BaseMultiplier = 1f;
			OfflineIncome = 0f;
			OfflineIncome2 = 0f;
		}
	}
	
	/// <summary>
	/// Splits on HasPlayed. A first launch sets up the tutorial, zeroes the currency and grants
	/// starting jewels. A returning launch rebuilds income, resets an expired double multiplier,
	/// sets the level perks and calls Income.Offline. Both paths then start SaveTimer.
	/// </summary>
	public void Start (){
		Instance = this;
		if (ResetUI){ResetUI.SetActive(false);}
		// HasPlayed is written into the save record here. The first autosave therefore marks the
		// game as played, and later launches take the other branch.
		if (!HasPlayed){
			// Income.FirstLaunch runs before the resets below, so the values assigned after it are
			// what the first session starts with.
			Income.FirstLaunch();
			Swipe.Offline = false;
			SaveFiles.sf.HasPlayed = true;
			HasPlayed = true;
			Tutorial = true;
			// Stage 0 opens the dialogue on the next FixedUpdate, since Tutorial is now true.
			TutorialStage = 0;
			Income.BaseMultiplier = 1f;
			Income.Multiplier = 1f;
			// Currency is zeroed both in the save record and in Mechanics, so the first autosave
			// cannot bring back an earlier coin total.
			SaveFiles.sf.coins = 0;
			Mechanics.Currency = 0;
			if (OfflineEarningsCanvas != null){OfflineEarningsCanvas.SetActive(false);}
			Claimed = false;
			// Cuts the jewels down before granting the launch reward. Example: 25 jewels with no
			// gold play and no perks becomes 25 - 20 = 5, then 5 + 10 = 15. Below 10 jewels
			// nothing is taken.
			if (Income.Jewels >= 10f && Income.Jewels < 20f){Income.Jewels -= 10f;}
			else if (Income.Jewels >= 20f){Income.Jewels -= 20f;}
			// Reward by tier: 10, 20 or 50 jewels, doubled to 20, 40 or 100 with gold play. Perk8
			// wins over Perk2, because both Perk2 checks need Perk8 to be off.
			if (Income.GoldPlay){
				if (Income.Perk2 && !Income.Perk8){Income.Jewels += 40f;}
				if (Income.Perk8){Income.Jewels += 100;}
				if (!Income.Perk2 && !Income.Perk8){Income.Jewels += 20f;}
			} else {
				if (Income.Perk2 && !Income.Perk8){Income.Jewels += 20f;}
				if (Income.Perk8){Income.Jewels += 50;}
				if (!Income.Perk2 && !Income.Perk8){Income.Jewels += 10f;}
			}
			// Marks a new day with the bonus unclaimed, matching Claimed = false above.
			Buttons.NewDay = true;
			Buttons.Claimed = false;
		}
		else if (SaveFiles.sf.HasPlayed){
			// A returning player's income is scaled by BaseMultiplier, not by the tap multiplier
			// Awake used.
			Income.TotalIncomePerSecond = (Income.BeggarIncome + Income.BasementIncome + Income.ApartmentIncome + Income.OfficeIncome + Income.HQIncome) * Income.BaseMultiplier;
			Now = DateTime.Now;
			// Example: a last save at 22:00 and a launch at 08:30 the next day give a TimeGap of
			// 10 hours 30 minutes.
			TimeGap = Now - LastOnline;
			MultiplierGap = Now - LastWatched;
			// A doubled base multiplier lasts 360 minutes from LastWatched. Any other multiplier
			// value is left alone.
			if (MultiplierGap.TotalMinutes >= 360 && Income.BaseMultiplier == 2f){Income.BaseMultiplier = 1f;}
			// The offline perks follow the level here too, as Income.Update has not run yet.
			if (Income.Level >= 3){Income.Perk3 = true;}
			if (Income.Level >= 5){Income.Perk5 = true;}
			if (Income.Level >= 7){Income.Perk7 = true;}
			if (Income.Level >= 9){Income.Perk9 = true;}
			// Called last, after the multiplier reset and the level perks, so it sees both in
			// their launch state.
			Income.Offline();
		}
		// Starts the autosave loop on both paths. OnApplicationPause stops it, and
		// OnApplicationFocus starts it again.
		StartCoroutine("SaveTimer", 1f);
	}
	
	/// <summary>
	/// Pays out the pending offline amounts. Stamping LastPlayed with now keeps FixedUpdate's
	/// new-day check from firing once the amounts drop to zero. Zeroing them stops a second call
	/// from paying again.
	/// </summary>
	public void GrantOfflineIncome (){
		SaveFiles.sf.LastPlayed = LastPlayed = DateTime.Now;
		// The floats are converted to decimal before adding, so the running totals stay decimal.
		Mechanics.Currency += (decimal)OfflineIncome;
		Mechanics.Currency2 += (decimal)OfflineIncome2;
		OfflineIncome = 0f;
		OfflineIncome2 = 0f;
	}
	
	/// <summary>
	/// Runs every physics step and rebuilds UI from the static state each time: the offline text,
	/// the daily payment, cooldown timers, panel visibility and the tutorial stage. The branches
	/// are mostly separate ifs in sequence, so several can act in one call.
	/// </summary>
	public void FixedUpdate (){
		// Runs only while the message text is enabled, rebuilding it every step.
		if (OfflineIncomeText.enabled == true){
		    // The day count comes from this live span. Hours and minutes come from TimeGap, which
		    // Start fixed.
		    var time = DateTime.Now.Subtract(LastOnline);
			// Suffixes follow the total span. A TimeGap of 1 day 5 hours 30 minutes has TotalDays
			// 1.23, so "Day", but TotalHours 29.5, so "Hours", giving "1 Day, 5 Hours, 30
			// Minutes".
			if (TimeGap.TotalDays >= 2){dayText = " Days, ";}
			else {dayText = " Day, ";}
			if (TimeGap.TotalHours >= 2){hourText = " Hours, ";}
			else {hourText = " Hour, ";}
			if (TimeGap.TotalMinutes >= 2){minText = " Minutes";}
			else {minText = " Minute";}
			// The full form is built first. The chain below shortens it to hours and minutes, or
			// to minutes alone, when the gap is under a day or under an hour. Under one minute
			// none of the branches match, and the full form with zeros stays.
			timeText = time.Days + dayText + TimeGap.Hours + hourText + TimeGap.Minutes + minText;
			if (TimeGap.TotalDays >= 1){timeText = time.Days + dayText + TimeGap.Hours + hourText + TimeGap.Minutes + minText;}
			else if (TimeGap.TotalHours >= 1){timeText = TimeGap.Hours + hourText + TimeGap.Minutes + minText;}
			else if (TimeGap.TotalMinutes >= 1){timeText = TimeGap.Minutes + minText;}
			OfflineIncomeText.GetComponent<Text>().text = "You were offline for\n" + timeText + "\n\nwhich earned you";
		}
		if (OfflineIncomeTextValue.enabled == true){
			// Picks the suffix from the digit count of the amount written out in full (F0, never
			// in exponent form), three counts per unit. Example: 12345 has 5 digits, so it shows
			// 12.345 with F1 as "12.3K". 999 has 3 digits and shows as "999".
			int Digits1 = OfflineIncome.ToString("F0").Length;
			// The second amount uses the same table but gets no trailing newline, as it is the
			// last line of the value text.
			int Digits2 = OfflineIncome2.ToString("F0").Length;
			if (Digits1 >= 15){OI1 = (OfflineIncome / 1000000000000f).ToString("F0") + "T" + "\n";}
			if (Digits1 == 14){OI1 = (OfflineIncome / 1000000000000f).ToString("F1") + "T" + "\n";}
			if (Digits1 == 13){OI1 = (OfflineIncome / 1000000000000f).ToString("F2") + "T" + "\n";}
			if (Digits1 == 12){OI1 = (OfflineIncome / 1000000000f).ToString("F0") + "B" + "\n";}
			if (Digits1 == 11){OI1 = (OfflineIncome / 1000000000f).ToString("F1") + "B" + "\n";}
			if (Digits1 == 10){OI1 = (OfflineIncome / 1000000000f).ToString("F2") + "B" + "\n";}
			if (Digits1 == 9){OI1 = (OfflineIncome / 1000000f).ToString("F0") + "M" + "\n";}
			if (Digits1 == 8){OI1 = (OfflineIncome / 1000000f).ToString("F1") + "M" + "\n";}
			if (Digits1 == 7){OI1 = (OfflineIncome / 1000000f).ToString("F2") + "M" + "\n";}
			if (Digits1 == 6){OI1 = (OfflineIncome / 1000f).ToString("F0") + "K" + "\n";}
			if (Digits1 == 5){OI1 = (OfflineIncome / 1000f).ToString("F1") + "K" + "\n";}
			if (Digits1 == 4){OI1 = (OfflineIncome / 1000f).ToString("F2") + "K" + "\n";}
			if (Digits1 < 4){OI1 = (OfflineIncome).ToString("F0") + "\n";}

			if (Digits2 >= 15){OI2 = (OfflineIncome2 / 1000000000000f).ToString("F0") + "T";}
			if (Digits2 == 14){OI2 = (OfflineIncome2 / 1000000000000f).ToString("F1") + "T";}
			if (Digits2 == 13){OI2 = (OfflineIncome2 / 1000000000000f).ToString("F2") + "T";}
			if (Digits2 == 12){OI2 = (OfflineIncome2 / 1000000000f).ToString("F0") + "B";}
			if (Digits2 == 11){OI2 = (OfflineIncome2 / 1000000000f).ToString("F1") + "B";}
			if (Digits2 == 10){OI2 = (OfflineIncome2 / 1000000000f).ToString("F2") + "B";}
			if (Digits2 == 9){OI2 = (OfflineIncome2 / 1000000f).ToString("F0") + "M";}
			if (Digits2 == 8){OI2 = (OfflineIncome2 / 1000000f).ToString("F1") + "M";}
			if (Digits2 == 7){OI2 = (OfflineIncome2 / 1000000f).ToString("F2") + "M";}
			if (Digits2 == 6){OI2 = (OfflineIncome2 / 1000f).ToString("F0") + "K";}
			if (Digits2 == 5){OI2 = (OfflineIncome2 / 1000f).ToString("F1") + "K";}
			if (Digits2 == 4){OI2 = (OfflineIncome2 / 1000f).ToString("F2") + "K";}
			if (Digits2 < 4){OI2 = (OfflineIncome2).ToString("F0") + "";}

			OfflineIncomeTextValue.GetComponent<Text>().text = OI1 + "" + OI2;
		}
		// New-day check while running: the date has changed since LastPlayed and nothing is
		// pending. Requiring zero pending keeps the daily payment from stacking on offline income
		// the player has not yet claimed. Moving LastPlayed to now makes it fire once per date.
		if (LastPlayed.Date.ToShortDateString() != DateTime.Now.Date.ToShortDateString() && OfflineIncome <= 0f && OfflineIncome2 <= 0f){
			LastPlayed = DateTime.Now;
			OnlineIncome = true;
		}
		// Credits exactly one day of room income (rooms 5 to 8) to the second currency. The flag
		// is cleared first, so it can only pay once per trigger, and the paid amount is cleared
		// after, so no claim pays it again and the next day change is seen.
		if (OnlineIncome == true){
			OnlineIncome = false;
			OfflineIncome2 = (Income.Room5Income + Income.Room6Income + Income.Room7Income + Income.Room8Income) * 1f;
			print("New Day, Current #2: " + Mechanics.Currency2 + ", Online Income: " + OfflineIncome2);
			Mechanics.Currency2 += (decimal)OfflineIncome2;
			print("New #2: " + Mechanics.Currency2);
			OfflineIncome2 = 0f;
		}
		// Doubles only the pending amounts, so it counts only if it runs before GrantOfflineIncome
		// pays them. This step writes the value text as raw numbers. The formatted block above
		// rewrites it on the next step while that text is enabled.
		if (DoubleIncome == true){
			DoubleIncome = false;
			OfflineIncome *= 2;
			OfflineIncome2 *= 2;
			OfflineIncomeTextValue.text = OfflineIncome.ToString() + "\n" + OfflineIncome2.ToString();
		}
		// Room multiplier timer. The first step that sees RoomMulti on stamps LastRoomed. Once
		// more than 30 minutes pass, both flags are cleared, so the next RoomMulti starts a fresh
		// 30 minutes.
		if (Income.RoomMulti == true && RoomCooldown == false){RoomCooldown = true; LastRoomed = DateTime.Now;}
		if (RoomCooldown == true){if ((System.DateTime.Now - LastRoomed).TotalMinutes > 30){Income.RoomMulti = false; RoomCooldown = false;}}
		// Same pattern for the tap multiplier, with a limit of just over one minute.
		if (Income.TapMulti == true && TapCooldown == false){TapCooldown = true; LastTapped = DateTime.Now;}
		if (TapCooldown == true){if ((System.DateTime.Now - LastTapped).TotalMinutes > 1){Income.TapMulti = false; TapCooldown = false;}}
		// Turns a decline request into a three-minute AdsCooldown, measured from the time
		// AdCooldown stamps.
		if (AdOnCooldown == true){AdCooldown();}
		if (AdsCooldown == true){if ((System.DateTime.Now - LastDeclined).TotalMinutes > 3){AdsCooldown = false;}}
		if (Swipe.Resets == true){ResetUI.SetActive(true);}
		if (Swipe.Resets == false && ResetUI != null){ResetUI.SetActive(false);}
		// The offline earnings canvas opens only for a returning player who has claimed the day
		// bonus. The two lines after it close the canvas when Swipe.Offline is cleared or the game
		// is unplayed, and since they come later they win in the same step.
		if (Swipe.Offline == true && HasPlayed && Claimed && OfflineEarningsCanvas != null){OfflineEarningsCanvas.SetActive(true);}
		if (Swipe.Offline == false && OfflineEarningsCanvas != null){OfflineEarningsCanvas.SetActive(false);}
		if (HasPlayed == false && OfflineEarningsCanvas != null){OfflineEarningsCanvas.SetActive(false);}
		// After 300 seconds of real time, on screen 1 of the Game scene, with no advert watched,
		// the earnings panel is requested. Nothing in this class sets ShowEarnings back to false.
		if (SceneManager.GetActiveScene().name == "Game" && Time.realtimeSinceStartup > 300f && AdWatched == false && Mechanics.ScreenNumber == 1){ShowEarnings = true;}
		// While the bonus is unclaimed, the tracker is forced on every step with the new-day
		// label. After it is claimed, the tracker is switched off.
		if (Claimed == false){DailyTrackerMain.SetActive(true); DailyTrackerMainText.text = "New Day Bonus";}
		if (Claimed == true && DailyTrackerMain){DailyTrackerMain.SetActive(false);}
		// The advert text object is found by name on each step, and its text depends on gold play:
		// 100 jewels against 50. The panel is not opened while Swipe.Offline is true.
		if (ShowEarnings == true && Swipe.Offline == false){
			if (Earnings){Earnings.SetActive(true);}
			if (Income.GoldPlay){GameObject.Find("eadtext").GetComponent<Text>().text = "click here to watch a 30 second advert, watching will give 100 jewels!";}
			else if (!Income.GoldPlay){GameObject.Find("eadtext").GetComponent<Text>().text = "click here to watch a 30 second advert, watching will give 50 jewels!";}
		}
		if (ShowEarnings == false && Earnings){Earnings.SetActive(false);}
		// The perks panel just follows PerkOpen on every step.
		if (PerkOpen == true && Perks){Perks.SetActive(true);}
		if (PerkOpen == false && Perks){Perks.SetActive(false);}
		// Keeps Buttons.Cutscene on while a stage is talking. The pause stages below turn both
		// flags off.
		if (Tutorial == true){Buttons.Cutscene = true;}
		// Between cutscenes, the arrows and the main speaker panels are cleared. The tutorial
		// resumes only at a pause stage whose build goal is met, for example stage 7 once exactly
		// one beggar is owned. The beggar checks and the level-10 building checks need the exact
		// count.
		if (Tutorial == false){
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
			Buttons.DannyCut = false;
			Buttons.PlayerCut = false;
			if (TutorialStage == 7 && Income.Beggars == 1){Tutorial = true;}
			if (TutorialStage == 11 && Income.Beggars == 2){Tutorial = true;}
			if (TutorialStage == 16 && Income.Beggars == 3){Tutorial = true;}
			// These later goals also require the player to be on screen 2.
			if (TutorialStage == 19 && Income.Basement == 1 && Mechanics.ScreenNumber == 2){Tutorial = true;}
			if (TutorialStage == 24 && Income.Basement == 10 && Income.Apartment >= 1 && Mechanics.ScreenNumber == 2){Tutorial = true;}
			if (TutorialStage == 35 && Income.Apartment == 10 && Income.Office >= 1 && Mechanics.ScreenNumber == 2){Tutorial = true;}
			if (TutorialStage == 41 && Income.Office == 10 && Income.HQ >= 1 && Mechanics.ScreenNumber == 2){Tutorial = true;}
		}
		if (MultiplierGap.Minutes > 180){Income.Multiplier /= 2;}
		// Dialogue stages: each block sets which speaker panel shows and what it says, and hides
		// the four arrow objects, on every step while TutorialStage holds that value. Stages that
		// carry a line of dialogue are advanced outside this method.
		if (TutorialStage == 0){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.DannyCut = true; Buttons.DannyText.text = "Dad\n\nSon when are you going to drop this games thing and get a real job?";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 1){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = true; Buttons.PlayerText.text = "You\n\nDad i studied for 3 years for this, give it time.";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 2){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.DannyCut = true; Buttons.DannyText.text = "Dad\n\nyou need a real job, you can't just sit around playing games all day, you need to start making money";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 3){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = true; Buttons.PlayerText.text = "You\n\nI will, Give it time";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 4){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.DannyCut = true; Buttons.DannyText.text = "Dad\n\nYou would be better off begging on the streets at this point";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 5){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = true; Buttons.PlayerText.text = "You\n\nBegging huh?";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		// Pause stage: ends the cutscene and moves to the next stage. That stage's block below
		// runs in this same step, because the checks are separate ifs in ascending order.
		if (TutorialStage == 6){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = false;
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
			Tutorial = false;
			Buttons.Cutscene = false;
			TutorialStage += 1;
		}
		// Stage 7 waits here until the first beggar is bought. Its block runs on every step
		// whatever Tutorial is, since it checks only the stage.
		if (TutorialStage == 7){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = false;
			Buttons.DannyCut = false;
			Buttons.BeggarCut = true; Buttons.BeggarText.text = "Francis\n\nSpare a Coin?";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 8){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = true;
			Buttons.DannyCut = false;
			Buttons.BeggarCut = false; Buttons.PlayerText.text = "You\n\nHow about a job?";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 9){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = false;
			Buttons.DannyCut = false;
			Buttons.BeggarCut = true; Buttons.BeggarText.text = "Francis\n\nSure?";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		// Pause stage like stage 6. It moves to 11, which waits for two beggars.
		if (TutorialStage == 10){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = false;
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
			Tutorial = false;
			Buttons.Cutscene = false;
			TutorialStage += 1;
		}
		if (TutorialStage == 11){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = false;
			Buttons.DannyCut = false;
			Buttons.DannyBegCut = true; Buttons.DannyBegText.text = "Danny\n\nFrancis told me what you did for him, maybe you could help me out too?";
			// Swaps the cutscene portrait for a sprite loaded from Resources by path, but only if
			// an object with that name exists in the current scene.
			if (GameObject.Find("BeggarImageCutscene")){GameObject.Find("BeggarImageCutscene").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Danny");}
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 12){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true; Buttons.PlayerText.text = "You\n\nHm, what did you study?";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 13){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = false;
			Buttons.DannyCut = false;
			Buttons.BeggarCut = false;
			Buttons.DannyBegCut = true; Buttons.DannyBegText.text = "Danny\n\nI studied Fine Art";
			if (GameObject.Find("BeggarImageCutscene")){GameObject.Find("BeggarImageCutscene").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Danny");}
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 14){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true; Buttons.PlayerText.text = "You\n\nYea you need this job.";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 15){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = false;
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
			Tutorial = false;
			Buttons.Cutscene = false;
			TutorialStage += 1;
		}
		if (TutorialStage == 16){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = false;
			Buttons.DannyCut = false;
			Buttons.BeggarCut = false;
			Buttons.DannyBegCut = true; Buttons.DannyBegText.text = "Danny\n\nHey we found this stray dog, is it okay if we take him in?";
			if (GameObject.Find("BeggarImageCutscene")){GameObject.Find("BeggarImageCutscene").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Danny");}
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 17){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true; Buttons.PlayerText.text = "You\n\nSure I don't see why not.";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 18){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = false;
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
			Tutorial = false;
			Buttons.Cutscene = false;
			TutorialStage += 1;
		}
		if (TutorialStage == 19){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true; Buttons.PlayerText.text = "You\n\nSee Dad, im making money now are you happy?";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 20){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.DannyCut = true; Buttons.DannyText.text = "Dad\n\nWell that's good son but exploiting beggars isn't ideal income.";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 21){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true; Buttons.PlayerText.text = "You\n\nWell thats true but its a start, now i have my own place i can make my own games";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 22){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.DannyCut = true; Buttons.DannyText.text = "Dad\n\nSigh.";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 23){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = false;
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
			Tutorial = false;
			Buttons.Cutscene = false;
			TutorialStage += 1;
		}
		if (TutorialStage == 24){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.WilsonCut = true; Buttons.WilsonText.text = "Wilson\n\nHey, I love what you do. Im a big fan of your work. I loved your runner game.";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 25){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true;
			Buttons.WilsonCut = false; Buttons.PlayerText.text = "You\n\nOh hey, thanks man!";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 26){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.WilsonCut = true; Buttons.WilsonText.text = "Wilson\n\nYou moved out the basement? I liked the basement.";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 27){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true;
			Buttons.WilsonCut = false; Buttons.PlayerText.text = "You\n\nYea, not sure what to do with it now though";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 28){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.WilsonCut = true; Buttons.WilsonText.text = "Wilson\n\nWell you know i could do with some office space..";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 29){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true;
			Buttons.WilsonCut = false; Buttons.PlayerText.text = "You\n\nOh really? What kind of work are you in?";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 30){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.WilsonCut = true; Buttons.WilsonText.text = "Wilson\n\nI want to get into games development, like you.";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 31){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true; 
			Buttons.WilsonCut = false; Buttons.PlayerText.text = "You\n\nWell sure its all yours, all i ask is that you help me out on the side?";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 32){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.WilsonCut = true; Buttons.WilsonText.text = "Wilson\n\nPerfect. I would love to.";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 33){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true; 
			Buttons.WilsonCut = false; Buttons.PlayerText.text = "You\n\nEnjoy your new room!";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		// Like stages 40 and 47, this pause also clears the later speakers' panels before handing
		// control back to the player.
		if (TutorialStage == 34){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = false;
			Buttons.DannyBegCut = false;
			Buttons.WilsonCut = false; 
			Buttons.JohnCut = false;
			Buttons.StephenCut = false;
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
			Tutorial = false;
			Buttons.Cutscene = false;
			TutorialStage += 1;
		}
		if (TutorialStage == 35){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.PlayerCut = false;
			Buttons.JohnCut = true; Buttons.JohnText.text = "John\n\nI heard you were looking for live-in game developers?";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 36){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true; 
			Buttons.JohnCut = false; Buttons.PlayerText.text = "You\n\nYea are you interested? Did you study?";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 37){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.PlayerCut = false;
			Buttons.JohnCut = true; Buttons.JohnText.text = "John\n\nI graduated 2 years ago, how would it work?";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 38){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true;
			Buttons.JohnCut = false; Buttons.PlayerText.text = "You\n\nInstead of rent you can live here for free and work alongside my team";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 39){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.PlayerCut = false;
			Buttons.JohnCut = true; Buttons.JohnText.text = "John\n\nSounds great im in.";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 40){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = false;
			Buttons.DannyBegCut = false;
			Buttons.WilsonCut = false; 
			Buttons.JohnCut = false;
			Buttons.StephenCut = false;
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
			Tutorial = false;
			Buttons.Cutscene = false;
			TutorialStage += 1;
		}
		if (TutorialStage == 41){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.PlayerCut = false;
			Buttons.StephenCut = true; Buttons.StephenText.text = "Stephen\n\nHey are you still hiring game developers? My team is interested.";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 42){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true; 
			Buttons.StephenCut = false; Buttons.PlayerText.text = "You\n\nTeam? How many people are we talking?";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 43){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.PlayerCut = false;
			Buttons.StephenCut = true; Buttons.StephenText.text = "Stephen\n\nJust the two of us, we are indie developers";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 44){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true;
			Buttons.StephenCut = false; Buttons.PlayerText.text = "You\n\nIndie too eh? You're hired.";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 45){
			if (OfflineIncomeText != null){Buttons.PlayerCut = false;}
			Buttons.PlayerCut = false;
			Buttons.StephenCut = true; Buttons.StephenText.text = "Stephen\n\nDon't you want to see our portfoli-";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		if (TutorialStage == 46){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.DannyBegCut = false;
			Buttons.BeggarCut = false;
			Buttons.PlayerCut = true;
			Buttons.StephenCut = false; Buttons.PlayerText.text = "You\n\nYou're hired.";
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
		}
		// Last pause stage. It moves to 48, and no block in this method handles 48 or higher, so
		// the dialogue stops here.
		if (TutorialStage == 47){
			if (OfflineIncomeText != null){Buttons.DannyCut = false;}
			Buttons.PlayerCut = false;
			Buttons.DannyBegCut = false;
			Buttons.WilsonCut = false; 
			Buttons.JohnCut = false;
			Buttons.StephenCut = false;
			if (BeggarArrows != null){BeggarArrows.SetActive(false);}
			if (AdvertArrows != null){AdvertArrows.SetActive(false);}
			if (CurrencyArrows != null){CurrencyArrows.SetActive(false);}
			if (SwipeArrows != null){SwipeArrows.SetActive(false);}
			Tutorial = false;
			Buttons.Cutscene = false;
			TutorialStage += 1;
		}
	}
	
	/// <summary>
	/// Converts the one-step AdOnCooldown request into the timed AdsCooldown by stamping
	/// LastDeclined and swapping the flags. FixedUpdate clears AdsCooldown after three minutes.
	/// Calling it with AdOnCooldown false does nothing.
	/// </summary>
	public void AdCooldown(){
		if (AdOnCooldown == true){
			LastDeclined = DateTime.Now;
			AdOnCooldown = false;
			AdsCooldown = true;
		}
	}
	
	/// <summary>
	/// Works out the second-currency offline amount from whole calendar days, scales both pending
	/// amounts by the offline perk tier, and writes the message and shortened values to the UI.
	/// OfflineIncome is not computed here; the method scales whatever it already holds. If both
	/// amounts end under 1, Swipe.Offline is cleared so FixedUpdate hides the offline canvas.
	/// </summary>
	public void OfflineIncomes (){
	    var time = DateTime.Now.Subtract(LastOnline);
		// Reset first, so a return on the same day pays no room income.
		OfflineIncome2 = 0;
		if (LastOnline.Date.ToShortDateString() != DateTime.Now.Date.ToShortDateString()){
			// Counts calendar days, not 24-hour periods. Away from 23:50 to 00:10 counts as 1 day,
			// so the four room incomes are paid once.
			int days = System.DateTime.Now.Date.Subtract(LastOnline.Date).Days;
			OfflineIncome2 = (Income.Room5Income + Income.Room6Income + Income.Room7Income + Income.Room8Income) * days;
		}
		// Each perk tier needs its perk and a level below the next tier, so with perks set from
		// the level as in Start only one tier applies. Example: level 6 has Perk3 and Perk5, but
		// Perk3's tier needs a level under 5, so only the 1.4 tier runs and 1000 becomes 1400.
		// Every result is rounded to a whole number.
		if (Income.Perk3 == false && Income.Perk5 == false && Income.Perk7 == false && Income.Perk9 == false){
			OfflineIncome = Mathf.Round(OfflineIncome *= 1f);
			OfflineIncome2 = Mathf.Round(OfflineIncome2 *= 1f);
		}
		if (Income.Perk3 == true && Income.Level < 5f){
			OfflineIncome = Mathf.Round(OfflineIncome *= 1.2f);
			OfflineIncome2 = Mathf.Round(OfflineIncome2 *= 1.2f);
		}
		if (Income.Perk5 == true && Income.Level < 7f){
			OfflineIncome = Mathf.Round(OfflineIncome *= 1.4f);
			OfflineIncome2 = Mathf.Round(OfflineIncome2 *= 1.4f);
		}
		if (Income.Perk7 == true && Income.Level < 9f){
			OfflineIncome = Mathf.Round(OfflineIncome *= 1.6f);
			OfflineIncome2 = Mathf.Round(OfflineIncome2 *= 1.6f);
		}
		if (Income.Perk9 == true){
			OfflineIncome = Mathf.Round(OfflineIncome *= 1.8f);
			OfflineIncome2 = Mathf.Round(OfflineIncome2 *= 1.8f);
		}
		// Builds the same message and shortened values that FixedUpdate keeps refreshing, once at
		// least one amount has reached 1.
		if (OfflineIncome >= 1f || OfflineIncome2 >= 1f && SaveFiles.sf.HasPlayed == true){
			if (TimeGap.TotalDays >= 2){dayText = " Days, ";}
			else {dayText = " Day, ";}
			if (TimeGap.TotalHours >= 2){hourText = " Hours, ";}
			else {hourText = " Hour, ";}
			if (TimeGap.TotalMinutes >= 2){minText = " Minutes";}
			else {minText = " Minute";}
			timeText = time.Days + dayText + TimeGap.Hours + hourText + TimeGap.Minutes + minText;
			if (TimeGap.TotalDays >= 1){timeText = time.Days + dayText + TimeGap.Hours + hourText + TimeGap.Minutes + minText;}
			else if (TimeGap.TotalHours >= 1){timeText = TimeGap.Hours + hourText + TimeGap.Minutes + minText;}
			else if (TimeGap.TotalMinutes >= 1){timeText = TimeGap.Minutes + minText;}
			OfflineIncomeText.text = "You were offline for\n" + timeText + "\n\nwhich earned you";
			// A zero amount shows as "0", on its own line like the shortened form.
			if (OfflineIncome >= 1){
				int Digits1 = OfflineIncome.ToString("F0").Length;
				if (Digits1 >= 15){OI1 = (OfflineIncome / 1000000000000).ToString("F0") + "T" + "\n";}
				if (Digits1 == 14){OI1 = (OfflineIncome / 1000000000000).ToString("F1") + "T" + "\n";}
				if (Digits1 == 13){OI1 = (OfflineIncome / 1000000000000).ToString("F2") + "T" + "\n";}
				if (Digits1 == 12){OI1 = (OfflineIncome / 1000000000).ToString("F0") + "B" + "\n";}
				if (Digits1 == 11){OI1 = (OfflineIncome / 1000000000).ToString("F1") + "B" + "\n";}
				if (Digits1 == 10){OI1 = (OfflineIncome / 1000000000).ToString("F2") + "B" + "\n";}
				if (Digits1 == 9){OI1 = (OfflineIncome / 1000000).ToString("F0") + "M" + "\n";}
				if (Digits1 == 8){OI1 = (OfflineIncome / 1000000).ToString("F1") + "M" + "\n";}
				if (Digits1 == 7){OI1 = (OfflineIncome / 1000000).ToString("F2") + "M" + "\n";}
				if (Digits1 == 6){OI1 = (OfflineIncome / 1000f).ToString("F0") + "K" + "\n";}
				if (Digits1 == 5){OI1 = (OfflineIncome / 1000f).ToString("F1") + "K" + "\n";}
				if (Digits1 == 4){OI1 = (OfflineIncome / 1000f).ToString("F2") + "K" + "\n";}
				if (Digits1 < 4){OI1 = (OfflineIncome).ToString("F0") + "\n";}
			}
			else {OI1 = "0" + "\n";}
			// The second amount gets no trailing newline, and zero shows as "0".
			if (OfflineIncome2 >= 1){
				int Digits2 = OfflineIncome2.ToString("F0").Length;
				if (Digits2 >= 15){OI2 = (OfflineIncome2 / 1000000000000).ToString("F0") + "T";}
				if (Digits2 == 14){OI2 = (OfflineIncome2 / 1000000000000).ToString("F1") + "T";}
				if (Digits2 == 13){OI2 = (OfflineIncome2 / 1000000000000).ToString("F2") + "T";}
				if (Digits2 == 12){OI2 = (OfflineIncome2 / 1000000000).ToString("F0") + "B";}
				if (Digits2 == 11){OI2 = (OfflineIncome2 / 1000000000).ToString("F1") + "B";}
				if (Digits2 == 10){OI2 = (OfflineIncome2 / 1000000000).ToString("F2") + "B";}
				if (Digits2 == 9){OI2 = (OfflineIncome2 / 1000000).ToString("F0") + "M";}
				if (Digits2 == 8){OI2 = (OfflineIncome2 / 1000000).ToString("F1") + "M";}
				if (Digits2 == 7){OI2 = (OfflineIncome2 / 1000000).ToString("F2") + "M";}
				if (Digits2 == 6){OI2 = (OfflineIncome2 / 1000f).ToString("F0") + "K";}
				if (Digits2 == 5){OI2 = (OfflineIncome2 / 1000f).ToString("F1") + "K";}
				if (Digits2 == 4){OI2 = (OfflineIncome2 / 1000f).ToString("F2") + "K";}
				if (Digits2 < 4){OI2 = (OfflineIncome2).ToString("F0") + "";}
			}
			else {OI2 = "0";}
			OfflineIncomeTextValue.GetComponent<Text>().text = OI1 + "" + OI2;
			// Also fills the texts found by these object names, if they exist in the current
			// scene, with the same message and values.
			if (GameObject.Find("OfflineEarningsText")){GameObject.Find("OfflineEarningsText").GetComponent<Text>().text = "You were offline for\n" + timeText + "\n\nwhich earned you";}
			if (GameObject.Find("OfflineEarningsValuesText")){GameObject.Find("OfflineEarningsValuesText").GetComponent<Text>().text = OI1 + "" + OI2;}
		}
		else if (OfflineIncome < 1f && OfflineIncome2 < 1f){Swipe.Offline = false;}
	}

	/// <summary>
	/// Autosave loop: copies the shared statics into SaveFiles.sf, saves, then yields null, so it
	/// runs once per frame until stopped. Writing LastPlayed as now on each pass keeps the saved
	/// time close to the last running frame. Awake reads that time back as the start of the next
	/// offline period.
	/// </summary>
	private IEnumerator SaveTimer (){
		while (true){
			SaveFiles.sf.jewels = Income.Jewels;
			SaveFiles.sf.tapmultiplyer = Income.Multiplier;
			// Currencies go back from decimal to float for the save record.
			SaveFiles.sf.coins = (float)Mechanics.Currency;
			SaveFiles.sf.coins2 = (float)Mechanics.Currency2;
			SaveFiles.sf.basement = Income.Basement;
			SaveFiles.sf.apartment = Income.Apartment;
			SaveFiles.sf.office = Income.Office;
			SaveFiles.sf.level = Income.Level;
			SaveFiles.sf.hq = Income.HQ;
			SaveFiles.sf.room5 = Income.Room5;
			SaveFiles.sf.room6 = Income.Room6;
			SaveFiles.sf.room7 = Income.Room7;
			SaveFiles.sf.room8 = Income.Room8;
			SaveFiles.sf.beggars = Income.Beggars;
			// This stamp is what the offline gap on the next launch is measured from.
			SaveFiles.sf.LastPlayed = DateTime.Now;
			SaveFiles.sf.LastClaimed = LastClaimed;
			SaveFiles.sf.LastWatched = LastWatched;
			SaveFiles.sf.Achievement1 = Income.Achievement1;
			SaveFiles.sf.Achievement2 = Income.Achievement2;
			SaveFiles.sf.Achievement3 = Income.Achievement3;
			SaveFiles.sf.Achievement4 = Income.Achievement4;
			SaveFiles.sf.Achievement5 = Income.Achievement5;
			SaveFiles.sf.Achievement6 = Income.Achievement6;
			SaveFiles.sf.Achievement7 = Income.Achievement7;
			SaveFiles.sf.Achievement8 = Income.Achievement8;
			SaveFiles.sf.Achievement9 = Income.Achievement9;
			SaveFiles.sf.Achievement10 = Income.Achievement10;
			SaveFiles.sf.Achievement11 = Income.Achievement11;
			SaveFiles.sf.Achievement12 = Income.Achievement12;
			SaveFiles.sf.Achievement13 = Income.Achievement13;
			SaveFiles.sf.Achievement14 = Income.Achievement14;
			SaveFiles.sf.Achievement15 = Income.Achievement15;
			SaveFiles.sf.Achievement16 = Income.Achievement16;
			SaveFiles.sf.Achievement17 = Income.Achievement17;
			SaveFiles.sf.Achievement18 = Income.Achievement18;
			SaveFiles.sf.Achievement19 = Income.Achievement19;
			SaveFiles.sf.Achievement20 = Income.Achievement20;
			SaveFiles.sf.Achievement21 = Income.Achievement21;
			SaveFiles.sf.Achievement22 = Income.Achievement22;
			SaveFiles.sf.Achievement23 = Income.Achievement23;
			SaveFiles.sf.BaseMultiplier = Income.BaseMultiplier;
			SaveFiles.sf.LastBonus = BonusMode;
			SaveFiles.sf.TutorialStage = TutorialStage;
			SaveFiles.sf.GoldPlay = Income.GoldPlay;
			SaveFiles.sf.MuteSFX = MutedSFX;
			SaveFiles.sf.MuteMusic = MutedMusic;
			SaveFiles.sf.TabSwiping = Swipe.TabSwiping;
			SaveFiles.sf.Claimed = Claimed;
			SaveFiles.Save();
			yield return null;
		}
	}
	
	/// <summary>
	/// Copies the shared state into the save record and saves, then restarts SaveTimer, which a
	/// pause stops.
	/// </summary>
	void OnApplicationFocus (){
		SaveFiles.sf.jewels = Income.Jewels;
		SaveFiles.sf.tapmultiplyer = Income.Multiplier;
		SaveFiles.sf.coins = (float)Mechanics.Currency;
		SaveFiles.sf.coins2 = (float)Mechanics.Currency2;
		SaveFiles.sf.basement = Income.Basement;
		SaveFiles.sf.apartment = Income.Apartment;
		SaveFiles.sf.office = Income.Office;
		SaveFiles.sf.hq = Income.HQ;
		SaveFiles.sf.room5 = Income.Room5;
		SaveFiles.sf.room6 = Income.Room6;
		SaveFiles.sf.room7 = Income.Room7;
		SaveFiles.sf.room8 = Income.Room8;
		SaveFiles.sf.beggars = Income.Beggars;
		SaveFiles.sf.LastBonus = BonusMode;
		SaveFiles.sf.Achievement1 = Income.Achievement1;
		SaveFiles.sf.Achievement2 = Income.Achievement2;
		SaveFiles.sf.Achievement3 = Income.Achievement3;
		SaveFiles.sf.Achievement4 = Income.Achievement4;
		SaveFiles.sf.Achievement5 = Income.Achievement5;
		SaveFiles.sf.Achievement6 = Income.Achievement6;
		SaveFiles.sf.Achievement7 = Income.Achievement7;
		SaveFiles.sf.Achievement8 = Income.Achievement8;
		SaveFiles.sf.Achievement9 = Income.Achievement9;
		SaveFiles.sf.Achievement10 = Income.Achievement10;
		SaveFiles.sf.Achievement11 = Income.Achievement11;
		SaveFiles.sf.Achievement12 = Income.Achievement12;
		SaveFiles.sf.Achievement13 = Income.Achievement13;
		SaveFiles.sf.Achievement14 = Income.Achievement14;
		SaveFiles.sf.Achievement15 = Income.Achievement15;
		SaveFiles.sf.Achievement16 = Income.Achievement16;
		SaveFiles.sf.Achievement17 = Income.Achievement17;
		SaveFiles.sf.Achievement18 = Income.Achievement18;
		SaveFiles.sf.Achievement19 = Income.Achievement19;
		SaveFiles.sf.Achievement20 = Income.Achievement20;
		SaveFiles.sf.Achievement21 = Income.Achievement21;
		SaveFiles.sf.Achievement22 = Income.Achievement22;
		SaveFiles.sf.Achievement23 = Income.Achievement23;
		SaveFiles.sf.BaseMultiplier = Income.BaseMultiplier;
		SaveFiles.sf.TutorialStage = TutorialStage;
		SaveFiles.sf.GoldPlay = Income.GoldPlay;
		SaveFiles.sf.MuteSFX = MutedSFX;
		SaveFiles.sf.MuteMusic = MutedMusic;
		SaveFiles.sf.TabSwiping = Swipe.TabSwiping;
		SaveFiles.sf.Claimed = Claimed;
		SaveFiles.Save();
		StartCoroutine("SaveTimer", 1f);
	}
	
	/// <summary>
	/// Saves on pause, then stops every coroutine on this component, SaveTimer included, so nothing
	/// autosaves while paused.
	/// </summary>
	void OnApplicationPause (){
		SaveFiles.sf.jewels = Income.Jewels;
		SaveFiles.sf.tapmultiplyer = Income.Multiplier;
		SaveFiles.sf.coins = (float)Mechanics.Currency;
		SaveFiles.sf.coins2 = (float)Mechanics.Currency2;
		SaveFiles.sf.basement = Income.Basement;
		SaveFiles.sf.apartment = Income.Apartment;
		SaveFiles.sf.office = Income.Office;
		SaveFiles.sf.hq = Income.HQ;
		SaveFiles.sf.room5 = Income.Room5;
		SaveFiles.sf.room6 = Income.Room6;
		SaveFiles.sf.room7 = Income.Room7;
		SaveFiles.sf.room8 = Income.Room8;
		SaveFiles.sf.beggars = Income.Beggars;
		SaveFiles.sf.LastPlayed = DateTime.Now;
		SaveFiles.sf.LastClaimed = LastClaimed;
		SaveFiles.sf.LastWatched = LastWatched;
		SaveFiles.sf.LastBonus = BonusMode;
		SaveFiles.sf.Achievement1 = Income.Achievement1;
		SaveFiles.sf.Achievement2 = Income.Achievement2;
		SaveFiles.sf.Achievement3 = Income.Achievement3;
		SaveFiles.sf.Achievement4 = Income.Achievement4;
		SaveFiles.sf.Achievement5 = Income.Achievement5;
		SaveFiles.sf.Achievement6 = Income.Achievement6;
		SaveFiles.sf.Achievement7 = Income.Achievement7;
		SaveFiles.sf.Achievement8 = Income.Achievement8;
		SaveFiles.sf.Achievement9 = Income.Achievement9;
		SaveFiles.sf.Achievement10 = Income.Achievement10;
		SaveFiles.sf.Achievement11 = Income.Achievement11;
		SaveFiles.sf.Achievement12 = Income.Achievement12;
		SaveFiles.sf.Achievement13 = Income.Achievement13;
		SaveFiles.sf.Achievement14 = Income.Achievement14;
		SaveFiles.sf.Achievement15 = Income.Achievement15;
		SaveFiles.sf.Achievement16 = Income.Achievement16;
		SaveFiles.sf.Achievement17 = Income.Achievement17;
		SaveFiles.sf.Achievement18 = Income.Achievement18;
		SaveFiles.sf.Achievement19 = Income.Achievement19;
		SaveFiles.sf.Achievement20 = Income.Achievement20;
		SaveFiles.sf.Achievement21 = Income.Achievement21;
		SaveFiles.sf.Achievement22 = Income.Achievement22;
		SaveFiles.sf.Achievement23 = Income.Achievement23;
		SaveFiles.sf.BaseMultiplier = Income.BaseMultiplier;
		SaveFiles.sf.TutorialStage = TutorialStage;
		SaveFiles.sf.GoldPlay = Income.GoldPlay;
		SaveFiles.sf.MuteSFX = MutedSFX;
		SaveFiles.sf.MuteMusic = MutedMusic;
		SaveFiles.sf.TabSwiping = Swipe.TabSwiping;
		SaveFiles.sf.Claimed = Claimed;
		SaveFiles.Save();
		StopAllCoroutines();
	}
	
	/// <summary>
	/// Last save before the app closes. LastPlayed is stamped now as the start of the next offline
	/// period.
	/// </summary>
	void OnApplicationQuit (){
		SaveFiles.sf.jewels = Income.Jewels;
		SaveFiles.sf.tapmultiplyer = Income.Multiplier;
		SaveFiles.sf.coins = (float)Mechanics.Currency;
		SaveFiles.sf.coins2 = (float)Mechanics.Currency2;
		SaveFiles.sf.basement = Income.Basement;
		SaveFiles.sf.apartment = Income.Apartment;
		SaveFiles.sf.office = Income.Office;
		SaveFiles.sf.hq = Income.HQ;
		SaveFiles.sf.room5 = Income.Room5;
		SaveFiles.sf.room6 = Income.Room6;
		SaveFiles.sf.room7 = Income.Room7;
		SaveFiles.sf.room8 = Income.Room8;
		SaveFiles.sf.beggars = Income.Beggars;
		SaveFiles.sf.LastPlayed = DateTime.Now;
		SaveFiles.sf.LastClaimed = LastClaimed;
		SaveFiles.sf.LastWatched = LastWatched;
		SaveFiles.sf.LastBonus = BonusMode;
		SaveFiles.sf.Achievement1 = Income.Achievement1;
		SaveFiles.sf.Achievement2 = Income.Achievement2;
		SaveFiles.sf.Achievement3 = Income.Achievement3;
		SaveFiles.sf.Achievement4 = Income.Achievement4;
		SaveFiles.sf.Achievement5 = Income.Achievement5;
		SaveFiles.sf.Achievement6 = Income.Achievement6;
		SaveFiles.sf.Achievement7 = Income.Achievement7;
		SaveFiles.sf.Achievement8 = Income.Achievement8;
		SaveFiles.sf.Achievement9 = Income.Achievement9;
		SaveFiles.sf.Achievement10 = Income.Achievement10;
		SaveFiles.sf.Achievement11 = Income.Achievement11;
		SaveFiles.sf.Achievement12 = Income.Achievement12;
		SaveFiles.sf.Achievement13 = Income.Achievement13;
		SaveFiles.sf.Achievement14 = Income.Achievement14;
		SaveFiles.sf.Achievement15 = Income.Achievement15;
		SaveFiles.sf.Achievement16 = Income.Achievement16;
		SaveFiles.sf.Achievement17 = Income.Achievement17;
		SaveFiles.sf.Achievement18 = Income.Achievement18;
		SaveFiles.sf.Achievement19 = Income.Achievement19;
		SaveFiles.sf.Achievement20 = Income.Achievement20;
		SaveFiles.sf.Achievement21 = Income.Achievement21;
		SaveFiles.sf.Achievement22 = Income.Achievement22;
		SaveFiles.sf.Achievement23 = Income.Achievement23;
		SaveFiles.sf.BaseMultiplier = Income.BaseMultiplier;
		SaveFiles.sf.TutorialStage = TutorialStage;
		SaveFiles.sf.GoldPlay = Income.GoldPlay;
		SaveFiles.sf.MuteSFX = MutedSFX;
		SaveFiles.sf.MuteMusic = MutedMusic;
		SaveFiles.sf.TabSwiping = Swipe.TabSwiping;
		SaveFiles.sf.Claimed = Claimed;
		SaveFiles.Save();
	}
}
