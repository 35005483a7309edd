using UnityEngine;

public class DownController : MonoBehaviour 
{
    void Start() 
    {
        
    }

    /// <summary>
    /// Arrows rise, so any arrow past y = 11 was never hit and counts as a miss.
    /// </summary>
    void Update() 
    {
        // delete the arrow sprite when it reaches end of the bounding box
        if (transform.position.y > 11f) 
        {
            Debug.Log("S Missed");
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Runs every physics step while overlapping a zone, so the key press is only seen if that step
    /// falls in the frame of the press.
    /// </summary>
    void OnTriggerStay(Collider other) 
    {
        // getting the key s input and checking the other object
        if(Input.GetKeyDown(KeyCode.S))
        {
            // checking if we hit the right input with the right accuracy
            if(other.CompareTag("Ok"))
            {
                Debug.Log("S Ok");
                Destroy(gameObject);
            }
            else if(other.CompareTag("Good"))
            {
                Debug.Log("S Good");
                Destroy(gameObject);
            }
            else if(other.CompareTag("Perfect"))
            {
                Debug.Log("S Perfect");
                Destroy(gameObject);
            }
        }
    }
}
