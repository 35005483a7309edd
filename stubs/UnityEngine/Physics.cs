// A plain stand-in for the Unity engine, which isn't available here: box colliders and a ground plane at y = 0.
using System;

namespace UnityEngine;

public class Collider : Component
{
    public bool isTrigger;
    public Vector3 size = new Vector3(1, 1, 1);

    internal bool Overlaps(Collider other)
    {
        Vector3 a = transform.position, b = other.transform.position;
        return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
            && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
            && Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
    }
}

public class BoxCollider : Collider
{
}

// a box 2 high, its foot 1 under its position
public class CharacterController : Collider
{
    public float minMoveDistance;
    public bool isGrounded { get; private set; }

    public CharacterController()
    {
        size = new Vector3(1, 2, 1);
    }

    // moves by the motion and stops on the ground
    public void Move(Vector3 motion)
    {
        Vector3 position = transform.position + motion;
        isGrounded = position.y <= size.y / 2;
        if (isGrounded)
        {
            position.y = size.y / 2;
        }
        transform.position = position;
    }
}
