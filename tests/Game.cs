using System;
using System.Collections.Generic;
using System.IO;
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

	public override string ReadLine ()
	{
		printed.Add(output.ToString());
		output.GetStringBuilder().Clear();
		return next < commands.Length ? commands[next++] : null;
	}
}
