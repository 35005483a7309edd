using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Opens the fight pause menu; closing it is left to the menu's own buttons.
/// </summary>
public class FightController: MonoBehaviour
{
    public GameObject pauseMenu;
    
    void Start()
    {
        
    }

    void Update()
    {
        // pressing escape opens up the pause menu
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauseMenu.SetActive(true);
        }
    }
}
