/*
 * Drives the start screen through the stubbed engine, with console output captured in a buffer,
 * and checks what it prints on Start, on a frame in each screen shape, and on clicks and Escape,
 * plus ApplicationStatic's per-name step and folder path. Each test gets a new buffer, but Screen,
 * Input and the analytics instance are statics that carry over between tests.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's statics are shared: one class keeps the tests in sequence.
public class StartScreenTests {
	readonly StringWriter screen = new StringWriter();

	public StartScreenTests () => Console.SetOut(screen);

	// What one OnGUI call prints, its drawing left out.
	string[] Actions (string line) {
		Program.Frame(Program.Scene(), line);
		// The buffer holds everything printed since the constructor, so each test uses one call's
		// result.
		return screen.ToString().Split('\n', StringSplitOptions.TrimEntries).Where(l => l != "" && !l.StartsWith("Box")).ToArray();
	}

	[Fact]
	public void StartLoadsTheGuidesOnceOrderedAsTextAndLogsTheScreenToAnalytics () {
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		Directory.CreateDirectory("Assets/Resources/Images");
		for (int i = 0; i < 3; i++)
			File.WriteAllText($"Assets/Resources/Images/{i}.xml", $"<g><difficult>{new[] { 2, 10, 1 }[i]}</difficult></g>");
		StartGUI start = Program.Scene();
		start.SendMessage("Start");
		Assert.Empty(screen.ToString());
		// The order is by difficult as text: written 2, 10, 1, the expected order is "1", "10",
		// "2".
		Assert.Equal(new[] { "1", "10", "2" }, ApplicationStatic.ImageGuides.Select(g => g.Element("difficult").Value));

		File.Delete("Assets/Resources/Images/0.xml");
		GoogleAnalyticsV3.instance = new GoogleAnalyticsV3();
		start.SendMessage("Start");
		Assert.Equal("LogScreen Start", screen.ToString().Trim());
		// Start runs again with one file deleted, and three guides remain, so the first load is
		// kept.
		Assert.Equal(3, ApplicationStatic.ImageGuides.Length);
	}

	[Fact]
	public void ThePictureIsCentredInLandscapeAndFullWidthInPortrait () {
		(Screen.width, Screen.height) = (480, 800);
		Actions("");
		(Screen.width, Screen.height) = (1024, 768);
		Actions("");
		// Landscape fills height 768 at a 693 by 918 shape, giving w ≈ 579.8 centred at 512;
		// portrait fills width 480, giving height ≈ 635.8.
		float w = 768 * 693f / 918f;
		Assert.Contains($"Box {new Rect(0, 0, 480, 480 * 918f / 693f)}", screen.ToString());
		Assert.Contains($"Box {new Rect(512 - w / 2, 0, w, 768)}", screen.ToString());
	}

	[Fact]
	public void PlayLoadsTheMainMenuAndAClickBesideTheButtonsDoesNothing () {
		Assert.Empty(Actions("100 300"));
		Assert.Equal(new[] { "Play", "LoadLevel Main menu" }, Actions("300 300"));
	}

	[Fact]
	public void ExitQuits () => Assert.Equal(new[] { "Play", "Quit" }, Actions("300 600"));

	[Fact]
	public void EscapeQuits () => Assert.Equal(new[] { "Play", "Quit" }, Actions("esc"));

	[Fact]
	public void StepIsKeptPerGuideName () {
		ApplicationStatic.Name = "cat";
		ApplicationStatic.Step = 3;
		ApplicationStatic.Name = "dog";
		Assert.Equal(0, ApplicationStatic.Step);
		ApplicationStatic.Name = "cat";
		Assert.Equal(3, ApplicationStatic.Step);
	}

	[Fact]
	public void ResourcesImagesFolderStripsTheResourcesRoot () {
		ApplicationStatic.ActiveGuidePath = "Assets/Resources/Images/cat";
		Assert.Equal("Images/cat", ApplicationStatic.GetResourcesImagesFolder());
	}
}
