// The start: builds the scene, runs its first frame, then reads one command a line (wait S, rain,
// buy N, choose N, mute, unmute, delete, quit) and prints the status line after each.
using System;
using UnityEngine;

static class Program
{
    static void Main()
    {
        var scene = Scene.Build();
        Engine.Frame();
        Console.WriteLine(scene.Status());
        for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
        {
            if (!scene.Press(line)) Console.WriteLine("can't press: " + line);
            Console.WriteLine(scene.Status());
        }
    }
}
