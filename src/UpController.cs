/*
 * Scores one arrow for the W key: a W press inside an Ok, Good or Perfect trigger logs that grade
 * and removes it, and passing y 11 logs a miss.
 */
using UnityEngine;

public class UpController : MonoBehaviour 
{
    void Start() 
    {
        
    }

    void Update() 
    {
        if (transform.position.y > 11f) 
        {
            Debug.Log("W Missed");
            Destroy(gameObject);
        }
    }

    void OnTriggerStay(Collider other) 
    {
        if(Input.GetKeyDown(KeyCode.W))
        {
            // Each branch destroys the arrow, so it can be scored at most once; untagged colliders
            // are ignored and the arrow keeps moving.
            if(other.CompareTag("Ok"))
            {
                Debug.Log("W Ok");
                Destroy(gameObject);
            }
            else if(other.CompareTag("Good"))
            {
                Debug.Log("W Good");
                Destroy(gameObject);
            }
            else if(other.CompareTag("Perfect"))
            {
                Debug.Log("W Perfect");
                Destroy(gameObject);
            }
        }
    }
}
