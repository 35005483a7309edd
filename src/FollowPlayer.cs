using UnityEngine;

public class FollowPlayer: MonoBehaviour
{
    public Vector3 offset = new Vector3(0f, 8f, -3.0f);
    public GameObject player = null;
    
    void Start()
    {
        
    }

    /// <summary>
    /// The position is copied every frame with no smoothing; player must be assigned or this
    /// throws.
    /// </summary>
    void Update()
    {
        // adding offset so camera isn't directly behind us
        transform.position = player.transform.position + offset;
    }
}
