using UnityEngine;

// An animal's idle moves, switched off once it is alerted or spooked.
public class animalMove : MonoBehaviour
{
}
