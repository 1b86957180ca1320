/*
 * Handles the vehicle's trigger contacts. Hitting an animal, the tire or the boundary starts the
 * GameManager's LevelFailed coroutine, and hitting a car brings in the police. Entering a path or
 * running trigger switches the listed animals from animalMove to carmove. Coming almost to a stop
 * inside the Destination starts LevelComplete. Several of these branches deactivate this vehicle's
 * object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
public class VehicleCol : MonoBehaviour
{
  public GameObject police;
    public GameObject endingcamera;

    public GameObject[] animalsrun;
    public GameObject failedtext;

	void Start () {
	
	}
	
	void Update () {
	
	}

    public IEnumerator show()
    {
        yield return new WaitForSeconds(2);
        police.SetActive(true);
    }
    public void animalspook()
    {
       
        this.gameObject.SetActive(false);
        foreach (GameObject go in animalsrun)
        {
            // animalMove is disabled only where it exists, while carmove is enabled on every
            // listed object.
            if(go.GetComponent<animalMove>() != null)
            {
                go.GetComponent<animalMove>().enabled = false;
            }
            go.GetComponent<carmove>().enabled = true;
        }
    }
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Animal")
        {
            // The animal's EnemyDeath points at the parent object that holds its carmove, which is
            // stopped and told to attack before 1 is passed to LevelFailed and damage is applied.
            col.GetComponent<EnemyDeath>().parentobject.GetComponent<carmove>().enabled = false;
            col.GetComponent<EnemyDeath>().parentobject.GetComponent<carmove>().attack();
            GameObject.Find("GameManager").GetComponent<GameManager>().StartCoroutine("LevelFailed", 1);
            GameObject.Find("GameManager").GetComponent<GameManager>().ApplyDammage();
            this.gameObject.SetActive(false);
        }
        if(col.gameObject.tag =="path" || col.gameObject.tag =="running")
        {
            animalspook();
        }
       
         if(col.gameObject.tag =="Car")
        {
           // The coroutine runs on the GameManager because this object is deactivated just below,
           // and a deactivated object stops its own coroutines.
           GameObject.Find("GameManager").GetComponent<GameManager>().StartCoroutine(show());
            Debug.Log("carcollided");
            this.gameObject.SetActive(false);
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
        }

          if(col.gameObject.tag == "tire")
        {
            endingcamera.SetActive(true);
            // GameObject.Find returns null for inactive or missing objects, so each lookup is
            // checked before it is hidden.
            if(GameObject.Find("Player")!=null)
            {
                GameObject.Find("Player").SetActive(false);
            }
            if(GameObject.Find("InGameUI")!=null)
            {
                GameObject.Find("InGameUI").SetActive(false);
            }
            // The alert appears after 2 seconds, but its text is set at once, so the message is
            // ready by then.
            GameObject.Find("UIController").GetComponent<UIController>().Invoke("EnemyAlertedShow", 2f);
            GameObject.Find("UIController").GetComponent<UIController>().EnemyAlertedText.GetComponent<Text>().text = "You have Failed to hit the Tire!";
            GameObject.Find("GameManager").GetComponent<GameManager>().StartCoroutine("LevelFailed", 2f);
        }
        if (col.gameObject.tag == "Boundary")
        {
            GameObject.Find("GameManager").GetComponent<GameManager>().StartCoroutine("LevelFailed", 2f);
        }
    }

    void OnTriggerStay(Collider col)
    {
        if(col.gameObject.tag == "Destination")
        {
            // Completion needs a speed under 2 inside the Destination; switching to kinematic
            // afterwards makes the check false on later stay calls, so LevelComplete starts once.
            if (this.gameObject.GetComponent<Rigidbody>().velocity.magnitude < 2f)
            {
                if(this.gameObject.GetComponent<Rigidbody>().isKinematic == false)
                {
                    GameObject.Find("GameManager").GetComponent<GameManager>().StartCoroutine("LevelComplete", 2f);
                    this.gameObject.GetComponent<Rigidbody>().isKinematic = true;

                }
            }
            
        }
        
    }
}
