using UnityEngine;

/// <summary>
/// Moves along the object's own up axis, so a rotated prefab travels in its rotated direction.
/// </summary>
public class MoveUp : MonoBehaviour 
{
    // declaring the speed
    public float arrowSpeed = 5f;

    void Start() 
    {
        
    }

    void Update() 
    {
        // multiplying speed with time of execution
        transform.Translate(Vector3.up * Time.deltaTime * arrowSpeed);
    }
}
