/*
 * Moves a character controller from input each frame. It turns the character to face right or
 * left, puts the assigned camera behind it, and applies walking, jumping and gravity. While
 * grounded, horizontal input moves it only when the test transform's z is within 0.3 of zero, and
 * its z velocity is always -3 times that z. Animator flags follow held keys. A fall below -50
 * sends the character back to the origin, and one box region teleports it elsewhere.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Networking;

public class player : MonoBehaviour
{
    public Transform cam;
    // Start is called before the first frame update
    public float moveSpeed;
    public float jumpForce;
    public float gravityScale;
    public CharacterController controller;

    Animator animator;
    private Vector3 moveDirection;
    public Transform test;
        void Start()
    {
        // The public controller field is replaced here by the component on this same object.
        controller = GetComponent<CharacterController>();
        animator = GetComponent<Animator>();
        animator.SetBool("isRunning", false);
        animator.SetBool("isJumping", false);
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetAxis("Horizontal")>0){
            controller.transform.localRotation = Quaternion.Euler(new Vector3(0, 90, 0));
        // The camera sits 2.3 above and 17.4 behind on z with its rotation reset, but it only
        // moves while horizontal input is nonzero.
        cam.position = new Vector3(controller.transform.position.x,controller.transform.position.y+2.3f,controller.transform.position.z-17.4f);
         cam.rotation = Quaternion.Euler(new Vector3(0,0,0));
        }
        else if(Input.GetAxis("Horizontal")<0){
            controller.transform.localRotation = Quaternion.Euler(new Vector3(0, 270, 0));
           cam.position = new Vector3(controller.transform.position.x,controller.transform.position.y+2.3f,controller.transform.position.z-17.4f);
           cam.rotation = Quaternion.Euler(new Vector3(0,0,0));
        }
        if(controller.isGrounded)
         { 
           // Example: if test z is 0.5, x speed is 0 and z velocity is -1.5; if test z is 0.1, x
           // gets full input speed and z is -0.3.
           moveDirection = new Vector3((test.position.z < 0.3 && test.position.z > -0.3) ?Input.GetAxis("Horizontal") * moveSpeed:0,0,-test.position.z * 3);
          
            if(Input.GetButtonDown("Jump")){
                moveDirection.y = jumpForce;
               
             }
         }
         // When grounded, y was just reset to 0 or jumpForce, so this adds one frame of gravity;
         // while airborne it builds up each frame.
         moveDirection.y = moveDirection.y + (Physics.gravity.y * Time.deltaTime) * gravityScale;
         
         // Multiplying by deltaTime turns the per-second velocity into this frame's step.
         controller.Move(moveDirection * Time.deltaTime);
         // The "d" and "q" keys count as movement along with the arrow keys.
         if (Input.GetKey("right")||Input.GetKey("left")||Input.GetKey("d")||Input.GetKey("q"))
{
    animator.SetBool("isMoving", true);
}
if (!Input.GetKey("right")&&!Input.GetKey("left")&&!Input.GetKey("d")&&!Input.GetKey("q"))
{
    animator.SetBool("isMoving", false);
}
if (Input.GetKey("left shift"))
{
    animator.SetBool("isRunning", true);
}
if (!Input.GetKey("left shift"))
{
    animator.SetBool("isRunning", false);
}
if (Input.GetKey("space"))
{
    animator.SetBool("isJumping", true);
}
if (!Input.GetKey("space"))
{
    animator.SetBool("isJumping", false);
}

if(controller.transform.position.y<-50){
    controller.transform.position = new Vector3(0f, 0f, 0f);
    // This pushes the direct transform edit to physics, so the controller does not move from its
    // old position.
    Physics.SyncTransforms();
}
// Positions strictly inside x 50–60 and y 0–10 teleport the character to (315, 10, 1).
if(controller.transform.position.y>0&&controller.transform.position.y<10&&controller.transform.position.x<60&&controller.transform.position.x>50){
    controller.transform.position = new Vector3(315f, 10f, 1f);
    Physics.SyncTransforms();
}

    }
}
