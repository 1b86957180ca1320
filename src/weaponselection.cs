using UnityEngine;

public class weaponselection : MonoBehaviour
{
    // The gun picked in the menu; 4 is the bow.
    public static int gunumber;
}
