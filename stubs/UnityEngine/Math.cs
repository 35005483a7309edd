// A plain stand-in for the Unity engine, which isn't available here: vectors, rotations and random numbers.
using System;
using System.Globalization;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 zero => new Vector3(0, 0, 0);
    public static Vector3 up => new Vector3(0, 1, 0);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    /// <summary>
    /// Compares exactly, unlike Unity, whose == counts vectors less than about 1e-5 apart as equal.
    /// </summary>
    public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    public override bool Equals(object other) => other is Vector3 v && v == this;
    public override int GetHashCode() => (x, y, z).GetHashCode();
    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
}

// kept as Euler angles in degrees
public struct Quaternion
{
    public Vector3 eulerAngles;

    public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };

    // turns the vector about z, then x, then y, as Unity applies Euler angles
    public static Vector3 operator *(Quaternion rotation, Vector3 v)
    {
        Vector3 a = rotation.eulerAngles * (float)(Math.PI / 180);
        double sx = Math.Sin(a.x), cx = Math.Cos(a.x), sy = Math.Sin(a.y), cy = Math.Cos(a.y), sz = Math.Sin(a.z), cz = Math.Cos(a.z);
        double x = v.x * cz - v.y * sz, y = v.x * sz + v.y * cz;
        double z = y * sx + v.z * cx;
        y = y * cx - v.z * sx;
        return new Vector3((float)(x * cy + z * sy), (float)y, (float)(z * cy - x * sy));
    }
}

public static class Mathf
{
    public static float Sqrt(float f) => (float)Math.Sqrt(f);
}

public static class Random
{
    private static System.Random random = new System.Random();

    /// <summary>
    /// Never gives 1 in this stub, unlike Unity, whose range includes 1.
    /// </summary>
    public static float value => (float)random.NextDouble();
}
