/*
 * Scores one arrow for the A key: it logs and destroys itself when A is pressed inside an Ok, Good
 * or Perfect trigger, or logs a miss once it rises above y 11.
 */
using UnityEngine;

public class LeftController : MonoBehaviour 
{
    void Start() 
    {
        
    }

    void Update() 
    {
        if (transform.position.y > 11f) 
        {
            Debug.Log("A Missed");
            Destroy(gameObject);
        }
    }

    void OnTriggerStay(Collider other) 
    {
        if(Input.GetKeyDown(KeyCode.A))
        {
            // Tags are checked in order and only the first match counts; a press over a collider
            // with none of these tags leaves the arrow in play.
            if(other.CompareTag("Ok"))
            {
                Debug.Log("A Ok");
                Destroy(gameObject);
            }
            else if(other.CompareTag("Good"))
            {
                Debug.Log("A Good");
                Destroy(gameObject);
            }
            else if(other.CompareTag("Perfect"))
            {
                Debug.Log("A Perfect");
                Destroy(gameObject);
            }
        }
    }
}
