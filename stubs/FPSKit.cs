// Stand-in for the FPS kit's player scripts: nothing is aimed or drawn; the scope zoom and the
// rounds in the gun are kept.
using UnityEngine;

public class FPSInputController : MonoBehaviour
{
    public GunHanddle gunHanddle;
}

public class GunHanddle : MonoBehaviour
{
    public Gun gun;
    public bool zoomed;
    public int zoomLevel;

    public void Zoom() { zoomed = !zoomed; }

    public void ZoomAdjust(int level) { zoomLevel = level; }

    public void Shoot() { if (gun.AmmoIn > 0) gun.AmmoIn--; }
}

public class Gun : MonoBehaviour
{
    public int AmmoIn;
    public int Clip;
}
