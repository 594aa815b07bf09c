using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Networking;

public class Switch : MonoBehaviour
{
    public GameObject cubeA, cubeB;
    bool status;
    // Start is called before the first frame update
    void Start()
    {
        // Start in the state that matches status being false, with cubeB shown.
        hide();
    }
    public void hide(){
     
        cubeA.SetActive(false);
        cubeB.SetActive(true);
    }
    public void show(){
     
        cubeA.SetActive(true);
        cubeB.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            // Each Fire1 press flips between the two cubes; the first press shows cubeA.
            status = !status;
            if(status){
                show();
            }
            else{
                hide();
            }
        }
    }
}
