using UnityEngine;
using UnityEngine.SceneManagement;

public class OverworldController: MonoBehaviour
{
    public GameObject pauseMenu;
    
    void Start()
    {
        
    }

    void Update()
    {
        // pressing escape opens up the pause menu
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            pauseMenu.SetActive(true);
        }
    }
}
