/*
 * Hides both the button and door objects when something tagged Player collides with this object.
 */
using UnityEngine;


public class button_dor : MonoBehaviour
{
      void OnCollisionEnter(Collision col) 
    { 
         if (col.gameObject.tag == "Player") 
         { 
             button.SetActive(false);
         door.SetActive(false);
         }
      
    }
     public GameObject button;
    public GameObject door;
}
