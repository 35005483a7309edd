using UnityEngine;

/// <summary>
/// Spawns one arrow per arrow-key press; pressing several keys in one frame spawns one of each
/// kind.
/// </summary>
public class ArrowController : MonoBehaviour 
{
    // positions at which each kind of arrow is instantiated
    private Vector3 spawnPosLeft = new Vector3(-4.5f, -1.5f, 0);
    /// <summary>
    /// All four lanes share y = -1.5 and are 3 units apart, so arrows start level and rise side by
    /// side.
    /// </summary>
    private Vector3 spawnPosDown = new Vector3(-1.5f, -1.5f, 0);
    private Vector3 spawnPosUp = new Vector3(1.5f, -1.5f, 0);
    private Vector3 spawnPosRight = new Vector3(4.5f, -1.5f, 0);

    // declaring the kinds of prefabs arrows can be
    public GameObject leftPrefab;
    public GameObject downPrefab;
    public GameObject upPrefab;
    public GameObject rightPrefab;

    void Start() 
    {
        
    }

    void Update() 
    {
        // checking for key pressed and instantiating the prefab accordingly
        if (Input.GetKeyDown(KeyCode.LeftArrow)) 
        {
            // Each prefab keeps its own stored rotation, so one sprite can be turned to face each
            // direction.
            Instantiate(leftPrefab, spawnPosLeft, leftPrefab.transform.rotation);
        }
        if (Input.GetKeyDown(KeyCode.DownArrow)) 
        {
            Instantiate(downPrefab, spawnPosDown, downPrefab.transform.rotation);
        }
        if (Input.GetKeyDown(KeyCode.UpArrow)) 
        {
            Instantiate(upPrefab, spawnPosUp, upPrefab.transform.rotation);
        }
        if (Input.GetKeyDown(KeyCode.RightArrow)) 
        {
            Instantiate(rightPrefab, spawnPosRight, rightPrefab.transform.rotation);
        }
    }
}
