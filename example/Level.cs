// The host's part: level 0 as Unity's scene would hold it, every script added and its public fields wired.
using UnityEngine;

public static class Level
{
	/// <summary>
	/// Makes every object through Put, so each one starts active and joins GameObject.all in this
	/// order. The names are all distinct, so Program's GameObject.Find reaches exactly one object
	/// per name. Program registers this method as level 0.
	/// </summary>
	public static void Build()
	{
		var player = Put("player", 0, 0, 0);
		// playerController sits on the player object itself, so what Program sends the player for
		// enter and bump reaches it. The other controllers get the player's Transform as a field
		// instead.
		var game = player.gameObject.AddComponent<playerController>();
		game.gate4 = Animated("gate4", 0, 0, -100);
		game.fireAlter = Put("fireAlter", -14.8f, 2.6f, 0);
		game.waterAlter = Put("waterAlter", 14.8f, 2.6f, 0);
		game.airAlter = Put("airAlter", -14.8f, 2.6f, -12);
		game.fireOrb = Put("fireOrb", 0, -100, 0).gameObject;
		game.waterOrb = Put("waterOrb", 5, -100, 0).gameObject;
		game.airOrb = Put("airOrb", 10, -100, 0).gameObject;
		game.fireOrbToPick = Put("fireOrbToPick", -5, 0, 20).gameObject;
		game.waterOrbToPick = Put("waterOrbToPick", 0, 0, 20).gameObject;
		game.airOrbToPick = Put("airOrbToPick", 5, 0, 20).gameObject;
		game.lastBars = Animated("lastBars", 0, 0, 30);
		game.winingText = Put("winingText", 0, 5, 0).gameObject;
		// The crate has both a Collider and a Rigidbody, so its collider's attachedRigidbody is
		// this body. Program can bump it, and show prints its velocity.
		var crate = Put("crate", 3, 0, -20).gameObject;
		crate.AddComponent<Collider>();
		crate.AddComponent<Rigidbody>();
		// The death zone and portal carry only a Collider, which is enough for Program's enter
		// command and for Physics.Raycast to count them.
		Put("deethZone", 0, -50, 0).gameObject.AddComponent<Collider>();
		Put("portal", 0, 0, 50).gameObject.AddComponent<Collider>();
		// The Renderer is what makes show print this object's _MainTex offset and _TintColor.
		var surface = Put("surface", 0, 0, -30).gameObject;
		surface.AddComponent<Renderer>();
		surface.AddComponent<AnimatedTexture>();

		var buttons = Put("buttonController", 100, 0, -5).gameObject.AddComponent<ButtonController>();
		buttons.player = player;
		buttons.bars = Animated("buttonBars", 100, 0, 10);
		buttons.button1 = Animated("button1", 100, 0, 0);
		buttons.button2 = Animated("button2", 103, 0, 0);
		buttons.button3 = Animated("button3", 106, 0, 0);
		buttons.button4 = Animated("button4", 109, 0, 0);

		// statues 2-4 stand at their third stop, as their script starts them
		var crossRoad = Put("crossRoadController", 200, 0, -5).gameObject.AddComponent<CrossRoadRotationController>();
		crossRoad.player = player;
		crossRoad.statue1Mesh = Put("statue1Mesh", 200, 0, 0);
		crossRoad.statue2Mesh = Put("statue2Mesh", 206, 0, 0, 238);
		crossRoad.statue3Mesh = Put("statue3Mesh", 212, 0, 0, 238);
		crossRoad.statue4Mesh = Put("statue4Mesh", 218, 0, 0, 238);
		crossRoad.gate1 = Animated("gate1", 200, 0, 20);
		crossRoad.gate2 = Animated("gate2", 206, 0, 20);
		crossRoad.gate3 = Animated("gate3", 212, 0, 20);
		crossRoad.gateDefault = Animated("gateDefault", 218, 0, 20);

		var obelisks = Put("obeliskController", 300, 0, -5).gameObject.AddComponent<ObeliskRotationController>();
		obelisks.player = player;
		obelisks.Obelisk1Mesh = Put("Obelisk1Mesh", 300, 0, 0);
		obelisks.Obelisk2Mesh = Put("Obelisk2Mesh", 306, 0, 0);
		obelisks.Obelisk3Mesh = Put("Obelisk3Mesh", 312, 0, 0);
		obelisks.Obelisk4Mesh = Put("Obelisk4Mesh", 318, 0, 0);
		obelisks.Obelisk1Trail = Trail("Obelisk1Trail", obelisks.Obelisk1Mesh);
		obelisks.Obelisk2Trail = Trail("Obelisk2Trail", obelisks.Obelisk2Mesh);
		obelisks.Obelisk3Trail = Trail("Obelisk3Trail", obelisks.Obelisk3Mesh);
		obelisks.Obelisk4Trail = Trail("Obelisk4Trail", obelisks.Obelisk4Mesh);
		obelisks.barToSanctury = Animated("barToSanctury", 300, 0, 20);

		// unsolved: cubes 1, 3 and 5 want one turn each
		var panel = Put("pazzlePanel", 400, 0, 5).gameObject.AddComponent<chechkPazzlePanel>();
		panel.bars = Animated("panelBars", 400, 0, 20);
		// This is the level's only Camera, so Camera.main finds it; it stands 10 above and 10 in
		// front of cubic1. For "look cubic1", Program sets mousePosition to (0, -10, 0).
		// ScreenPointToRay then starts at (400, 0, -10) and runs along +z, meeting cubic1's 0.5
		// ball 9.5 out.
		Put("Main Camera", 400, 10, -10).gameObject.AddComponent<Camera>();
		panel.cubic1 = Cube("cubic1", 0, 90);
		panel.cubic2 = Cube("cubic2", 1, 0);
		panel.cubic3 = Cube("cubic3", 2, 270);
		panel.cubic4 = Cube("cubic4", 3, 180);
		panel.cubic5 = Cube("cubic5", 4, 0);
		panel.cubic6 = Cube("cubic6", 5, 90);
		panel.cubic7 = Cube("cubic7", 6, 0);
		panel.cubic8 = Cube("cubic8", 7, 180);
		panel.cubic9 = Cube("cubic9", 8, 270);
		panel.cubic10 = Cube("cubic10", 9, 0);

		var platforms = Put("platFormController", 500, 0, -5).gameObject.AddComponent<platFormController>();
		platforms.bars = Animated("platformBars", 500, 0, 20);
		platforms.platform1 = Platform("platform1", 500);
		platforms.platform2 = Platform("platform2", 505);
		platforms.platform3 = Platform("platform3", 510);
	}

