/*
 * Runs the income side of an idle game from one MonoBehaviour whose state is nearly all static, so
 * other classes read and write it directly and it lives on across scene loads. Each Update call
 * goes through the same order. It sets the multipliers and the perk flags from the level, then
 * rewrites every price, payout and countdown length from the tier tables. After that it refreshes
 * the achievement, XP and income UI, awards any new achievements, and finally counts down each
 * owned property and adds its payout to Mechanics.Currency. Offline uses its own tier table to
 * turn the tiers into per-minute rates on GameManager and multiplies them by the whole minutes
 * spent away. LevelUp, Reset, FactoryReset and FirstLaunch clear the tier counts and currencies,
 * and the next Update rebuilds prices and incomes from those counts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using System;

/// <summary>
/// Needs one active instance in a scene for Update, Start and the fade coroutines to run; the
/// static members can be used without it, but nothing pays out until Update runs.
/// </summary>
public class Income : MonoBehaviour
{

    #region Variables
    //FLOATS
    private float timer;
    /// <summary>
    /// Copied from BaseMultiplier near the end of the multiplier step in every Update, so writing
    /// it elsewhere lasts only until the next frame; it scales the room texts and picks the
    /// MultiplierText message.
    /// </summary>
    public static float Multiplier = 1;
    /// <summary>
    /// These starting prices are replaced as soon as Update or Offline runs, because the tier
    /// tables assign a price for every count from 0 up to the top tier.
    /// </summary>
    public static float BeggarPrice = 10;
    public static float BasementPrice = 100;
    public static float ApartmentPrice = 3000;
    public static float OfficePrice = 20000;
    public static float HQPrice = 50000;
    public static float Room5Price = 1;
    public static float Room6Price = 5;
    public static float Room7Price = 10;
    public static float Room8Price = 25;

    /// <summary>
    /// Recomputed each Update as (Level + 1) * BaseXPNeeded, so Level 1 needs 10000 and Level 4
    /// needs 25000; LevelUp subtracts the current value from Mechanics.Currency.
    /// </summary>
    public static float XPNeeded = 5000;
    public static float BaseXPNeeded = 5000;
    /// <summary>
    /// Tier counts are floats compared against exact whole numbers, 0 to 10 here and 0 to 3 for
    /// Beggars; a value with no matching block leaves that property's price, income and countdown
    /// as they were.
    /// </summary>
    public static float Basement;
    public static float Apartment;
    public static float Office;
    public static float HQ;
    public static float Room5;
    public static float Room6;
    public static float Room7;
    public static float Room8;
    /// <summary>
    /// Starts at 1 but every reset path sets it to 0; at 0 the level-scaled prices fall back to
    /// their base values instead of becoming zero.
    /// </summary>
    public static float Level = 1;
    /// <summary>
    /// Grows by 0.1 per LevelUp and is added to BaseMultiplier each time, so the bonuses stack (see
    /// LevelUp).
    /// </summary>
    public static float LevelMultiplier = 0;
    public static float Beggars;
    /// <summary>
    /// Only shown in the JewelsText UI and cleared by FactoryReset in this class.
    /// </summary>
    public static float Jewels;
    public static float Crystals;
    /// <summary>
    /// Sum of the five timed incomes times BaseMultiplier, recomputed in Update and TotalIncome;
    /// room incomes are not part of it. TimeWarp reads it.
    /// </summary>
    public static float TotalIncomePerSecond;
    #endregion
    //INCOME PER SECOND FLOAT

    #region Tier Share Canvas
    public GameObject Achieves;
    /// <summary>
    /// The inspector value is replaced in Start by the scene object named XPBar; Update shows it
    /// only on screen 1.
    /// </summary>
    public GameObject XPTopBar;
    /// <summary>
    /// Receives the message of the most recently awarded achievement while the Achieves panel is
    /// shown.
    /// </summary>
    public Text AchievesText;
    #endregion

    #region Income Generated Per Sec
    /// <summary>
    /// Coins granted each time a property's countdown reaches zero, before BaseMultiplier,
    /// RoomMultiplier and any perk factor are applied; set by the tier tables.
    /// </summary>
    public static float BeggarIncome;
    public static float BasementIncome;
    public static float ApartmentIncome;
    public static float OfficeIncome;
    public static float HQIncome;
    public static float Room5Income;
    public static float Room6Income;
    public static float Room7Income;
    public static float Room8Income;
    #endregion
    #region Room Artificial Income Dependency
    public static float room5temp;
    public static float room6temp;
    public static float room7temp;
    public static float room8temp;
    #endregion
    #region Income Multipliers
    /// <summary>
    /// Main income multiplier. LevelUp raises it, and Update forces it to 2 while GoldPlay or
    /// GameManager.AdRan is set and to 1 when it is 0.
    /// </summary>
    public static float BaseMultiplier;
    /// <summary>
    /// 2 while RoomMulti is set, otherwise 1; applied to every timed payout.
    /// </summary>
    public static float RoomMultiplier;
    /// <summary>
    /// Set to 10 or 1 from TapMulti in Start and Update; nothing in this class reads it.
    /// </summary>
    public static float TapMultiplier;
    #endregion
    #region Achievements and Perks
    //Achievements
    //Coin Produced Achievements
    public static bool Achievement1 = false;
    public static bool Achievement2 = false;
    public static bool Achievement3 = false;
    public static bool Achievement4 = false;
    public static bool Achievement5 = false;
    public static bool Achievement6 = false;
    public static bool Achievement7 = false;
    //Level achieved achievements
    public static bool Achievement8 = false;
    /// <summary>
    /// Achievement flags are one-way inside Update: once set they stay true until one of the reset
    /// methods clears them.
    /// </summary>
    public static bool Achievement9 = false;
    public static bool Achievement10 = false;
    public static bool Achievement11 = false;
    public static bool Achievement12 = false;
    public static bool Achievement13 = false;
    public static bool Achievement14 = false;
    public static bool Achievement15 = false;
    public static bool Achievement16 = false;
    public static bool Achievement17 = false;
    public static bool Achievement18 = false;
    public static bool Achievement19 = false;
    public static bool Achievement20 = false;
    public static bool Achievement21 = false;
    public static bool Achievement22 = false;
    public static bool Achievement23 = false;
    public static bool Achievement24 = false;
    public static bool Achievement25 = false;
    /// <summary>
    /// Drives the achievement popup: while true, Update keeps Achieves visible and advances
    /// achievtimer until the popup closes.
    /// </summary>
    public static bool AchievementEarned = false;

    //Level up Perks
    public static bool Perk1 = false;
    public static bool Perk2 = false;
    public static bool Perk3 = false;
    public static bool Perk4 = false;
    public static bool Perk5 = false;
    public static bool Perk6 = false;
    public static bool Perk7 = false;
    public static bool Perk8 = false;
    public static bool Perk9 = false;
    public static bool Perk10 = false;
    #endregion
    #region Misc.
    /// <summary>
    /// Read each Update to set the alpha of the IncomeText object; the Fade coroutines turn it on
    /// and then off after each beggar payout.
    /// </summary>
    public static bool ShowText;
    /// <summary>
    /// Set whenever an achievement is awarded; while it is false Update keeps the Achieves panel
    /// hidden even if AchievementEarned is true.
    /// </summary>
    public static bool NotAchiev = false;
    /// <summary>
    /// While true, Update pins BaseMultiplier to 2; GoldPlayer sets it and FactoryReset clears it.
    /// </summary>
    public static bool GoldPlay;
    /// <summary>
    /// Chooses RoomMultiplier (2 or 1); TapMulti does the same for TapMultiplier.
    /// </summary>
    public static bool RoomMulti;
    public static bool TapMulti;
    /// <summary>
    /// Re-fetched by tag each Update before use, so an inspector assignment is overwritten whenever
    /// the tagged object exists.
    /// </summary>
    public Text MultiplierConfirm;
    public Text JewelsText;
    #endregion
    #region NEW COROUTINE TIMERS
    
    //BEGGAR REQUIREMENTS
    public static float begtimer;
    //BASEMENT REQUIREMENTS
    public static float basetimer;
    //APARTMENT REQUIREMENTS
    public static float apartimer;
    //OFFICE REQUIREMENTS
    public static float offtimer;
    //HQ REQUIREMENTS
    public static float hqtimer;
    //ROOM5 REQUIREMENTS
    public static float room5timer;
    #endregion

    #region TIMER TOTALS

    /// <summary>
    /// Countdown lengths set by the tier tables; when a countdown pays out, the matching timer
    /// above is reset to this value. A total of 0 belongs to tier 0, which the payout code skips.
    /// </summary>
    public static float begtimertotal;
    public static float basementtimertotal;
    public static float apartmenttimertotal;
    public static float officetimertotal;
    public static float hqtimertotal;
    #endregion

    /// <summary>
    /// Spends the XP cost from the main currency and restarts the timed properties from tier 0;
    /// Room5 to Room8 keep their counts. It does not check that Currency covers XPNeeded, so the
    /// caller must do so first.
    /// </summary>
    public static void LevelUp()
    {
        // XPNeeded is the value Update last computed for the current Level; Level rises only after
        // this subtraction, so the next cost is computed on the next Update.
        Mechanics.Currency -= (decimal)XPNeeded;
        TotalIncomePerSecond = 0;
        Beggars = 0; HQ = 0; Office = 0; Apartment = 0; Basement = 0;
        Level++;
        // Trace from BaseMultiplier 1 and LevelMultiplier 0: the first level-up gives 0.1 and 1.1,
        // the second 0.2 and 1.3, the third 0.3 and 1.6.
        LevelMultiplier += 0.1f;
        BaseMultiplier += LevelMultiplier;
        // Level has already been incremented, so reaching level 10 adds 0 to the second currency,
        // 12 adds 2 and 15 adds 5.
        if (Level >= 10)
        {
            Mechanics.Currency2 += (decimal)(Level - 10);
        }
    }

    /// <summary>
    /// Counts up by 0.1 per Update while the achievement popup is shown; the popup closes when it
    /// reaches 5, which takes about 50 calls.
    /// </summary>
    public static float achievtimer;
   
    /// <summary>
    /// Leaves the income text hidden for 1.2 seconds after a beggar payout, then shows it and
    /// starts FadeEnd to hide it again.
    /// </summary>
    private IEnumerator Fade()
    {
        yield return new WaitForSeconds(1.2f);
        ShowText = true;
        // FadeEnd is chained from here, so each Fade gives 1.2 seconds hidden and then 0.5 seconds
        // visible.
        StartCoroutine(FadeEnd());
    }
    /// <summary>
    /// Hides the income text after half a second of display.
    /// </summary>
    private IEnumerator FadeEnd()
    {
        yield return new WaitForSeconds(0.5f);
        ShowText = false;
        // Stops every coroutine on this component, including any other Fade still waiting, so
        // overlapping payouts collapse into the one that finishes first.
        StopAllCoroutines();
    }

    /// <summary>
    /// Hides the achievement panel and applies the room and tap multipliers once; Update sets the
    /// same multipliers again every frame.
    /// </summary>
    void Start()
    {
        AchievementEarned = false;
        Achieves.SetActive(false);
        // Looks the bar up by name, so XPTopBar is null if no object called XPBar exists when
        // Start runs; later uses check for that.
        XPTopBar = GameObject.Find("XPBar");
        if(RoomMulti == true)
        {
            RoomMultiplier = 2;
        }
        else
        {
            RoomMultiplier = 1;
        }
        if (TapMulti == true)
        {
            TapMultiplier = 10;
        }
        else
        {
            TapMultiplier = 1;
        }

    }

    /// <summary>
    /// Rebuilds prices, incomes and interval lengths from a separate offline tier table. From those
    /// it turns each owned timed property into a per-minute rate on GameManager and sums the rates
    /// times the whole minutes in GameManager.TimeGap. The next Update overwrites the prices and
    /// incomes set here with its own table.
    /// </summary>
    public static void Offline()
    {
        // Tier 0 carries zero income and a zero interval; the count > 0 guards further down keep
        // this zero out of the rate division.
        if (Beggars == 0)
        {
            if (Level > 0)
            {
                BeggarPrice = 10f;
            }
            else
            {
                BeggarPrice = 10f;
            }
            BeggarIncome = 0f;
            begtimertotal = 0f;
        }
        if (Beggars == 1)
        {
            if (Level > 0)
            {
                BeggarPrice = 50f;
            }
            else
            {
                BeggarPrice = 50f;
            }
            BeggarIncome = 1f;
            begtimertotal = 1.5f;
        }
        if (Beggars == 2)
        {
            if (Level > 0)
            {
                BeggarPrice = 100;
            }
            else
            {
                BeggarPrice = 100;
            }
            BeggarIncome = 1f;
            begtimertotal = 1f;

        }
        if (Beggars == 3)
        {
            // At the top tier the price becomes 1e18, far above any price elsewhere in the tables.
            BeggarPrice = 1e+18f;
            BeggarIncome = 1f;
            begtimertotal = 0.5f;
        }
        // Basement, Apartment and HQ follow the same pattern: tier 0 has no income, and the
        // interval generally shortens while income grows toward tier 10.
        if (Basement == 0)
        {
            BasementPrice = 100;

            BasementIncome = 0;
            basementtimertotal = 0;

        }
        if (Basement == 1)
        {
            BasementPrice = 250;

            BasementIncome = 4;
            basementtimertotal = 3f;

        }
        if (Basement == 2)
        {
            BasementPrice = 500;

            BasementIncome = 5;
            basementtimertotal = 3f;
        }
        if (Basement == 3)
        {
            BasementPrice = 750;

            BasementIncome = 6;
            basementtimertotal = 3f;
        }
        if (Basement == 4)
        {
            BasementPrice = 1000;


            BasementIncome = 7;
            basementtimertotal = 3f;
        }
        if (Basement == 5)
        {
            BasementPrice = 1250;


            BasementIncome = 7;
            basementtimertotal = 2.5f;
        }
        if (Basement == 6)
        {
            BasementPrice = 1500;

            BasementIncome = 8;
            basementtimertotal = 2.5f;
        }
        if (Basement == 7)
        {
            BasementPrice = 2000;

            BasementIncome = 9;
            basementtimertotal = 2.5f;
        }
        if (Basement == 8)
        {
            BasementPrice = 2500;


            BasementIncome = 10;
            basementtimertotal = 2.5f;

        }
        if (Basement == 9)
        {
            BasementPrice = 3000;


            BasementIncome = 12;
            basementtimertotal = 2.5f;
        }
        if (Basement == 10)
        {
            BasementPrice = 1e+18f;

            BasementIncome = 14;
            basementtimertotal = 2f;
        }
        if (Apartment == 0)
        {
            ApartmentPrice = 3000;

            ApartmentIncome = 0;
            apartmenttimertotal = 0;
        }

        if (Apartment == 1)
        {
            ApartmentPrice = 4000;

            ApartmentIncome = 10;
            apartmenttimertotal = 2.5f;
        }
        if (Apartment == 2)
        {
            ApartmentPrice = 5000;

            ApartmentIncome = 15;
            apartmenttimertotal = 2.5f;
        }
        if (Apartment == 3)
        {
            ApartmentPrice = 6000;

            ApartmentIncome = 18;
            apartmenttimertotal = 2.5f;
        }
        if (Apartment == 4)
        {
            ApartmentPrice = 7500;

            ApartmentIncome = 20;
            apartmenttimertotal = 2.5f;
        }
        if (Apartment == 5)
        {
            ApartmentPrice = 9000;

            ApartmentIncome = 22;
            apartmenttimertotal = 2f;
        }
        if (Apartment == 6)
        {
            ApartmentPrice = 12000;


            ApartmentIncome = 24;
            apartmenttimertotal = 2f;
        }
        if (Apartment == 7)
        {
            ApartmentPrice = 15000;


            ApartmentIncome = 28;
            apartmenttimertotal = 2f;
        }
        if (Apartment == 8)
        {
            ApartmentPrice = 17500;

            ApartmentIncome = 32;
            apartmenttimertotal = 2f;
        }
        if (Apartment == 9)
        {
            ApartmentPrice = 20000;

            ApartmentIncome = 36;
            apartmenttimertotal = 2f;
        }
        if (Apartment == 10)
        {
            ApartmentPrice = 1e+18f;
            ApartmentIncome = 40;
            apartmenttimertotal = 1.5f;
        }
        // Unlike the other properties, Office tier 0 here carries an income of 30 and an interval
        // of 5, but the Office > 0 guard keeps it out of the offline rate.
        if (Office == 0)
        {
            OfficePrice = 20000;

            OfficeIncome = 30;
            officetimertotal = 5f;
        }
        if (Office == 1)
        {
            OfficePrice = 22500;

            OfficeIncome = 50;
            officetimertotal = 5f;
        }
        if (Office == 2)
        {
            OfficePrice = 25000;

            OfficeIncome = 60;
            officetimertotal = 5f;
        }
        if (Office == 3)
        {
            OfficePrice = 27500;

            OfficeIncome = 70;
            officetimertotal = 5f;
        }
        if (Office == 4)
        {
            OfficePrice = 30000;

            OfficeIncome = 80;
            officetimertotal = 5f;
        }
        if (Office == 5)
        {
            OfficePrice = 32000;

            OfficeIncome = 100;
            officetimertotal = 4f;
        }
        if (Office == 6)
        {
            OfficePrice = 38000;

            OfficeIncome = 125;
            officetimertotal = 4f;
        }
        if (Office == 7)
        {
            OfficePrice = 40000;

            OfficeIncome = 150;
            officetimertotal = 4f;
        }
        if (Office == 8)
        {
            OfficePrice = 45000;

            OfficeIncome = 200;
            officetimertotal = 4f;
        }
        if (Office == 9)
        {
            OfficePrice = 50000;


            OfficeIncome = 250;
            officetimertotal = 4f;
        }
        if (Office == 10)
        {
            OfficePrice = 1e+18f;


            OfficeIncome = 300;
            officetimertotal = 3f;
        }
        if (HQ == 0)
        {
            HQPrice = 50000;


            HQIncome = 0;
            hqtimertotal = 0;
        }
        if (HQ == 1)
        {
            HQPrice = 60000;


            HQIncome = 250;
            hqtimertotal = 7.5f;
        }
        if (HQ == 2)
        {
            HQPrice = 75000;


            HQIncome = 300;

            hqtimertotal = 7.5f;
        }
        if (HQ == 3)
        {
            HQPrice = 90000;


            HQIncome = 400;
            hqtimertotal = 7.5f;
        }
        if (HQ == 4)
        {
            HQPrice = 120000;


            HQIncome = 500;
            hqtimertotal = 7.5f;
        }
        if (HQ == 5)
        {
            HQPrice = 140000;


            HQIncome = 500;
            hqtimertotal = 6.5f;
        }
        if (HQ == 6)
        {
            HQPrice = 150000;


            HQIncome = 750;
            hqtimertotal = 6.5f;
        }
        if (HQ == 7)
        {
            HQPrice = 180000;


            HQIncome = 900;
            hqtimertotal = 6.5f;
        }
        if (HQ == 8)
        {
            HQPrice = 200000;


            HQIncome = 1200;
            hqtimertotal = 6.5f;
        }
        if (HQ == 9)
        {
            HQPrice = 250000;


            HQIncome = 1500;
            hqtimertotal = 6.5f;
        }
        if (HQ == 10)
        {
            HQPrice = 1e+18f;

            HQIncome = 2000;
            hqtimertotal = 5.5f;
        }

        // The room tables are the same here as in Update: prices go up threefold per tier (Room5
        // 1, 3, 9 … 19683) and incomes double (1, 2, 4 … 512). Rooms 6, 7 and 8 scale both by 5,
        // 10 and 25. Every room block zeroes room5timer.
        if (Room5 == 0)
        {
            Room5Price = 1;


            Room5Income = 0;
            room5timer = 0;
        }
        if (Room5 == 1)
        {
            Room5Price = 3;


            Room5Income = 1;
            room5timer = 0;
        }
        if (Room5 == 2)
        {
            Room5Price = 9;


            Room5Income = 2;
            room5timer = 0;

        }
        if (Room5 == 3)
        {
            Room5Price = 27;


            Room5Income = 4;
            room5timer = 0;

        }
        if (Room5 == 4)
        {
            Room5Price = 81;


            Room5Income = 8;
            room5timer = 0;
        }
        if (Room5 == 5)
        {
            Room5Price = 243;


            Room5Income = 16;
            room5timer = 0;
        }
        if (Room5 == 6)
        {
            Room5Price = 729;


            Room5Income = 32;
            room5timer = 0;
        }
        if (Room5 == 7)
        {
            Room5Price = 2187;


            Room5Income = 64;
            room5timer = 0;

        }
        if (Room5 == 8)
        {
            Room5Price = 6561;


            Room5Income = 128;
            room5timer = 0;
        }
        if (Room5 == 9)
        {
            Room5Price = 19683;


            Room5Income = 256;
            room5timer = 0;

        }
        if (Room5 == 10)
        {
            Room5Price = 1e+18f;

            Room5Income = 512;
            room5timer = 0;
        }
        //ROOM 6
        if (Room6 == 0)
        {
            Room6Price = 5;


            Room6Income = 0;
            room5timer = 0;
        }
        if (Room6 == 1)
        {
            Room6Price = 15;


            Room6Income = 5;
            room5timer = 0;

        }
        if (Room6 == 2)
        {
            Room6Price = 45;


            Room6Income = 10;
            room5timer = 0;

        }
        if (Room6 == 3)
        {
            Room6Price = 135;


            Room6Income = 20;
            room5timer = 0;

        }
        if (Room6 == 4)
        {
            Room6Price = 405;


            Room6Income = 40;
            room5timer = 0;
        }
        if (Room6 == 5)
        {
            Room6Price = 1215;


            Room6Income = 80;
            room5timer = 0;
        }
        if (Room6 == 6)
        {
            Room6Price = 3645;


            Room6Income = 160;
            room5timer = 0;
        }
        if (Room6 == 7)
        {
            Room6Price = 10935;


            Room6Income = 320;
            room5timer = 0;

        }
        if (Room6 == 8)
        {
            Room6Price = 32805;


            Room6Income = 640;
            room5timer = 0;
        }
        if (Room6 == 9)
        {
            Room6Price = 98415;


            Room6Income = 1280;
            room5timer = 0;
        }
        if (Room6 == 10)
        {
            Room6Price = 1e+18f;

            Room6Income = 2560;
            room5timer = 0;
        }

        //ROOM 7
        if (Room7 == 0)
        {
            Room7Price = 10;


            Room7Income = 0;
            room5timer = 0;
        }
        if (Room7 == 1)
        {
            Room7Price = 30;


            Room7Income = 10;
            room5timer = 0;
        }
        if (Room7 == 2)
        {
            Room7Price = 90;


            Room7Income = 20;
            room5timer = 0;
        }
        if (Room7 == 3)
        {
            Room7Price = 270;


            Room7Income = 40;
            room5timer = 0;

        }
        if (Room7 == 4)
        {
            Room7Price = 810;


            Room7Income = 80;
            room5timer = 0;

        }
        if (Room7 == 5)
        {
            Room7Price = 2430;


            Room7Income = 160;
            room5timer = 0;

        }
        if (Room7 == 6)
        {
            Room7Price = 7290;


            Room7Income = 320;
            room5timer = 0;

        }
        if (Room7 == 7)
        {
            Room7Price = 21870;


            Room7Income = 640;
            room5timer = 0;

        }
        if (Room7 == 8)
        {
            Room7Price = 65610;


            Room7Income = 1280;
            room5timer = 0;

        }
        if (Room7 == 9)
        {
            Room7Price = 196830;


            Room7Income = 2560;
            room5timer = 0;

        }
        if (Room7 == 10)
        {
            Room7Price = 1e+18f;

            Room7Income = 5120;
            room5timer = 0;

        }

        //ROOM 8
        if (Room8 == 0)
        {
            Room8Price = 25;


            Room8Income = 0;
            room5timer = 0;
        }
        if (Room8 == 1)
        {
            Room8Price = 75;


            Room8Income = 25;
            room5timer = 0;
        }
        if (Room8 == 2)
        {
            Room8Price = 225;


            Room8Income = 50;
            room5timer = 0;
        }
        if (Room8 == 3)
        {
            Room8Price = 675;


            Room8Income = 100;
            room5timer = 0;
        }
        if (Room8 == 4)
        {
            Room8Price = 2025;


            Room8Income = 200;
            room5timer = 0;
        }
        if (Room8 == 5)
        {
            Room8Price = 6075;


            Room8Income = 400;
            room5timer = 0;
        }
        if (Room8 == 6)
        {
            Room8Price = 18225;


            Room8Income = 800;
            room5timer = 0;
        }
        if (Room8 == 7)
        {
            Room8Price = 54675;


            Room8Income = 1600;
            room5timer = 0;
        }
        if (Room8 == 8)
        {
            Room8Price = 164025;


            Room8Income = 3200;
            room5timer = 0;
        }
        if (Room8 == 9)
        {
            Room8Price = 492075;


            Room8Income = 6400;
            room5timer = 0;
        }
        if (Room8 == 10)
        {
            Room8Price = 1e+18f;

            Room8Income = 12800;
            room5timer = 0;
        }

        #region Offline Beggar Income
        // Rate per minute is (60 / interval) * income / 10. Beggars at tier 1 give (60 / 1.5) * 1
        // / 10 = 4, and Basement at tier 1 gives (60 / 3) * 4 / 10 = 8. A property with count 0
        // leaves its GameManager field as it was.
        if (Beggars > 0)
        {
            GameManager.BeggarIncomes = ((60f / begtimertotal) * BeggarIncome) / 10;//60 is the time a minute, you divide the time total in seconds by the time total
        }
        #endregion
        #region Offline Basement
        if (Basement > 0)
        {
            // Example: Basement at tier 5 gives (60 / 2.5) * 7 / 10 = 16.8 per minute.
            GameManager.BasementIncomes = (60 / basementtimertotal) * BasementIncome / 10;
        }
        #endregion
        #region Offline Office Mult
        if (Office > 0)
        {
            // Example: Office at tier 1 gives (60 / 5) * 50 / 10 = 60 per minute, and tier 10
            // gives (60 / 3) * 300 / 10 = 200.
            GameManager.OfficeIncomes = (60f / officetimertotal) * OfficeIncome / 10;
        }
        #endregion
        #region Offline Apartment
        if (Apartment > 0)
        {
            GameManager.ApartmentIncomes = (60f / apartmenttimertotal) * ApartmentIncome / 10;
        }
        #endregion
        #region Offline HQ
        if (HQ > 0)
        {
            // Example: HQ at tier 1 gives (60 / 7.5) * 250 / 10 = 26.67 per minute, and tier 10
            // gives (60 / 5.5) * 2000 / 10 ≈ 2181.8.
            GameManager.HQIncomes = (60f / hqtimertotal) * HQIncome / 10;

        }
        #endregion
        //Offline Total
        GameManager.OfflineIncome = (GameManager.BeggarIncomes + GameManager.BasementIncomes + GameManager.ApartmentIncomes + GameManager.OfficeIncomes + GameManager.HQIncomes) * ((int)GameManager.TimeGap.TotalMinutes);
        // The rate is paid for every whole minute away. The popup opens on a new calendar day even
        // when the income is 0, or on any day once the income reaches 1.
        if (GameManager.LastOnline.Date.ToShortDateString() != System.DateTime.Now.Date.ToShortDateString() || GameManager.OfflineIncome >= 1)
        {
            // The flag is set before the popup is opened. The lookup that follows needs a
            // GameObject named GameManager with a GameManager component in the loaded scene; Find
            // returns null otherwise and the GetComponent call throws.
            Swipe.Offline = true;
            GameObject.Find("GameManager").GetComponent<GameManager>().OfflineIncomes();
        }
    }
    /// <summary>
    /// Adds a whole number of coins to the main currency with no checks; a negative amount lowers
    /// it.
    /// </summary>
    public static void CoinPurchase(int Ammount)
    {
        Mechanics.Currency += Ammount;
    }
    /// <summary>
    /// Grants ten minutes of TotalIncomePerSecond for each unit of HoursWarped, using the value
    /// from the last Update or TotalIncome call.
    /// </summary>
    public static void TimeWarp(int HoursWarped)
    {
        // Example: TotalIncomePerSecond 5 and HoursWarped 3 give 5 * 600 * 3 = 9000 coins. The
        // float product is converted to decimal before the multiplication by the int.
        Mechanics.Currency += (decimal)(TotalIncomePerSecond * 600f) * HoursWarped;

        //10 mins worth of what the player earns
    }
    /// <summary>
    /// Sets the gold flag and both multipliers to 2; while the flag stays set, Update keeps
    /// BaseMultiplier at 2 every frame.
    /// </summary>
    public static void GoldPlayer()
    {
        GoldPlay = true;
        Multiplier = 2;
        BaseMultiplier = 2;
    }
    /// <summary>
    /// Recomputes the total the same way Update does and reports whether it is above zero, for
    /// example false before any timed property is bought.
    /// </summary>
    public static bool TotalIncome()
    {
        TotalIncomePerSecond = (BeggarIncome + BasementIncome + ApartmentIncome + OfficeIncome + HQIncome) * BaseMultiplier;
        if (TotalIncomePerSecond > 0)
        {
            return true;
        }
        else
            return false;
    }
    /// <summary>
    /// Full wipe. It clears tier counts, level, achievements, currencies, jewels and the gold flag,
    /// writes default prices and yesterday's dates into SaveFiles.sf, then clears the asset cache
    /// and loads the Reset scene. Perk flags are not touched here.
    /// </summary>
    public static void FactoryReset()
    {
        GameManager.HasPlayed = false;
        GameManager.OfflineIncome = 0;
        GameManager.OfficeIncomes = 0;
        Level = 0;
        TotalIncomePerSecond = 0;
        Beggars = 0; Room8 = 0; Room7 = 0; Room6 = 0; Room5 = 0; HQ = 0; Office = 0; Apartment = 0; Basement = 0;
        // These start prices go to both the statics and the save file. Update replaces the statics
        // from its tier-0 table on its next call, for example BasementPrice 2160 becomes 100,
        // while SaveFiles.sf keeps the values written here.
        SaveFiles.sf.beggarsprice = BeggarPrice = 10f; SaveFiles.sf.basementprice = BasementPrice = 2160f; SaveFiles.sf.apartmentprice = ApartmentPrice = 34560f; SaveFiles.sf.officeprice = OfficePrice = 518400f; SaveFiles.sf.hqprice = HQPrice = 7464000f;
        // Achievements 17, 18, 24 and 25 are not included in this list.
        Achievement23 = false; Achievement22 = false; Achievement21 = false; Achievement20 = false; Achievement19 = false; Achievement16 = false; Achievement15 = false; Achievement14 = false; Achievement13 = false; Achievement12 = false; Achievement11 = false; Achievement10 = false; Achievement9 = false; Achievement8 = false; Achievement7 = false; Achievement6 = false; Achievement5 = false; Achievement4 = false; Achievement3 = false; Achievement2 = false; Achievement1 = false;
        SaveFiles.sf.GoldPlay = GoldPlay = false;
        SaveFiles.sf.jewels = Jewels = 0;
        SaveFiles.sf.HasPlayed = false;
        // DateTime.Today.AddDays(-1) is midnight of the previous day, so the three saved
        // timestamps all fall on the day before the reset.
        SaveFiles.sf.LastPlayed = System.DateTime.Today.AddDays(-1);
        SaveFiles.sf.LastClaimed = System.DateTime.Today.AddDays(-1);
        SaveFiles.sf.LastBonus = System.DateTime.Today.AddDays(-1);
        GameManager.Claimed = SaveFiles.sf.Claimed = false;
        SaveFiles.sf.BaseMultiplier = 1;
        Mechanics.Currency = Mechanics.Currency2 = 0;
        Multiplier = 1;
        // Caching.ClearCache empties Unity's asset bundle cache; the scene load then replaces the
        // current scene.
        Caching.ClearCache();
        SceneManager.LoadScene("Reset");
    }

    /// <summary>
    /// Same as FactoryReset except that GoldPlay and Jewels, and their save-file copies, are kept.
    /// </summary>
    public static void Reset()
    {
        GameManager.HasPlayed = false;
        GameManager.OfflineIncome = 0; GameManager.OfficeIncomes = 0; Level = 0; Room8 = 0; Room7 = 0; Room6 = 0; Room5 = 0; TotalIncomePerSecond = 0;
        Beggars = 0; HQ = 0; Office = 0; Apartment = 0; Basement = 0;
        SaveFiles.sf.beggarsprice = BeggarPrice = 10f; SaveFiles.sf.basementprice = BasementPrice = 2160f; SaveFiles.sf.apartmentprice = ApartmentPrice = 34560f; SaveFiles.sf.officeprice = OfficePrice = 518400f; SaveFiles.sf.hqprice = HQPrice = 7464000f;
        Achievement23 = false; Achievement22 = false; Achievement21 = false; Achievement20 = false; Achievement19 = false; Achievement16 = false; Achievement15 = false; Achievement14 = false; Achievement13 = false; Achievement12 = false; Achievement11 = false; Achievement10 = false; Achievement9 = false; Achievement8 = false; Achievement7 = false; Achievement6 = false; Achievement5 = false; Achievement4 = false; Achievement3 = false; Achievement2 = false; Achievement1 = false;
        SaveFiles.sf.HasPlayed = false;
        SaveFiles.sf.LastPlayed = System.DateTime.Today.AddDays(-1);
        SaveFiles.sf.LastClaimed = System.DateTime.Today.AddDays(-1);
        SaveFiles.sf.LastBonus = System.DateTime.Today.AddDays(-1);
        GameManager.Claimed = SaveFiles.sf.Claimed = false;
        SaveFiles.sf.BaseMultiplier = 1;
        Mechanics.Currency = Mechanics.Currency2 = 0;
        Multiplier = 1;
        Caching.ClearCache();
        SceneManager.LoadScene("Reset");
    }

    /// <summary>
    /// Brings the static game state and the save prices to starting values without touching saved
    /// dates or loading a scene. It sets BaseMultiplier to 1 directly and does not change HasPlayed
    /// on GameManager, only in SaveFiles.sf.
    /// </summary>
    public static void FirstLaunch()
    {
        GameManager.OfflineIncome = 0; GameManager.OfficeIncomes = 0; Level = 0; Room8 = 0; Room7 = 0; Room6 = 0; Room5 = 0; TotalIncomePerSecond = 0;
        Beggars = 0; HQ = 0; Office = 0; Apartment = 0; Basement = 0;
        SaveFiles.sf.beggarsprice = BeggarPrice = 10f; SaveFiles.sf.basementprice = BasementPrice = 2160f; SaveFiles.sf.apartmentprice = ApartmentPrice = 34560f; SaveFiles.sf.officeprice = OfficePrice = 518400f; SaveFiles.sf.hqprice = HQPrice = 7464000f;
        Achievement23 = false; Achievement22 = false; Achievement21 = false; Achievement20 = false; Achievement19 = false; Achievement16 = false; Achievement15 = false; Achievement14 = false; Achievement13 = false; Achievement12 = false; Achievement11 = false; Achievement10 = false; Achievement9 = false; Achievement8 = false; Achievement7 = false; Achievement6 = false; Achievement5 = false; Achievement4 = false; Achievement3 = false; Achievement2 = false; Achievement1 = false;
        SaveFiles.sf.HasPlayed = false;
        Mechanics.Currency = Mechanics.Currency2 = 0;
        BaseMultiplier = 1;
        Multiplier = 1;
        Caching.ClearCache();
    }

    /// <summary>
    /// Runs the whole economy once per frame. It sets multipliers and perks first, because the tier
    /// tables read Level and the payouts at the end read the multipliers and perks. The tier tables
    /// run before the payouts, so a purchase made before this frame is paid at its new tier in the
    /// same frame.
    /// </summary>
    void Update()
    {
        // The income popup belongs to screen 1; any other screen forces it hidden before the alpha
        // is applied below.
        if (Mechanics.ScreenNumber != 1)
        {
            ShowText = false;
        }

        // Uses alpha only: white at alpha 1 when ShowText is set and alpha 0 otherwise, so the
        // text keeps its layout while hidden.
        if (GameObject.Find("IncomeText"))
        {
            if (ShowText)
            {
                GameObject.Find("IncomeText").GetComponent<Text>().color = new Color(1, 1, 1, 1);
            }
            else if(!ShowText)
            {
                GameObject.Find("IncomeText").GetComponent<Text>().color = new Color(1, 1, 1, 0);
            }
            
        }

        #region Multipliers

        // Guards against a multiplier of 0, which would zero every payout; 0 is the default for
        // this static until something assigns it.
        if (BaseMultiplier == 0)
        {
            BaseMultiplier = 1;
        }
        // Computed before GoldPlay or AdRan can raise BaseMultiplier below, so on such a frame the
        // total uses the older value.
        TotalIncomePerSecond = (BeggarIncome + BasementIncome + ApartmentIncome + OfficeIncome + HQIncome) * BaseMultiplier;

        if (RoomMulti == true)
        {

            RoomMultiplier = 2;

        }

        if (RoomMulti == false)
        {

            RoomMultiplier = 1;
        }

        if (TapMulti == true)
        {

            TapMultiplier = 10;

        }

        if (TapMulti == false)
        {

            TapMultiplier = 1;
        }

        // Assigning 2 replaces whatever LevelUp had accumulated: a BaseMultiplier of 1.3 or of 2.5
        // both become 2 while GoldPlay or AdRan is set.
        if (GoldPlay == true)
        {
            BaseMultiplier = 2;
        }

        if (GameManager.AdRan == true)
        {
            BaseMultiplier = 2;
        }
        else
        {
            Multiplier = BaseMultiplier;
        }
        // Runs after the if/else, so Multiplier equals BaseMultiplier on every path.
        Multiplier = BaseMultiplier;
        #endregion
        #region Perk Unlocks
        // Level 0 needs 5000, Level 1 needs 10000, Level 9 needs 50000.
        XPNeeded = (Level + 1) * BaseXPNeeded;     
        //LEVEL 1
        if (Level >= 1)
        {
            Perk1 = true;
        }
        //LEVEL 2
        if (Level >= 2)
        {
            Perk2 = true;
        }
        //LEVEL 3
        if (Level >= 3)
        {
            Perk3 = true;
        }
        //LEVEL 4
        if (Level >= 4)
        {
            Perk4 = true;
        }
        //LEVEL 5
        if (Level >= 5)
        {
            Perk5 = true;
        }
        //LEVEL 6
        if (Level >= 6)
        {
            Perk6 = true;
        }
        //LEVEL 7
        if (Level >= 7)
        {
            Perk7 = true;
        }
        //LEVEL 8
        if (Level >= 8)
        {
            Perk8 = true;
        }
        //LEVEL 9
        if (Level >= 9)
        {
            Perk9 = true;
        }
        //LEVEL 10()
        if (Level >= 10)
        {
            Perk10 = true;
        }

        #endregion

        // Screen 2 shows each timed property as its scaled payout per remaining countdown. The
        // countdown is rounded to whole seconds by F0, so 37.46 shows as 37. RoomMultiplier and
        // the perk factors are not part of these figures.
        if (Mechanics.ScreenNumber == 2)
        {
            if(GameObject.Find("BasementTimerText"))
            GameObject.Find("BasementTimerText").GetComponent<Text>().text = BasementIncome * Multiplier+ " per "+ basetimer.ToString("F0") + "s";
            if (GameObject.Find("ApartmentTimerText"))
                GameObject.Find("ApartmentTimerText").GetComponent<Text>().text = ApartmentIncome * Multiplier + " per " + apartimer.ToString("F0") + "s";
            if (GameObject.Find("OfficeTimerText"))
                GameObject.Find("OfficeTimerText").GetComponent<Text>().text = OfficeIncome * Multiplier + " per " + offtimer.ToString("F0") + "s";
            if (GameObject.Find("HQTimerText"))
                GameObject.Find("HQTimerText").GetComponent<Text>().text = HQIncome * Multiplier + " per " + hqtimer.ToString("F0") + "s";
            // Room texts show income per day; Room5 to Room8 incomes are displayed here but are
            // not paid out by this class.
            if (GameObject.Find("Room5TimerText"))
                GameObject.Find("Room5TimerText").GetComponent<Text>().text = Room5Income * Multiplier + " per Day";
            if (GameObject.Find("Room6TimerText"))
                GameObject.Find("Room6TimerText").GetComponent<Text>().text = Room6Income * Multiplier + " per Day";
            if (GameObject.Find("Room7TimerText"))
                GameObject.Find("Room7TimerText").GetComponent<Text>().text = Room7Income * Multiplier + " per Day";
            if (GameObject.Find("Room8TimerText"))
                GameObject.Find("Room8TimerText").GetComponent<Text>().text = Room8Income * Multiplier + " per Day"; 
        }
        #region Set Room Tiers
        // Beggars uses three tiers. Intervals are counted in Update calls, not seconds:
        // begtimertotal 60 with a step of 0.1 per call means 600 calls between beggar payouts.
        if (Beggars == 0)
        {


            BeggarPrice = 10;

            BeggarIncome = 0f;
            begtimertotal = 0f;

        }
        if (Beggars == 1)
        {


            BeggarPrice = 50;

            BeggarIncome = 1;
            begtimertotal = 60f;
        }
        if (Beggars == 2)
        {


            BeggarPrice = 100;
            BeggarIncome = 2;
            begtimertotal = 50f;

        }
        // Tier 3 is the last beggar tier; the 1e18 price stands far above every other price in the
        // tables.
        if (Beggars == 3)
        {
            BeggarPrice = 1e+18f;
            BeggarIncome = 2;
            begtimertotal = 45f;
        }
        // Basement income stays at 5 for tiers 1 to 5 while the interval drops from 60 to 40, then
        // income rises from tier 6 on.
        if (Basement == 0)
        {
            BasementPrice = 100;

            BasementIncome = 0;
            basementtimertotal = 0;

        }
        if (Basement == 1)
        {
            BasementPrice = 250;

            BasementIncome = 5;
            basementtimertotal = 60;

        }
        if (Basement == 2)
        {
            BasementPrice = 500;

            BasementIncome = 5;
            basementtimertotal = 55;
        }
        if (Basement == 3)
        {
            BasementPrice = 750;

            BasementIncome = 5;
            basementtimertotal = 50;
        }
        if (Basement == 4)
        {
            BasementPrice = 1000;


            BasementIncome = 5;
            basementtimertotal = 45;
        }
        if (Basement == 5)
        {
            BasementPrice = 2500;


            BasementIncome = 5;
            basementtimertotal = 40;
        }
        if (Basement == 6)
        {
            BasementPrice = 5000;

            BasementIncome = 8;
            basementtimertotal = 40;
        }
        if (Basement == 7)
        {
            BasementPrice = 7500;

            BasementIncome = 10;
            basementtimertotal = 40;
        }
        if (Basement == 8)
        {
            BasementPrice = 10000;


            BasementIncome = 15;
            basementtimertotal = 40;
        }
        if (Basement == 9)
        {
            BasementPrice = 12500;


            BasementIncome = 20;
            basementtimertotal = 40;
        }
        if (Basement == 10)
        {
            BasementPrice = 1e+18f;

            BasementIncome = 25;
            basementtimertotal = 30;
        }
        // Apartment, Office and HQ prices are scaled by Level once it is above 0. Apartment at
        // tier 2 and Level 3 costs 2750 * 3 = 8250. At Level 0 the base price is used instead of a
        // product of zero.
        if (Apartment == 0)
        {
            if (Level > 0)
            {
                ApartmentPrice = 2200 * Level;
            }
            else
            {
                ApartmentPrice = 2200;
            }

            ApartmentIncome = 0;
            apartmenttimertotal = 0;
        }

        if (Apartment == 1)
        {
            if (Level > 0)
            {
                ApartmentPrice = 2500 * Level;
            }
            else
            {
                ApartmentPrice = 2500;
            }

            ApartmentIncome = 250;
            apartmenttimertotal = 60;
        }
        if (Apartment == 2)
        {
            if (Level > 0)
            {
                ApartmentPrice = 2750 * Level;
            }
            else
            {
                ApartmentPrice = 2750;
            }

            ApartmentIncome = 275;
            apartmenttimertotal = 60;
        }
        if (Apartment == 3)
        {
            if (Level > 0)
            {
                ApartmentPrice = 3000 * Level;
            }
            else
            {
                ApartmentPrice = 3000;
            }

            ApartmentIncome = 300;
            apartmenttimertotal = 60;
        }
        if (Apartment == 4)
        {
            if (Level > 0)
            {
                ApartmentPrice = 3250 * Level;
            }
            else
            {
                ApartmentPrice = 3250;
            }

            ApartmentIncome = 325;
            apartmenttimertotal = 60;
        }
        if (Apartment == 5)
        {
            if (Level > 0)
            {
                ApartmentPrice = 3500 * Level;
            }
            else
            {
                ApartmentPrice = 3500;
            }

            ApartmentIncome = 325;
            apartmenttimertotal = 30;
        }
        if (Apartment == 6)
        {
            if (Level > 0)
            {
                ApartmentPrice = 4250 * Level;
            }
            else
            {
                ApartmentPrice = 4250;
            }


            ApartmentIncome = 375;
            apartmenttimertotal = 30;
        }
        if (Apartment == 7)
        {
            if (Level > 0)
            {
                ApartmentPrice = 5000 * Level;
            }
            else
            {
                ApartmentPrice = 5000;
            }

            ApartmentIncome = 425;
            apartmenttimertotal = 30;
        }
        if (Apartment == 8)
        {
            if (Level > 0)
            {
                ApartmentPrice = 7500 * Level;
            }
            else
            {
                ApartmentPrice = 7500;
            }


            ApartmentIncome = 450;
            apartmenttimertotal = 30;
        }
        if (Apartment == 9)
        {
            if (Level > 0)
            {
                ApartmentPrice = 10000 * Level;
            }
            else
            {
                ApartmentPrice = 10000;
            }

            ApartmentIncome = 500;
            apartmenttimertotal = 30;
        }
        // No level scaling at the top tier: the price is the fixed 1e18 regardless of Level.
        if (Apartment == 10)
        {
            ApartmentPrice = 1e+18f;
            ApartmentIncome = 550;
            apartmenttimertotal = 15;
        }
        // Example: Office at tier 0 and Level 2 costs 34500 * 2 = 69000. Office pays from tier 1
        // with an interval of 120, which drops to 80 at tier 5 and 60 at tier 10.
        if (Office == 0)
        {
            if (Level > 0)
            {
                OfficePrice = 34500 * Level;
            }
            else
            {
                OfficePrice = 34500;
            }


            OfficeIncome = 0;
            officetimertotal = 0;
        }
        if (Office == 1)
        {
            if (Level > 0)
            {
                OfficePrice = 37500 * Level;
            }
            else
            {
                OfficePrice = 37500;
            }


            OfficeIncome = 2000;
            officetimertotal = 120;
        }
        if (Office == 2)
        {
            if (Level > 0)
            {
                OfficePrice = 40000 * Level;
            }
            else
            {
                OfficePrice = 40000;
            }


            OfficeIncome = 2500;
            officetimertotal = 120;
        }
        if (Office == 3)
        {
            if (Level > 0)
            {
                OfficePrice = 50000 * Level;
            }
            else
            {
                OfficePrice = 50000;
            }


            OfficeIncome = 3000;
            officetimertotal = 120;
        }
        if (Office == 4)
        {
            if (Level > 0)
            {
                OfficePrice = 60000 * Level;
            }
            else
            {
                OfficePrice = 60000;
            }


            OfficeIncome = 4000;
            officetimertotal = 120;
        }
        if (Office == 5)
        {
            if (Level > 0)
            {
                OfficePrice = 75000 * Level;
            }
            else
            {
                OfficePrice = 75000;
            }


            OfficeIncome = 4000;
            officetimertotal = 80;
        }
        if (Office == 6)
        {
            if (Level > 0)
            {
                OfficePrice = 90000 * Level;
            }
            else
            {
                OfficePrice = 90000;
            }


            OfficeIncome = 6000;
            officetimertotal = 80;
        }
        if (Office == 7)
        {
            if (Level > 0)
            {
                OfficePrice = 100000 * Level;
            }
            else
            {
                OfficePrice = 100000;
            }


            OfficeIncome = 10000;
            officetimertotal = 80;
        }
        if (Office == 8)
        {
            if (Level > 0)
            {
                OfficePrice = 120000 * Level;
            }
            else
            {
                OfficePrice = 120000;
            }


            OfficeIncome = 15000;
            officetimertotal = 80;
        }
        if (Office == 9)
        {
            if (Level > 0)
            {
                OfficePrice = 150000 * Level;
            }
            else
            {
                OfficePrice = 150000;
            }


            OfficeIncome = 20000;
            officetimertotal = 80;
        }
        if (Office == 10)
        {
            OfficePrice = 1e+18f;


            OfficeIncome = 20000;
            officetimertotal = 60;
        }
        // Example: HQ at tier 4 and Level 5 costs 1000000 * 5 = 5000000. HQ uses the longest
        // intervals: 240, then 200 from tier 5, and 160 at tier 10.
        if (HQ == 0)
        {
            if (Level > 0)
            {
                HQPrice = 520000 * Level;
            }
            else
            {
                HQPrice = 520000;
            }


            HQIncome = 0;
            hqtimertotal = 0;
        }
        if (HQ == 1)
        {
            if (Level > 0)
            {
                HQPrice = 750000 * Level;
            }
            else
            {
                HQPrice = 750000;
            }


            HQIncome = 25000;
            hqtimertotal = 240;
        }
        if (HQ == 2)
        {
            if (Level > 0)
            {
                HQPrice = 860000 * Level;
            }
            else
            {
                HQPrice = 860000;
            }


            HQIncome = 30000;
            hqtimertotal = 240;
        }
        if (HQ == 3)
        {
            if (Level > 0)
            {
                HQPrice = 950000 * Level;
            }
            else
            {
                HQPrice = 950000;
            }


            HQIncome = 50000;
            hqtimertotal = 240;
        }
        if (HQ == 4)
        {
            if (Level > 0)
            {
                HQPrice = 1000000 * Level;
            }
            else
            {
                HQPrice = 1000000;
            }


            HQIncome = 75000;
            hqtimertotal = 240;


        }
        if (HQ == 5)
        {
            if (Level > 0)
            {
                HQPrice = 1500000 * Level;
            }
            else
            {
                HQPrice = 1500000;
            }


            HQIncome = 75000;
            hqtimertotal = 200;
        }
        if (HQ == 6)
        {
            if (Level > 0)
            {
                HQPrice = 2000000 * Level;
            }
            else
            {
                HQPrice = 2000000;
            }


            HQIncome = 100000;
            hqtimertotal = 200;
        }
        if (HQ == 7)
        {
            if (Level > 0)
            {
                HQPrice = 2500000 * Level;
            }
            else
            {
                HQPrice = 2500000;
            }


            HQIncome = 150000;
            hqtimertotal = 200;
        }
        if (HQ == 8)
        {
            if (Level > 0)
            {
                HQPrice = 3000000 * Level;
            }
            else
            {
                HQPrice = 3000000;
            }


            HQIncome = 200000;
            hqtimertotal = 200;
        }
        if (HQ == 9)
        {
            if (Level > 0)
            {
                HQPrice = 3500000 * Level;
            }
            else
            {
                HQPrice = 3500000;
            }


            HQIncome = 250000;
            hqtimertotal = 200;
        }
        if (HQ == 10)
        {
            HQPrice = 1e+18f;

            HQIncome = 250000;
            hqtimertotal = 160;
        }

        // The room tables match the ones in Offline, so room prices and incomes do not depend on
        // which method ran last.
        if (Room5 == 0)
        {
            Room5Price = 1;


            Room5Income = 0;
            room5timer = 0;
        }
        if (Room5 == 1)
        {
            Room5Price = 3;


            Room5Income = 1;
            room5timer = 0;
        }
        if (Room5 == 2)
        {
            Room5Price = 9;


            Room5Income = 2;
            room5timer = 0;

        }
        if (Room5 == 3)
        {
            Room5Price = 27;


            Room5Income = 4;
            room5timer = 0;

        }
        if (Room5 == 4)
        {
            Room5Price = 81;


            Room5Income = 8;
            room5timer = 0;
        }
        if (Room5 == 5)
        {
            Room5Price = 243;


            Room5Income = 16;
            room5timer = 0;
        }
        if (Room5 == 6)
        {
            Room5Price = 729;


            Room5Income = 32;
            room5timer = 0;
        }
        if (Room5 == 7)
        {
            Room5Price = 2187;


            Room5Income = 64;
            room5timer = 0;

        }
        if (Room5 == 8)
        {
            Room5Price = 6561;


            Room5Income = 128;
            room5timer = 0;
        }
        if (Room5 == 9)
        {
            Room5Price = 19683;


            Room5Income = 256;
            room5timer = 0;

        }
        if (Room5 == 10)
        {
            Room5Price = 1e+18f;

            Room5Income = 512;
            room5timer = 0;
        }
        //ROOM 6
        if (Room6 == 0)
        {
            // Room6 values are 5 times Room5 at the same tier, for example 15 coins and 5 income
            // at tier 1.
            Room6Price = 5;


            Room6Income = 0;
            room5timer = 0;
        }
        if (Room6 == 1)
        {
            Room6Price = 15;


            Room6Income = 5;
            room5timer = 0;

        }
        if (Room6 == 2)
        {
            Room6Price = 45;


            Room6Income = 10;
            room5timer = 0;

        }
        if (Room6 == 3)
        {
            Room6Price = 135;


            Room6Income = 20;
            room5timer = 0;

        }
        if (Room6 == 4)
        {
            Room6Price = 405;


            Room6Income = 40;
            room5timer = 0;
        }
        if (Room6 == 5)
        {
            Room6Price = 1215;


            Room6Income = 80;
            room5timer = 0;
        }
        if (Room6 == 6)
        {
            Room6Price = 3645;


            Room6Income = 160;
            room5timer = 0;
        }
        if (Room6 == 7)
        {
            Room6Price = 10935;


            Room6Income = 320;
            room5timer = 0;

        }
        if (Room6 == 8)
        {
            Room6Price = 32805;


            Room6Income = 640;
            room5timer = 0;
        }
        if (Room6 == 9)
        {
            Room6Price = 98415;


            Room6Income = 1280;
            room5timer = 0;
        }
        if (Room6 == 10)
        {
            Room6Price = 1e+18f;

            Room6Income = 2560;
            room5timer = 0;
        }

        //ROOM 7
        if (Room7 == 0)
        {
            // Room7 values are 10 times Room5 at the same tier.
            Room7Price = 10;


            Room7Income = 0;
            room5timer = 0;
        }
        if (Room7 == 1)
        {
            Room7Price = 30;


            Room7Income = 10;
            room5timer = 0;
        }
        if (Room7 == 2)
        {
            Room7Price = 90;


            Room7Income = 20;
            room5timer = 0;
        }
        if (Room7 == 3)
        {
            Room7Price = 270;


            Room7Income = 40;
            room5timer = 0;

        }
        if (Room7 == 4)
        {
            Room7Price = 810;


            Room7Income = 80;
            room5timer = 0;

        }
        if (Room7 == 5)
        {
            Room7Price = 2430;


            Room7Income = 160;
            room5timer = 0;

        }
        if (Room7 == 6)
        {
            Room7Price = 7290;


            Room7Income = 320;
            room5timer = 0;

        }
        if (Room7 == 7)
        {
            Room7Price = 21870;


            Room7Income = 640;
            room5timer = 0;

        }
        if (Room7 == 8)
        {
            Room7Price = 65610;


            Room7Income = 1280;
            room5timer = 0;

        }
        if (Room7 == 9)
        {
            Room7Price = 196830;


            Room7Income = 2560;
            room5timer = 0;

        }
        if (Room7 == 10)
        {
            Room7Price = 1e+18f;

            Room7Income = 5120;
            room5timer = 0;

        }

        //ROOM 8
        if (Room8 == 0)
        {
            // Room8 values are 25 times Room5 at the same tier, up to 12800 income at tier 10.
            Room8Price = 25;


            Room8Income = 0;
            room5timer = 0;
        }
        if (Room8 == 1)
        {
            Room8Price = 75;


            Room8Income = 25;
            room5timer = 0;
        }
        if (Room8 == 2)
        {
            Room8Price = 225;


            Room8Income = 50;
            room5timer = 0;
        }
        if (Room8 == 3)
        {
            Room8Price = 675;


            Room8Income = 100;
            room5timer = 0;
        }
        if (Room8 == 4)
        {
            Room8Price = 2025;


            Room8Income = 200;
            room5timer = 0;
        }
        if (Room8 == 5)
        {
            Room8Price = 6075;


            Room8Income = 400;
            room5timer = 0;
        }
        if (Room8 == 6)
        {
            Room8Price = 18225;


            Room8Income = 800;
            room5timer = 0;
        }
        if (Room8 == 7)
        {
            Room8Price = 54675;


            Room8Income = 1600;
            room5timer = 0;
        }
        if (Room8 == 8)
        {
            Room8Price = 164025;


            Room8Income = 3200;
            room5timer = 0;
        }
        if (Room8 == 9)
        {
            Room8Price = 492075;


            Room8Income = 6400;
            room5timer = 0;
        }
        if (Room8 == 10)
        {
            Room8Price = 1e+18f;

            Room8Income = 12800;
            room5timer = 0;
        }

        #endregion

        #region Check Perks and Achievements

        // The sprite path is built by appending the bool, which C# formats as True or False, so
        // each perk button loads Sprites/UI/AchievementButtonTrue or AchievementButtonFalse.
        if (GameObject.Find("Perk1")) 
        {
            GameObject.Find("Perk1").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Perk1);
        }
        if (GameObject.Find("Perk2"))
        {
            GameObject.Find("Perk2").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Perk2);
        }
        if (GameObject.Find("Perk3"))
        {
            GameObject.Find("Perk3").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Perk3);
        }
        if (GameObject.Find("Perk4"))
        {
            GameObject.Find("Perk4").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Perk4);
        }
        if (GameObject.Find("Perk5"))
        {
            GameObject.Find("Perk5").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Perk5);
        }
        if (GameObject.Find("Perk6"))
        {
            GameObject.Find("Perk6").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Perk6);
        }
        if (GameObject.Find("Perk7"))
        {
            GameObject.Find("Perk7").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Perk7);
        }
        if (GameObject.Find("Perk8"))
        {
            GameObject.Find("Perk8").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Perk8);
        }
        if (GameObject.Find("Perk9"))
        {
            GameObject.Find("Perk9").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Perk9);
        }

        // Each label and sprite is refreshed only while its Text object exists. The sprite lookup
        // by the plain name (Achievement1 and so on) has no null check, so that object must exist
        // whenever its Text object does.
        if (GameObject.Find("Achievement1Text"))
        {
            GameObject.Find("Achievement1Text").GetComponent<Text>().text = "Collect 100 Pennies!";
            GameObject.Find("Achievement1").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement1);
        }
            
        if (GameObject.Find("Achievement2Text"))
        {
            GameObject.Find("Achievement2Text").GetComponent<Text>().text = "Collect 1000 Pennies!";
            GameObject.Find("Achievement2").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement2);
        }

        if (GameObject.Find("Achievement3Text"))
        {
            GameObject.Find("Achievement3Text").GetComponent<Text>().text = "Collect 10,000 Pennies!";
            GameObject.Find("Achievement3").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement3);
        }
        if (GameObject.Find("Achievement4Text"))
        {
            GameObject.Find("Achievement4Text").GetComponent<Text>().text = "Collect 100,000 Pennies!";
            GameObject.Find("Achievement4").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement4);
        }
        if (GameObject.Find("Achievement5Text"))
        {
            GameObject.Find("Achievement5Text").GetComponent<Text>().text = "Collect 1,000,000 Pennies!";
            GameObject.Find("Achievement5").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement5);
        } 
        if (GameObject.Find("Achievement6Text"))
        {
            GameObject.Find("Achievement6Text").GetComponent<Text>().text = "Collect 1,000,000,000 Pennies!";
            GameObject.Find("Achievement6").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement6);
        }
        if (GameObject.Find("Achievement7Text"))
        {
            GameObject.Find("Achievement7Text").GetComponent<Text>().text = "Reach Level 1!";
            GameObject.Find("Achievement7").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement7);
        }
        if (GameObject.Find("Achievement8Text"))
        {
            GameObject.Find("Achievement8Text").GetComponent<Text>().text = "Reach Level 2!";
            GameObject.Find("Achievement8").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement8);
        }
        if (GameObject.Find("Achievement9Text"))
        {
            GameObject.Find("Achievement9Text").GetComponent<Text>().text = "Reach Level 3!";
            GameObject.Find("Achievement9").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement9);
        }
        if (GameObject.Find("Achievement10Text"))
        {
            GameObject.Find("Achievement10Text").GetComponent<Text>().text = "Reach Level 4!";
            GameObject.Find("Achievement10").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement10);
        }
        if (GameObject.Find("Achievement11Text"))
        {
            GameObject.Find("Achievement11Text").GetComponent<Text>().text = "Reach Level 5!";
            GameObject.Find("Achievement11").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement11);
        }
        if (GameObject.Find("Achievement12Text"))
        {
            GameObject.Find("Achievement12Text").GetComponent<Text>().text = "Reach Level 6!";
            GameObject.Find("Achievement12").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement12);
        }
        if (GameObject.Find("Achievement13Text"))
        {
            GameObject.Find("Achievement13Text").GetComponent<Text>().text = "Reach Level 7!";
            GameObject.Find("Achievement13").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement13);
        }
        if (GameObject.Find("Achievement14Text"))
        {
            GameObject.Find("Achievement14Text").GetComponent<Text>().text = "Reach Level 8!";
            GameObject.Find("Achievement14").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement14);
        }
        if (GameObject.Find("Achievement15Text"))
        {
            GameObject.Find("Achievement15Text").GetComponent<Text>().text = "Reach Level 9!";
            GameObject.Find("Achievement15").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement15);
        }
        if (GameObject.Find("Achievement16Text"))
        {
            GameObject.Find("Achievement16Text").GetComponent<Text>().text = "Reach Level 10!";
            GameObject.Find("Achievement16").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement16);
        }

        if (GameObject.Find("Achievement19Text"))
        {
            GameObject.Find("Achievement19Text").GetComponent<Text>().text = "Reach Level 25!";
            GameObject.Find("Achievement19").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement19);
        }
        if (GameObject.Find("Achievement20Text"))
        {
            GameObject.Find("Achievement20Text").GetComponent<Text>().text = "Reach Level 50!";
            GameObject.Find("Achievement20").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement20);
        }
        if (GameObject.Find("Achievement21Text"))
        {
            GameObject.Find("Achievement21Text").GetComponent<Text>().text = "Reach Level 100!";
            GameObject.Find("Achievement21").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement21);
        }

        if (GameObject.Find("Achievement22Text"))
        {
            GameObject.Find("Achievement22Text").GetComponent<Text>().text = "Collect 100 Badges!";
            GameObject.Find("Achievement22").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement22);
        }
        if (GameObject.Find("Achievement23Text"))
        {
            GameObject.Find("Achievement23Text").GetComponent<Text>().text = "Collect 1000 Badges!";
            GameObject.Find("Achievement23").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/UI/AchievementButton" + Achievement23);
        }
        #endregion

        #region Earn Achievements
        // Currency thresholds are checked against the current balance, not a running total, so
        // spending below a threshold before reaching it delays the award.
        if (Achievement1 == false)
        {
            if (Mechanics.Currency >= 100)
            {
                Achievement1 = true;
                AchievementEarned = true;
                AchievesText.text = "Earn 100 Pennies!";
                NotAchiev = true;
            }
        }
        if (Achievement2 == false)
        {
            if (Mechanics.Currency >= 1000)
            {
                Achievement2 = true;
                AchievementEarned = true;
                AchievesText.text = "Earn 1,000 Pennies!";
                NotAchiev = true;
            }
        }
        if (Achievement3 == false)
        {
            if (Mechanics.Currency >= 10000)
            {
                Achievement3 = true;
                AchievementEarned = true;
                AchievesText.text = "Earn 10000 Pennies!";
                NotAchiev = true;
            }
        }
        if (Achievement4 == false)
        {
            if (Mechanics.Currency >= 100000)
            {
                Achievement4 = true;
                AchievementEarned = true;
                AchievesText.text = "Earn 100000 Pennies!";
                NotAchiev = true;
            }
        }
        if (Achievement5 == false)
        {
            if (Mechanics.Currency >= 1000000)
            {
                Achievement5 = true;
                AchievementEarned = true;
                AchievesText.text = "Earn 1000000 Pennies!";
                NotAchiev = true;
            }
        }
        if (Achievement6 == false)
        {
            if (Mechanics.Currency >= 100000000)
            {
                Achievement6 = true;
                AchievementEarned = true;
                AchievesText.text = "Earn 100M Pennies!";
                NotAchiev = true;
            }
        }
        if (Achievement7 == false)
        {
            // Level achievements use equality, so each is granted only during a frame when Level
            // equals that exact value; Level is normally raised one step at a time by LevelUp.
            if (Level == 1)
            {
                Achievement7 = true;
                AchievementEarned = true;
                AchievesText.text = "Reached Level 1";
                NotAchiev = true;
            }
        }
        if (Achievement8 == false)
        {
            if (Level == 2)
            {
                Achievement8 = true;
                AchievementEarned = true;
                AchievesText.text = "Reached Level 2";
                NotAchiev = true;
            }
        }
        if (Achievement9 == false)
        {
            if (Level == 3)
            {
                Achievement9 = true;
                AchievementEarned = true;
                AchievesText.text = "Reached Level 3";
                NotAchiev = true;
            }
        }
        if (Achievement10 == false)
        {
            if (Level == 4)
            {
                Achievement10 = true;
                AchievementEarned = true;
                AchievesText.text = "Reached Level 4";
                NotAchiev = true;
            }
        }
        if (Achievement11 == false)
        {
            if (Level == 5)
            {
                Achievement11 = true;
                AchievementEarned = true;
                AchievesText.text = "Reached Level 5";
                NotAchiev = true;
            }
        }
        if (Achievement12 == false)
        {
            if (Level == 6)
            {
                Achievement12 = true;
                AchievementEarned = true;
                AchievesText.text = "Reached Level 6";
                NotAchiev = true;
            }
        }
        if (Achievement13 == false)
        {
            if (Level == 7)
            {
                Achievement13 = true;
                AchievementEarned = true;
                AchievesText.text = "Reached Level 7";
                NotAchiev = true;
            }
        }
        if (Achievement14 == false)
        {
            if (Level == 8)
            {
                Achievement14 = true;
                AchievementEarned = true;
                AchievesText.text = "Reached Level 8";
                NotAchiev = true;
            }
        }
        if (Achievement15 == false)
        {
            if (Level == 9)
            {
                Achievement15 = true;
                AchievementEarned = true;
                AchievesText.text = "Reached Level 9";
                NotAchiev = true;
            }
        }
        if (Achievement16 == false)
        {
            if (Level == 10)
            {
                Achievement16 = true;
                AchievementEarned = true;
                AchievesText.text = "Reached Level 10";
                NotAchiev = true;
            }
        }
        if (Achievement19 == false)
        {
            if (Level == 25)
            {
                Achievement19 = true;
                AchievementEarned = true;
                AchievesText.text = "Reached Level 25";
                NotAchiev = true;
            }
        }
        if (Achievement20 == false)
        {
            if (Level == 50)
            {
                Achievement20 = true;
                AchievementEarned = true;
                AchievesText.text = "Reached Level 50";
                NotAchiev = true;
            }
        }
        if (Achievement21 == false)
        {
            if (Level == 100)
            {
                Achievement21 = true;
                AchievementEarned = true;
                AchievesText.text = "Reached Level 100";
                NotAchiev = true;
            }
        }
        // The badge achievements read the second currency, which LevelUp adds to from level 10
        // onward.
        if (Achievement22 == false)
        {
            if (Mechanics.Currency2 >= 100)
            {
                Achievement22 = true;
                AchievementEarned = true;
                AchievesText.text = "Collect 100 Badges!";
                NotAchiev = true;
            }
        }
        if (Achievement23 == false)
        {
            if (Mechanics.Currency2 >= 1000)
            {
                Achievement23 = true;
                AchievementEarned = true;
                AchievesText.text = "1000 Badges!";
                NotAchiev = true;
            }
        }

        // When several achievements are awarded in one frame, AchievesText keeps the message of
        // the last one processed.
        if (AchievementEarned == true)
        {
            if (Achieves)
            {
                Achieves.SetActive(true);
            }
            // Reaching 5 takes 50 increments of 0.1 while the popup is up; float rounding can add
            // one more call.
            if (achievtimer < 5)
            {
                achievtimer += 0.1f;
            }
            // Hides the panel and rearms the timer for the next award; NotAchiev is not cleared
            // here.
            if (achievtimer >= 5)
            {
                AchievementEarned = false;
                achievtimer = 0;
                Achieves.SetActive(false);
            }
        }
        // Together with the next check this keeps the panel hidden outside an active popup, even
        // if something else shows it.
        if (AchievementEarned == false && Achieves)
        {
            Achieves.SetActive(false);
        }
        if (NotAchiev == false && Achieves)
        {
            Achieves.SetActive(false);
        }


        #endregion
        #region Visual Elements
        // Shows BaseMultiplier, which can differ from Multiplier within this frame if it was
        // changed after the copy above.
        if (GameObject.Find("Multiplier Debug Text"))
        {
            GameObject.Find("Multiplier Debug Text").GetComponent<Text>().text = "x" + BaseMultiplier;
        }
        // The bar is an 11-frame sprite sheet indexed by progress to the next level, with frame 10
        // used once Currency reaches XPNeeded.
        if (GameObject.Find("XPBar"))
        {
            // Currency is cast to float before the division, so very large balances lose precision
            // here but not in the stored decimal.
            if ((float)Mechanics.Currency / XPNeeded * 100 >= 100)
            {
                Sprite[] loadImage = Resources.LoadAll<Sprite>("Sprites/UI/TopBar1");
                GameObject.Find("XPBar").GetComponent<Image>().sprite = loadImage[10];
            }
            else
            {
                float xpDisplay = (float)Mechanics.Currency / XPNeeded * 100;
                Sprite[] loadImage = Resources.LoadAll<Sprite>("Sprites/UI/TopBar1");
                // Math.Round with 10 digits keeps the fraction and the int cast truncates it: 43%
                // gives 4.3 and frame 4, and 99.9% gives frame 9. A negative balance would give a
                // negative index, which LoadAll's array rejects.
                GameObject.Find("XPBar").GetComponent<Image>().sprite = loadImage[(int)Math.Round(xpDisplay / 10, 10)];
            }
        }
        // At 100% or more the text asks the player to level up; below that it shows the percentage
        // with no decimals, for example 43%.
        if (GameObject.Find("Level Up Debug"))
        {
            if ((float)Mechanics.Currency / XPNeeded * 100 >= 100)
            {
                GameObject.Find("Level Up Debug").GetComponent<Text>().text = "Click to level up";
            }
            if ((float)Mechanics.Currency / XPNeeded * 100 < 100)
            {
                GameObject.Find("Level Up Debug").GetComponent<Text>().text = ((float)Mechanics.Currency / XPNeeded * 100).ToString("N0") + "%";
            }
        }

        if (GameObject.Find("Level Debug"))
        {
            GameObject.Find("Level Debug").GetComponent<Text>().text = "Level " + Level;
        }
        //Jewels
        if (GameObject.FindGameObjectWithTag("JewelsText"))
        {
            // Re-fetched by tag every frame, so the field follows whichever tagged object is
            // present in the current scene.
            JewelsText = GameObject.FindGameObjectWithTag("JewelsText").GetComponent<Text>();
            JewelsText.text = "" + Jewels;
        }
        // The XP bar is shown only on screen 1 and hidden on every other screen.
        if (Mechanics.ScreenNumber == 1)
        {
            if (XPTopBar)
            {
                XPTopBar.SetActive(true);
            }
        }
        if (Mechanics.ScreenNumber != 1)
        {
            if (XPTopBar)
            {
                XPTopBar.SetActive(false);
            }
        }
        #endregion

        //TEXT MULTIPLIER
        if (GameObject.FindGameObjectWithTag("MultiplierText"))
        {
            // Only multipliers of exactly 1 or 2 change the message; a level-raised value such as
            // 1.1 leaves the previous text in place.
            MultiplierConfirm = GameObject.FindGameObjectWithTag("MultiplierText").GetComponent<Text>();
            if (Multiplier == 2)
            {
                MultiplierConfirm.text = "You've already watched an advert! Your multiplier is 2x!";
            }
            if (Multiplier == 1)
            {
                MultiplierConfirm.text = "are you sure u want to watch an ad? watching an ad will increase your multiplier to 2x!";
            }
        }

        #region Income Coroutines
        // Each owned timed property runs its own countdown. Its Mechanics flag is cleared once the
        // timer falls below half its interval. The timer drops 0.1 per Update call, and the
        // property pays out and restarts from its interval when the timer is no longer above zero.
        if (Beggars > 0)
        {
            // Mechanics.BeggarIncomes is true from a payout until the countdown passes its
            // midpoint; with an interval of 60 it goes false once begtimer falls below 30.
            if (begtimer < begtimertotal / 2)
            {
                Mechanics.BeggarIncomes = false;
            }

            // begtimer starts at its default of 0, so the first Update after the first beggar is
            // bought pays at once and then starts the full countdown.
            if (begtimer > 0)
            {
                begtimer -= 0.1f;
            }
            else
            {
                // Only the beggar payout raises DropCoins and shows the +amount popup; the other
                // properties pay silently.
                Mechanics.DropCoins = true;
                // Perk4 makes the beggar payout ten times larger.
                if (Perk4 == false)
                {
                    // Example: Beggars at tier 2 (income 2) with BaseMultiplier 1.1 and
                    // RoomMultiplier 2 adds 4.4 coins. The float is converted to decimal when
                    // added.
                    Mechanics.Currency += (decimal)(BeggarIncome * BaseMultiplier * RoomMultiplier);
                    if (GameObject.Find("IncomeText"))
                    {
                        GameObject.Find("IncomeText").GetComponent<Text>().color = new Color(1, 1, 1, 0);
                        GameObject.Find("IncomeText").GetComponent<Text>().text = "+" + BeggarIncome * BaseMultiplier * RoomMultiplier;
                        StartCoroutine(Fade());
                    }
                }
                // With Perk4 the same example pays 44, and the popup shows that amount.
                if (Perk4 == true)
                {
                    Mechanics.Currency += (decimal)((BeggarIncome * BaseMultiplier * RoomMultiplier) * 10);
                    if (GameObject.Find("IncomeText"))
                    {
                        GameObject.Find("IncomeText").GetComponent<Text>().color = new Color(1, 1, 1, 0);
                        GameObject.Find("IncomeText").GetComponent<Text>().text = "+" + (BeggarIncome * BaseMultiplier * RoomMultiplier) * 10;
                        StartCoroutine(Fade());
                    }
                }
                // Setting the flag after paying and reloading the timer means the midpoint check
                // clears it again after half an interval.
                Mechanics.BeggarIncomes = true;
                // Reloads from the interval the tier table set earlier in this frame, so a tier
                // change takes effect at the next countdown.
                begtimer = begtimertotal;
            }

        }
        // Basement, Apartment, Office and HQ share one pattern and one perk: Perk6, unlocked at
        // Level 6, makes each of their payouts ten times larger.
        if (Basement > 0)
        {
            if (basetimer < basementtimertotal / 2)
            {
                Mechanics.BasementIncomes = false;
            }

            if (basetimer > 0)
            {
                basetimer -= 0.1f;
            }
            else
            {
                // Example: Basement at tier 6 (income 8) with BaseMultiplier 1.3 and
                // RoomMultiplier 1 pays 10.4, or 104 with Perk6.
                if (Perk6 == false)
                {
                    Mechanics.Currency += (decimal)(BasementIncome * BaseMultiplier * RoomMultiplier);
                }
                if (Perk6 == true)
                {
                    Mechanics.Currency += (decimal)((BasementIncome * BaseMultiplier * RoomMultiplier) * 10);
                }
                Mechanics.BasementIncomes = true;
                basetimer = basementtimertotal;
            }

        }


        // Apartment at tier 5 pays 325 every 30 timer units, which is 300 Update calls at 0.1 per
        // call.
        if (Apartment > 0)
        {

            if (apartimer < apartmenttimertotal / 2)
            {
                Mechanics.ApartmentIncomes = false;
            }
            if (apartimer > 0)
            {
                apartimer -= 0.1f;
            }
            else
            {
                if (Perk6 == false)
                {
                    Mechanics.Currency += (decimal)(ApartmentIncome * BaseMultiplier * RoomMultiplier);
                }
                if (Perk6 == true)
                {
                    Mechanics.Currency += (decimal)((ApartmentIncome * BaseMultiplier * RoomMultiplier) * 10);
                }
                Mechanics.ApartmentIncomes = true;
                apartimer = apartmenttimertotal;
            }

        }

        // Office at tier 1 pays 2000 every 120 timer units, or 1200 Update calls.
        if (Office > 0)
        {

            if (offtimer < officetimertotal / 2)
            {
                Mechanics.OfficeIncomes = false;
            }
            if (offtimer > 0)
            {
                offtimer -= 0.1f;
            }
            else
            {
                if (Perk6 == false)
                {
                    Mechanics.Currency += (decimal)(OfficeIncome * BaseMultiplier * RoomMultiplier);
                }
                if (Perk6 == true)
                {
                    Mechanics.Currency += (decimal)((OfficeIncome * BaseMultiplier * RoomMultiplier) * 10);
                }
                Mechanics.OfficeIncomes = true;
                offtimer = officetimertotal;
            }

        }

        // HQ has the longest countdowns; at tier 1 its 240 units mean 2400 Update calls between
        // payouts of 25000 before multipliers.
        if (HQ > 0)
        {
            if (hqtimer < hqtimertotal / 2)
            {
                Mechanics.HQIncomes = false;
            }
            if (hqtimer > 0)
            {
                hqtimer -= 0.1f;
            }
            else
            {
                if (Perk6 == false)
                {
                    Mechanics.Currency += (decimal)(HQIncome * BaseMultiplier * RoomMultiplier);
                }
                if (Perk6 == true)
                {
                    Mechanics.Currency += (decimal)((HQIncome * BaseMultiplier * RoomMultiplier) * 10);
                }
                Mechanics.HQIncomes = true;
                // Like the other properties, the timer reloads from the interval for the HQ's
                // current tier, so an upgrade shortens the next wait and not the one already
                // running.
                hqtimer = hqtimertotal;
            }
        }

        #endregion
    }
}
