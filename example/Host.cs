// Does Unity's part: builds a level from the scripts in src/ and runs it a frame at a time.
using System;
using UnityEngine;

public class Host
{
    public readonly GameObject player = new() { tag = "Player" }, camera = new(), switcher = new(),
        cubeA = new(), cubeB = new(), button = new(), door = new(), spikes = new();
    readonly Animator animator;

    public Host()
    {
        player.AddComponent<CharacterController>();
        animator = player.AddComponent<Animator>();
        var walker = player.AddComponent<player>();
        walker.moveSpeed = 10; walker.jumpForce = 10; walker.gravityScale = 2;
        walker.test = player.transform; walker.cam = camera.transform;
        var follower = camera.AddComponent<cam>();
        follower.target = player.transform; follower.offset = new(0, 2.3f, -17.4f);
        var toggle = switcher.AddComponent<Switch>();
        toggle.cubeA = cubeA; toggle.cubeB = cubeB;
        button.transform.position = new(20, 1, 0);
        var opener = button.AddComponent<button_dor>();
        opener.button = button; opener.door = door;
        spikes.transform.position = new(330, 1, 0);
        spikes.AddComponent<spikes>().player = player;
        // Only the player and the switcher get Start, and they get it after every field above is
        // assigned, so anything their Start reads is already set.
        foreach (var placed in new[] { player, switcher }) placed.SendMessage("Start");
    }

    // One frame with these keys held; returns the line Main prints.
    public string Frame(params string[] keys)
    {
        // Keys are set first because Input compares them with the previous frame's keys to find
        // fresh presses, so every script in this frame sees the same input.
        Input.SetKeys(keys);
        // The camera steps before the player moves, so it reads the player's position from the end
        // of the previous frame.
        camera.SendMessage("FixedUpdate");
        player.SendMessage("Update");
        switcher.SendMessage("Update");
        foreach (var touched in new[] { button, spikes })
        {
            // d runs from the player to the object, and the squared length avoids a square root.
            // For example, the button at (20,1,0) and the player at (19.5,1,0) give 0.25 < 1. The
            // collision fires every frame while in range and stops once the object is inactive.
            var d = touched.transform.position + player.transform.position * -1;
            if (touched.activeSelf && d.x * d.x + d.y * d.y + d.z * d.z < 1)
                touched.SendMessage("OnCollisionEnter", new Collision { gameObject = player });
        }
        return $"player {player.transform.position} facing {player.transform.localRotation.eulerAngles.y} camera {camera.transform.position} " +
            $"moving {animator.GetBool("isMoving")} running {animator.GetBool("isRunning")} jumping {animator.GetBool("isJumping")} " +
            $"cubeA {cubeA.activeSelf} cubeB {cubeB.activeSelf} door {door.activeSelf}";
    }

    public static void Main()
    {
        var host = new Host();
        // Each input line is one frame. An empty line gives no held key.
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(host.Frame(line.Split(',')));
    }
}
