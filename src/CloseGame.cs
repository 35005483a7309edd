/*
 * Handles a pause menu's two choices: quitting the application, or hiding the pauseMenu object.
 */
using UnityEngine;

public class CloseGame : MonoBehaviour
{
    private Button button;
    public GameObject pauseMenu;
    
    void Start()
    {
        button = GetComponent<Button>();
    }

    void Update()
    {
        
    }

    // quit game
    public void YesButton()
    {
        Application.Quit();
    }

    // to hide the pause menu
    public void NoButton()
    {
        pauseMenu.SetActive(false);
    }
}
