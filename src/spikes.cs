/*
 * Moves the assigned player object to the origin when anything tagged Player touches this object.
 */
using UnityEngine;

public class spikes : MonoBehaviour
{
    public GameObject player;
     void OnCollisionEnter(Collision col) 
    { 
         if (col.gameObject.tag == "Player") 
         { 
           player.transform.position = new Vector3(0f,0f,0f);
           Physics.SyncTransforms();
         }
      
    }
}
