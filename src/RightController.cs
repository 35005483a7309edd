/*
 * Scores one arrow for the D key: a D press inside an Ok, Good or Perfect trigger logs that grade
 * and removes it, and passing y 11 logs a miss.
 */
using UnityEngine;

public class RightController : MonoBehaviour 
{
    void Start() 
    {
        
    }

    void Update() 
    {
        if (transform.position.y > 11f) 
        {
            Debug.Log("D Missed");
            Destroy(gameObject);
        }
    }

    void OnTriggerStay(Collider other) 
    {
        if(Input.GetKeyDown(KeyCode.D))
        {
            // A press while touching a collider with none of the three tags does nothing, so the
            // arrow keeps rising until it is missed.
            if(other.CompareTag("Ok"))
            {
                Debug.Log("D Ok");
                Destroy(gameObject);
            }
            else if(other.CompareTag("Good"))
            {
                Debug.Log("D Good");
                Destroy(gameObject);
            }
            else if(other.CompareTag("Perfect"))
            {
                Debug.Log("D Perfect");
                Destroy(gameObject);
            }
        }
    }
}
