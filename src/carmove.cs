using UnityEngine;

// An enemy animal's run; enabling it is what starts the enemy.
public class carmove : MonoBehaviour
{
    public bool isdead;

    public void attack()
    {
        GetComponent<Animation>().Play("attack");
    }
}
