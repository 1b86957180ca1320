using UnityEngine;

// The bow's controls on the FPS Player.
public class InputControl : MonoBehaviour
{
    bool drawn;

    public void zoomdown()
    {
        GetComponent<FPSInputController>().gunHanddle.Zoom();
    }

    // Pressing draws the bow, releasing shoots.
    public void firedown()
    {
        drawn = true;
    }

    public void fireup()
    {
        if (drawn)
        {
            GetComponent<FPSInputController>().gunHanddle.Shoot();
        }
        drawn = false;
    }
}
