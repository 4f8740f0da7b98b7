using System.IO;
using UnityPlayer;

// Tests that boot the game share one collection: the game keeps static singletons, so they run one after another.
[CollectionDefinition("Game", DisableParallelization = true)]
public class GameCollection
{
}

// Boots the game exactly as the UnityPlayer host does, with a fresh temp data folder, and keeps what it printed.
public class GameBoot
{
	public readonly StringWriter output = new StringWriter();
	public readonly Player player;

	// servers false: the stand-in servers are down, nothing answers.
	public GameBoot(bool servers = true)
	{
		player = new Player(output, null, servers);
	}

	public string Run(params string[] lines)
	{
		// Offset into the shared writer, so each call returns only what its own lines printed.
		int start = output.GetStringBuilder().Length;
		foreach (string line in lines)
		{
			player.Run(line);
		}
		return output.ToString().Substring(start);
	}
}
