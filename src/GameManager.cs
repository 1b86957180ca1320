using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class GameManager : MonoBehaviour
{
    // The part of map 1 being played, as UIController reads it.
    public int map1Part;

    void Awake()
    {
        map1Part = PlayerPrefs.GetInt("CurrentSceneOne", 1);
    }

    public IEnumerator LevelComplete(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        GameObject.Find("UIController").GetComponent<UIController>().ShowLevelComplete();
    }

    public IEnumerator LevelFailed(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        GameObject.Find("UIController").GetComponent<UIController>().ShowLevelFailed();
    }

    // One hit off the player's health bar.
    public void ApplyDammage()
    {
        GameObject.Find("UIController").GetComponent<UIController>().HealthBar.GetComponent<Slider>().value -= 1;
    }
}
