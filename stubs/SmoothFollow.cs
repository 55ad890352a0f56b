// Stand-in for the standard assets' SmoothFollow, without damping.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance, height;
    void LateUpdate()
    {
        transform.position = target.position - target.forward * distance + System.Numerics.Vector3.UnitY * height;
        transform.LookAt(target);
    }
}
