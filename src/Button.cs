using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// This class is named Button, so GetComponent&lt;Button&gt; here finds this script type, not a UI
/// button.
/// </summary>
public class Button : MonoBehaviour
{
    private Button button;
    public GameObject pauseMenu;
    public GameObject intro;
    
    void Start()
    {
        button = GetComponent<Button>();
    }

    void Update()
    {
        
    }

    // changing scene to the overworld
    public void YesButton()
    {
        // The scene name must match a scene in the build settings or loading fails.
        SceneManager.LoadScene("Overworld");
    }

    // to remove pause menu from view
    public void NoButton()
    {
        pauseMenu.SetActive(false);
    }

    // to remove intro menu from view
    public void OkButton()
    {
        intro.SetActive(false);
    }
}
