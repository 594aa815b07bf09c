/*
 * Each physics step, moves this object to the target position plus a fixed offset.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
public class cam : MonoBehaviour
{
    public Transform target;

    public Vector3 offset;
  void FixedUpdate ()
    {
        transform.position = target.position + offset;
    }
}
