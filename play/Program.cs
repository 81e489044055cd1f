using System;
using UnityEngine;

// Plays a level in the console: dotnet run --project play -- airport (or night).
var scene = new Scene(args.Length > 0 ? args[0] : "airport");
Console.WriteLine(scene.Screen());
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    scene.Type(line);
    Console.WriteLine();
    Console.WriteLine(scene.Screen());
}
