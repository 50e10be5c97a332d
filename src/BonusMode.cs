/*
 * Runs a timed catching minigame. While Buttons.MiniGameOpen is set, FixedUpdate starts a
 * 15-second round, counts TimeLeft down, moves every object tagged "Collect" down by a random step
 * each tick, and replaces any that fall off the screen. Up adds a point and spawns another object.
 * When time runs out, the points become Trans, GrantCoins adds them to Mechanics.Currency2, and
 * after one second Fin closes the minigame. Playing and GameOverBool keep a round from starting
 * again or paying out twice.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Purchasing;

public class BonusMode : MonoBehaviour
{
    public GameObject[] Collectables = new GameObject[1];
    private GameObject Cake;
    private GameObject SetCake;
    public TextMeshProUGUI PointsText;
    public TextMeshProUGUI ScoreDisplayText;
    public TextMeshProUGUI ScoreTranslateText;
    private int Trans;
    /// <summary>
    /// Static, so these values are shared by every instance; the round start resets them.
    /// </summary>
    public static float TimeLeft = 15f;
    private bool Playing;
    private bool GameOverBool;
    public static float Level;
    public static float Points;
    public static float Missed;
    public static float PointsNeeded;    
    public static float SpawnRate; 

    private void Start()
    {
        TimeLeft = 15f;
        Points = 0;
        Collectables = Resources.LoadAll("Prefabs/") as GameObject[];
    }

    public void Up()
    {
        Points++;
        StartCoroutine(Spawns());
    }

    public void GrantCoins()
    {
        // While this is set, FixedUpdate destroys the remaining collectables and no new round can
        // start until Fin clears it.
        GameOverBool = true;
        StopAllCoroutines();

        Mechanics.Currency2 += Trans;
        PointsText.text = "You scored " + Points + "\nWhich earned you " + Trans + " badges";
        StartCoroutine(Fin());
    }



    private void FixedUpdate()
    {
        if (Buttons.MiniGameOpen)
        {
            // Starts a round only while the minigame is open and no round is running or finished,
            // so the timer starts only once per round, and each round counts from no points.
            if (!Playing && !GameOverBool)
            {
                TimeLeft = 15f;
                Points = 0;
                StartCoroutine(Timer());
            }
        }

        if (TimeLeft <= 0)
        {
            TimeLeft = 0;
            // The points become whole badges, so 12.0 points gives 12.
            Trans = (int)Points;
            GameOver();

            // Playing is cleared here, so later ticks with TimeLeft at 0 skip the payout.
            if (Playing)
            {
                Playing = false;
                GrantCoins();
            }

        }
        else
        {
            TimeLeft -= Time.deltaTime;
        }

        Collectables = GameObject.FindGameObjectsWithTag("Collect");

        if (Playing)
        {
            PointsText.text = TimeLeft.ToString("F0");
        }

        foreach (GameObject look in Collectables)
        {
            if (GameOverBool)
            {
                Destroy(look);
            }

            // Integer halving sets the cutoff; with a height of 1080 it is -640, 100 below the
            // bottom edge. Each tick moves an object 10 to 34 units down.
            if (look.GetComponent<RectTransform>().localPosition.y > -(Screen.height / 2 + 100))
            {
                look.GetComponent<RectTransform>().localPosition = new Vector3(look.transform.localPosition.x, look.transform.localPosition.y - Random.Range(10, 35), 0);
            }
            else
            {
                Missed++;
                Destroy(look);
                // Each missed object gets one replacement, so the count on screen holds steady.
                StartCoroutine(Spawns());
            }

        }


    }

    IEnumerator Fin()
    {
        // Keeps the result on screen for one second before the round closes. The round is then
        // over, so the next opening of the minigame starts a new one.
        yield return new WaitForSeconds(1f);
        Playing = false;
        GameOverBool = false;
        Buttons.MiniGameOpen = false;
        Buttons.CloseMiniGame = true;
    }

    IEnumerator Timer()
    {
        Playing = true;
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(Spawns());
    }

    IEnumerator GameOver()
    {
        StopAllCoroutines();
        yield return new WaitForSeconds(0.1f);
    }

    IEnumerator Spawns()
    {
        // No object spawns once time is up.
        if (TimeLeft > 0)
        {
            SetCake = Instantiate(Resources.Load("Prefabs/Collectables"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
            SetCake.transform.SetParent(GameObject.Find("Minigame 1").transform);
            // With a width of 1920, x falls between -910 and 909; with a height of 1080, y is 590,
            // just above the top edge.
            SetCake.transform.localPosition = new Vector3(Random.Range(-(Screen.width / 2) + 50, Screen.width / 2 - 50), Screen.height / 2 + 50, 0) ;
            SetCake.transform.localScale = new Vector3(1, 1, 1);
            yield return new WaitForSeconds(0.01f);
        }

    }


}
