using UnityEngine;

// The bow's controls on the FPS Player.
public class InputControl : MonoBehaviour
{
    bool drawn;

    public void zoomdown()
    {
        GetComponent<FPSInputController>().gunHanddle.Zoom();
    }

    // The first call draws the bow, the next shoots.
    public void firedown()
    {
        if (drawn)
        {
            GetComponent<FPSInputController>().gunHanddle.Shoot();
        }
        drawn = !drawn;
    }
}
