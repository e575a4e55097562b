// The game's start: does the Unity player's part. It loads scene 3 (the menu), or the build index given as its
// argument, then reads one command a line from standard input until the input ends or the game quits.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Application.LoadLevel(args.Length > 0 ? int.Parse(args[0]) : 3);
		Host.Frame();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) Commands.Run(line);
	}
}
