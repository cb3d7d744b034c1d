/*
 * Plays scripted moves through Program.Main by swapping standard input and output, then asserts on
 * the status lines it prints, one per move, by matching text or parsing z.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that none runs in parallel: the engine stand-in's state is static.
public class GameTests
{
	/// <summary>
	/// Walking forward for 43 seconds outlasts the opening hold and adds two status lines, so later
	/// moves report from lines[2].
	/// </summary>
	const string Mobile = "walk 0 1\nwait 43\n";

	static string[] Run(string moves)
	{
		var output = new StringWriter();
		Console.SetIn(new StringReader(moves));
		Console.SetOut(output);
		Program.Main([]);
		// Trim drops the final newline, so [^1] is the last status line.
		return output.ToString().Trim().Split('\n');
	}

	/// <summary>
	/// Parses the text after z= in the third field.
	/// </summary>
	static float Z(string line) => float.Parse(line.Split(' ')[2][2..]);

	[Fact]
	public void OpeningHoldsThePlayerFor42Seconds()
	{
		var lines = Run("walk 0 1\nwait 41.9\nwait 1\n");
		Assert.Equal(0, Z(lines[1]));
		Assert.True(Z(lines[2]) > 0);
	}

	[Fact]
	public void OnlyTheEveryTimeZoneReplays()
	{
		var lines = Run("enter warning\nenter welcome\nenter warning\nenter welcome\n");
		Assert.EndsWith("=welcome", lines[1]);
		Assert.EndsWith("=warning", lines[2]);
		Assert.EndsWith("=warning", lines[3]);
	}

	[Fact]
	public void GreenTwirlsThenShrinksOverTheLastTwoSeconds()
	{
		var lines = Run("enter green\nleave\nwait 1\nwait 3\nwait 1\n");
		Assert.Contains("twirl=0.45,0.40", lines[2]);
		Assert.Contains("twirl=0.18,0.16", lines[3]);
		Assert.Contains("twirl=0.00,0.00", lines[4]);
	}

	[Fact]
	public void YellowReversesUntilItsTimerRunsOut()
	{
		var lines = Run(Mobile + "enter yellow\nleave\nwait 5\nwait 1\n");
		Assert.Contains("twirl=0.45,0.40", lines[2]);
		Assert.True(Z(lines[2]) < Z(lines[1]));
		Assert.True(Z(lines[5]) > Z(lines[4]));
	}

	[Fact]
	public void PurpleHalvesTheSpeedWhilePoisoned()
	{
		var lines = Run(Mobile + "enter purple\nwait 1\nleave\nwait 6\nwait 1\n");
		// With walkSpeed 2 and axis 1, a second normally moves z by 2, and 1 while isPoisoned
		// halves the step; both are compared to one decimal place.
		Assert.Equal(1, Z(lines[3]) - Z(lines[2]), 1);
		Assert.Equal(2, Z(lines[6]) - Z(lines[5]), 1);
	}

	[Fact]
	public void GoalEndsWithTheEndingForTheTimeTaken()
	{
		Assert.Equal("End scene: slow ending", Run("wait 601\nenter goal\n")[^1]);
		Assert.Equal("End scene: fast ending", Run("enter goal\n")[^1]);
	}

	[Fact]
	public void UnknownPoisonLogsAnErrorAndSetsNoTimer()
	{
		// An empty run only builds the Game scene, left loaded for the checks below.
		Run("");
		var errors = new StringWriter();
		Console.SetError(errors);
		new GameObject("blue").AddComponent<runPoison>().poisonType = "blue";
		GameObject.Find("blue").SendMessage("OnTriggerStay");
		var player = GameObject.Find("FPSController").GetComponent<Player>();
		Assert.NotEmpty(errors.ToString());
		Assert.Equal(0, player.timePoisonGreen + player.timePoisonYellow + player.timePoisonPurple);
	}
}
