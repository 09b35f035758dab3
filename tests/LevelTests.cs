using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// the stand-in is one static world
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests
{
	// loads level 0 and plays the example's commands; what the level printed
	static string Play(params string[] commands)
	{
		// LoadLevel indexes this array, so it must be set before the load; index 0 is Level.Build.
		Application.levels = new Action[] { Level.Build };
		Application.LoadLevel(0);
		var output = new StringWriter();
		// Redirected after the load, so anything printed while the level is built is not in the
		// returned string.
		Console.SetOut(output);
		// Any argument may hold several commands separated by '\n', which lets the helpers return
		// whole scripts.
		foreach (var command in commands.SelectMany(c => c.Split('\n')))
			Program.Do(command);
		return output.ToString();
	}

	static string Turn(string name, int times, int frames)
	{
		// Issues one go and then repeats the press and the wait; Turn("Obelisk1Mesh", 2, 44) gives
		// "go Obelisk1Mesh\nkey E\nwait 44\nkey E\nwait 44".
		return "go " + name + string.Concat(Enumerable.Repeat("\nkey E\nwait " + frames, times));
	}

	static string Press(params int[] buttons)
	{
		// Each button gets its own go and press; Press(1, 2) gives "go button1\nkey E\ngo
		// button2\nkey E".
		return string.Join("\n", buttons.Select(b => "go button" + b + "\nkey E"));
	}

	static Transform Find(string name)
	{
		return GameObject.Find(name).transform;
	}

	static Material Material(string name)
	{
		return GameObject.Find(name).GetComponent<Renderer>().material;
	}

	static int Count(string output, string line)
	{
		// Only whole lines that match exactly are counted, so a line that merely contains the text
		// is not counted.
		return output.Split(Environment.NewLine).Count(l => l == line);
	}

	[Fact]
	public void SurfaceScrollsItsTextures()
	{
		Play("wait 3");
		Assert.Equal(0.02f, Material("surface").GetTextureOffset("_MainTex").x, 5);
		Assert.Equal(0.02f, Material("surface").GetTextureOffset("_BumpMap").x, 5);
	}

	[Fact]
	public void DisabledRendererKeepsItsOffset()
	{
		Play("wait 1");
		GameObject.Find("surface").GetComponent<Renderer>().enabled = false;
		Program.Do("wait 2");
		// Three frames give 0.02 in the test above, so one frame gives 0.02/3; the offset still
		// reading that after two more frames shows that frames with the renderer disabled add
		// nothing.
		Assert.Equal(0.02f / 3, Material("surface").GetTextureOffset("_MainTex").x, 5);
	}

	[Fact]
	public void ButtonsInOrderOpenTheBarsOnce()
	{
		var output = Play(Press(1, 2, 3, 4, 4));
		Assert.Equal(2, Count(output, "button4: buttonPressed"));
		Assert.Equal(1, Count(output, "buttonBars: openBars"));
	}

	[Fact]
	public void ButtonOutOfOrderResetsTheSequence()
	{
		Assert.DoesNotContain("buttonBars", Play(Press(1, 3, 2, 3, 4)));
	}

	[Fact]
	public void StatuesAtTheFirstStopOpenGate2()
	{
		var output = Play("wait 1", Turn("statue2Mesh", 1, 60), Turn("statue3Mesh", 1, 60), Turn("statue4Mesh", 1, 60));
		Assert.Contains("gateDefault: openBars", output);
		Assert.Contains("gate2: openBars", output);
		Assert.Equal(0f, Find("statue4Mesh").localEulerAngles.y);
	}

	[Fact]
	public void NextGateClosesTheOneOpenedBefore()
	{
		var output = Play(Turn("statue2Mesh", 1, 60), Turn("statue3Mesh", 1, 60), Turn("statue4Mesh", 1, 60),
			Turn("statue1Mesh", 1, 60), Turn("statue2Mesh", 1, 60), Turn("statue3Mesh", 1, 60), Turn("statue4Mesh", 1, 60));
		Assert.Contains("gate1: openBars", output);
		Assert.Contains("gate2: closeBars", output);
		Assert.Equal(118f, Find("statue1Mesh").localEulerAngles.y);
	}

	[Fact]
	public void ObelisksTurnedRightOpenTheSanctuary()
	{
		var output = Play("wait 1", Turn("Obelisk1Mesh", 3, 44), Turn("Obelisk2Mesh", 4, 44), Turn("Obelisk3Mesh", 2, 44), Turn("Obelisk4Mesh", 1, 44));
		Assert.Equal(1, Count(output, "barToSanctury: openBars"));
		Assert.Equal(new Color32(112, 243, 255, 65), Material("Obelisk1Trail").GetColor("_TintColor"));
		Assert.Equal(new Color32(255, 17, 22, 65), Material("Obelisk2Trail").GetColor("_TintColor"));
		Assert.Equal(268f, Find("Obelisk1Mesh").localEulerAngles.y);
	}

	[Fact]
	public void ObeliskAQuarterShortKeepsTheSanctuaryShut()
	{
		var output = Play(Turn("Obelisk1Mesh", 2, 44), Turn("Obelisk2Mesh", 4, 44), Turn("Obelisk3Mesh", 2, 44), Turn("Obelisk4Mesh", 1, 44));
		Assert.DoesNotContain("barToSanctury", output);
		Assert.Equal(new Color32(22, 14, 244, 65), Material("Obelisk1Trail").GetColor("_TintColor"));
	}

	[Fact]
	public void ObeliskTurnsWhenEIsPressedInAFrameWithNoFixedStep()
	{
		// At 1/60 the first frame adds about 0.0167 to RunFrame's unstepped time, which is below
		// 0.02, so the frame that sees the E press runs no FixedUpdate.
		Time.deltaTime = 1 / 60f;
		try
		{
			Play("go Obelisk1Mesh\nkey E\nwait 60");
		}
		finally
		{
			// Restored in finally because Time.deltaTime is static and the other tests expect the
			// 0.02 default.
			Time.deltaTime = 0.02f;
		}
		Assert.Equal(88f, Find("Obelisk1Mesh").localEulerAngles.y);
	}

	[Fact]
	public void SolvedCubePanelOpensTheBars()
	{
		var output = Play("wait 1\nlook cubic1\nkey E\nlook cubic3\nkey E\nlook cubic5\nkey E\nwait 1");
		Assert.Equal(90f, Find("cubic5").localEulerAngles.y);
		Assert.Equal(1, Count(output, "panelBars: openBars"));
	}

	[Fact]
	public void CubeTurnedTo360ReadsZeroAndUnsolvedPanelStaysShut()
	{
		var output = Play("look cubic3\nkey E\nlook cubic1\nkey E\nwait 1");
		// A cube turned a full 360 reads back as 0, both in its transform and in Yrot.
		Assert.Equal(0f, Find("cubic3").localEulerAngles.y);
		Assert.Equal(0, GameObject.Find("cubic3").GetComponent<cubeRot>().Yrot);
		Assert.DoesNotContain("panelBars", output);
	}

	[Fact]
	public void AllPlatformsPushedOpenTheBars()
	{
		var output = Play("touch platform1Top\ntouch platform2Top\nwait 1\ntouch platform3Top\nwait 1");
		Assert.Contains("platform3: pushedPlatform", output);
		Assert.Equal(1, Count(output, "platformBars: openBars"));
		Assert.True(GameObject.Find("platform1Top").GetComponent<platformCollided>().isPushed);
	}

	[Fact]
	public void ReleasedPlatformClosesTheBars()
	{
		var output = Play("touch platform1Top\ntouch platform2Top\ntouch platform3Top\nwait 1\nleave platform2Top\nwait 1");
		// The expected newlines are converted to Environment.NewLine so the check matches the
		// captured text on any platform.
		Assert.EndsWith("platform2: releasePlatform\nFalse\nplatformBars: closeBars\n".Replace("\n", Environment.NewLine), output);
	}

	[Fact]
	public void Gate4OpensFarAndClosesNearUnlessShiftF()
	{
		var output = Play("wait 1\ngo gate4\nwait 2\nkey F\nkey LeftShift F");
		// Only lines that start with gate4 are kept, in the order they were printed.
		Assert.Equal(new[] { "gate4: openBars", "gate4: closeBars", "gate4: openBars" }, output.Split(Environment.NewLine).Where(l => l.StartsWith("gate4")));
	}

	[Fact]
	public void ThreeOrbsOnTheirAltarsOpenTheLastBars()
	{
		var output = Play("go fireOrbToPick\nkey E\ngo fireAlter\nkey E\ngo waterOrbToPick\nkey E\ngo waterAlter\nkey E\ngo airOrbToPick\nkey E\ngo airAlter\nkey E");
		Assert.False(GameObject.Find("airOrbToPick").activeSelf);
		Assert.Equal(new Vector3(-14.8f, 2.6f, -12f), Find("airOrb(Clone)").position);
		Assert.Equal(1, Count(output, "lastBars: openBars"));
	}

	[Fact]
	public void PlayerPushesABodyAlongTheMove()
	{
		Play("bump crate 1 0.2 -1");
		Assert.Equal(new Vector3(2, 0, -2), GameObject.Find("crate").GetComponent<Rigidbody>().velocity);
	}

	[Fact]
	public void KinematicBodyAndDownwardHitAreNotPushed()
	{
		Play("bump crate 1 -0.5 0");
		var body = GameObject.Find("crate").GetComponent<Rigidbody>();
		// Made kinematic only after the downward bump, so each bump tests a single case; a zero
		// velocity afterwards means neither bump pushed the crate.
		body.isKinematic = true;
		Program.Do("bump crate 1 0 0");
		Assert.Equal(new Vector3(0, 0, 0), body.velocity);
	}

	[Fact]
	public void PortalShowsTheWinningText()
	{
		Play("wait 1");
		Assert.False(GameObject.Find("winingText").activeSelf);
		Assert.True(Screen.lockCursor);
		Program.Do("enter portal");
		Assert.True(GameObject.Find("winingText").activeSelf);
	}

	[Fact]
	public void DyingBringsAHiddenOrbBack()
	{
		Play("go fireOrbToPick\nkey E\nenter deethZone");
		Assert.True(GameObject.Find("fireOrbToPick").activeSelf);
		Assert.Equal(new Vector3(0, 0, 0), Find("player").position);
	}
}
