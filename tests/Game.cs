using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

// The stand-in's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example with typed commands and keeps what each printed: [0] is the start, [i] the
/// i-th command.
/// </summary>
class Game : TextReader
{
	readonly string[] commands;
	readonly StringWriter output = new StringWriter();
	readonly List<string> printed = new List<string>();
	int next;

	Game (string[] commands)
	{
		this.commands = commands;
	}

	public static string[] Play (params string[] commands)
	{
		Game game = new Game(commands);
		TextWriter console = Console.Out;
		Console.SetOut(game.output);
		try
		{
			Program.Run(game);
		}
		finally
		{
			Console.SetOut(console);
		}
		return game.printed.ToArray();
	}

	// A mission of Jungle played from its help panel through the countdown, with the saved controls;
	// [0] is all of that.
	public static string[] Drive (params string[] commands)
	{
		string[] start = { "prefs Mission 1", "prefs InputSet 1", "load Jungle", "send GameManager CloseHElpPanel", "wait 4" };
		string[] o = Play(start.Concat(commands).ToArray());
		return new[] { string.Concat(o.Take(start.Length + 1)) }.Concat(o.Skip(start.Length + 1)).ToArray();
	}

	public override string ReadLine ()
	{
		printed.Add(output.ToString());
		output.GetStringBuilder().Clear();
		return next < commands.Length ? commands[next++] : null;
	}
}
