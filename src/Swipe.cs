using UnityEngine;

/// <summary>
/// Reads horizontal drags on the Main Camera for Mechanics, and holds the menu and loading flags
/// that the other scripts share. SwipeLeft (finger moving right to left, the next screen up) and
/// SwipeRight are true for the one frame after a drag, and only while tab swiping is on.
/// </summary>
public class Swipe : MonoBehaviour
{
    public static bool Loading;
    public static bool Offline;
    public static bool Adverts;
    public static bool Resets;
    public static bool MenuOpen;
    public static bool TabSwiping;
    public static bool Settings;
    public static bool Achievements;
    public static bool DailyTracker;
    public static bool MoreGames;
    public static bool PatchNotes;
    public static bool NewDay;

    public bool SwipeLeft;
    public bool SwipeRight;

    private Vector2 StartTouch;
    private bool Dragging;

    void Update()
    {
        SwipeLeft = false;
        SwipeRight = false;

        if (Input.GetMouseButtonDown(0))
        {
            Dragging = true;
            StartTouch = Input.mousePosition;
        }

        else if (Input.GetMouseButtonUp(0) && Dragging == true)
        {
            Dragging = false;
            Vector2 Delta = (Vector2)Input.mousePosition - StartTouch;

            // A drag counts once it moves over 100 pixels, more sideways than up or down.
            if (TabSwiping == true && Mathf.Abs(Delta.x) > 100 && Mathf.Abs(Delta.x) > Mathf.Abs(Delta.y))
            {
                if (Delta.x < 0)
                {
                    SwipeLeft = true;
                }
                else
                {
                    SwipeRight = true;
                }
            }
        }
    }
}
