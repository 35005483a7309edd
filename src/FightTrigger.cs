using UnityEngine;
using UnityEngine.SceneManagement;

public class FightTrigger : MonoBehaviour
{
    public GameObject interactText;
    
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Any collider entering shows the prompt, not only the player's.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // on colliding with the trigger, the text becomes active
        interactText.SetActive(true);
    }

    /// <summary>
    /// The scene loads on the frame E goes down while some collider is still inside.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        // if E is pressed once within the collider, we start the battle by changing the scene
        if (Input.GetKeyDown(KeyCode.E))
        {
            SceneManager.LoadScene("Fight");
        }
    }

    /// <summary>
    /// Leaving hides the prompt even if another collider is still inside.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        // once we leave the trigger, the text is set to inactive
        interactText.SetActive(false);
    }
}
