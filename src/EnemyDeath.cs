using UnityEngine;

// On an animal's hit collider: the animal it belongs to.
public class EnemyDeath : MonoBehaviour
{
    public GameObject parentobject;
}