	/// <summary>
	/// Only the y angle is set, and x and z start at 0. The angle reads back wrapped into [0, 360),
	/// so 238 stays 238 and -90 would read 270.
	/// </summary>
	static Transform Put(string name, float x, float y, float z, float angleY = 0)
	{
		var transform = new GameObject(name).transform;
		transform.position = new Vector3(x, y, z);
		transform.localEulerAngles = new Vector3(0, angleY, 0);
		return transform;
	}

	/// <summary>
	/// Each Play on the added Animation prints this object's name and the clip.
	/// </summary>
	static Transform Animated(string name, float x, float y, float z)
	{
		var transform = Put(name, x, y, z);
		transform.gameObject.AddComponent<Animation>();
		return transform;
	}

	/// <summary>
	/// The trail takes its obelisk's x but y = 3 and z = 0, whatever the obelisk's own y and z.
	/// Setting parent moves nothing, so Obelisk2Trail stays at (306, 3, 0).
	/// </summary>
	static Transform Trail(string name, Transform obelisk)
	{
		var transform = Put(name, obelisk.position.x, 3, 0);
		transform.gameObject.AddComponent<TrailRenderer>();
		transform.parent = obelisk;
		return transform;
	}

	/// <summary>
	/// Cubes are laid 2 apart from x = 400, so index 9 lands at 418. Yrot is set right after
	/// AddComponent, and the Collider lets Physics.Raycast hit the cube.
	/// </summary>
	static Transform Cube(string name, int index, int yRot)
	{
		var transform = Put(name, 400 + 2 * index, 0, 0);
		transform.gameObject.AddComponent<cubeRot>().Yrot = yRot;
		transform.gameObject.AddComponent<Collider>();
		return transform;
	}

	/// <summary>
	/// Returns the animated base, not the top. The top sits 0.5 above as its child, so
	/// GetComponentInChildren&lt;platformCollided&gt;() from the base finds the top's script, and
	/// "touch platform1Top" messages that script.
	/// </summary>
	static Transform Platform(string name, float x)
	{
		var platform = Animated(name, x, 0, 0);
		var top = Put(name + "Top", x, 0.5f, 0);
		top.gameObject.AddComponent<platformCollided>();
		top.gameObject.AddComponent<Collider>();
		top.parent = platform;
		return platform;
	}
}
