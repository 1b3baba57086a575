using System;
using UnityEngine;

/// <summary>
/// Debug outlines of the battle (body sizes, attack ranges), drawn as line segments for the
/// current frame: a sphere as three circles, an attack arc as the sector in front of a unit.
/// </summary>
public static class GLGizmos
{
    const int SEGMENTS = 24;

    public static void DrawSphere(Vector3 center, float radius, Color color)
    {
        DrawCircle(center, Vector3.right * radius, Vector3.forward * radius, color);
        DrawCircle(center, Vector3.right * radius, Vector3.up * radius, color);
        DrawCircle(center, Vector3.forward * radius, Vector3.up * radius, color);
    }

    /// <summary>
    /// The sector of the given radius and angle (degrees) centred on the transform's forward, on
    /// the ground plane.
    /// </summary>
    public static void DrawArc(Transform transform, float range, float angle, Color color)
    {
        Vector3 center = transform.position;
        Vector3 forward = transform.forward;
        float start = (float)Math.Atan2(forward.x, forward.z) - angle * Mathf.Deg2Rad / 2;
        float step = angle * Mathf.Deg2Rad / SEGMENTS;
        Vector3 previous = center;
        for (int i = 0; i <= SEGMENTS; i++)
        {
            float a = start + step * i;
            Vector3 point = center + new Vector3((float)Math.Sin(a), 0, (float)Math.Cos(a)) * range;
            Debug.DrawLine(previous, point, color);
            previous = point;
        }
        Debug.DrawLine(previous, center, color);
    }

    static void DrawCircle(Vector3 center, Vector3 axisA, Vector3 axisB, Color color)
    {
        Vector3 previous = center + axisA;
        for (int i = 1; i <= SEGMENTS; i++)
        {
            float a = Mathf.PI * 2 * i / SEGMENTS;
            Vector3 point = center + axisA * (float)Math.Cos(a) + axisB * (float)Math.Sin(a);
            Debug.DrawLine(previous, point, color);
            previous = point;
        }
    }
}
