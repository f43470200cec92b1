/*
 * Runs Program.Main with the console redirected and checks the log for exact passages: the first
 * plot records, a placed and a moved item, the respawn in the second game, the logged exception
 * and the family panel states.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// Each test plays the example in a new game and reads its log.
public class Tests {

	static string Play() {
		// ES2.store outlives the scene clearing in Lands, so it is emptied here to keep saves from
		// leaking between tests.
		ES2.store.Clear();
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		Program.Main();
		return log.ToString();
	}

	[Fact]
	public void FirstStartOfSeveralPlotsWritesEachFirstRecord() {
		Assert.Contains("saving new item \nsaving new item \nsaving new item \nplot 0: 0 False 0\nplot 1: 0 False 0\nplot 2: 0 False 0\nupdating", Play());
	}

	[Fact]
	public void PlacingAnItemSavesItsPlotsRecord() {
		Assert.Contains("plot 1: 7 True 90", Play());
	}

	[Fact]
	public void MovingAnItemClearsOnlyTheOldPlotsFlag() {
		Assert.Contains("plot 0: 8 False 0\nplot 1: 7 True 90\nplot 2: 8 True 180", Play());
	}

	[Fact]
	public void RestartSpawnsEachSavedItemTurned() {
		// The trailing "its" pins the spawn lines to just before the cursor's first log.
		Assert.Contains("plot 2: 8 True 180\nspawned table(Clone) at (10, 0, 0) turned to 90\nspawned chair(Clone) at (20, 0, 0) turned to 180\nits", Play());
	}

	[Fact]
	public void APlotNamedNoIntegerFailsAndTheOthersGoOn() {
		Assert.StartsWith("FormatException", Play());
	}

	[Fact]
	public void FamilyPanelOpensAndCloses() {
		// These three lines come from before a toggle press, after it and after closing, and they
		// match the run with two toggles.
		Assert.Contains("onUI False, panel False, close False, toggle True (0, 0, 0, 0), toggle True (0, 0, 0, 0)\n"
			+ "onUI True, panel True, close True, toggle False (100, 100, 100, 0.5), toggle False (100, 100, 100, 0.5)\n"
			+ "onUI False, panel False, close False, toggle True (255, 255, 255, 1), toggle True (255, 255, 255, 1)", Play());
	}

	[Fact]
	public void CursorStartLogsItsNameAndKeepsTheGameManager() {
		Assert.Contains("its meeeeeeeeee cursor", Play());
		Assert.IsType<GameManager>(typeof(CursorOnUI).GetField("gameManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(GameObject.FindObjectOfType<CursorOnUI>()));
	}
}
