/*
 * Drives the example's Scene through xUnit facts. Each fact builds a fresh Scene, feeds it lines
 * in the app's text format through Deliver and advances it with Frame. It then reads positions,
 * components and engine statics back out of the objects dictionary. Run and Send pair every
 * delivered line with exactly one frame, so a message sent by Run arrives before the first frame's
 * Start. Frames advances the scene with no new input.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each test builds the example's scene, sends what the app would send and runs the example's frames.
// One class, so that the engine's static state is never shared between tests running at once.
public class SceneTests
{
	/// <summary>
	/// A new Scene's constructor also resets the static tilt, frame time, GUI colour and skybox
	/// before any line is sent.
	/// </summary>
	static Scene Run(params string[] lines) => Send(new Scene(), lines);

	/// <summary>
	/// Nothing here catches an exception from Deliver, so a rejected line stops the loop and fails
	/// the test.
	/// </summary>
	static Scene Send(Scene scene, params string[] lines)
	{
		foreach (string line in lines)
		{
			scene.Deliver(line);
			scene.Frame();
		}
		return scene;
	}

	/// <summary>
	/// Tilt and every script field keep whatever was last set, so these frames repeat the last
	/// input.
	/// </summary>
	static void Frames(Scene scene, int count)
	{
		for (int i = 0; i < count; i++)
		{
			scene.Frame();
		}
	}

	/// <summary>
	/// Gives the first component of type T, or null if the object has none; an unknown name throws
	/// KeyNotFoundException from the dictionary.
	/// </summary>
	static T Of<T>(Scene scene, string name) where T : Component => scene.objects[name].GetComponent<T>();

	static Vector3 At(Scene scene, string name) => scene.objects[name].transform.position;

	[Fact]
	public void TiltCameraMovesWithTiltWithinLimitsWhenTurnedOn()
	{
		// Three lines mean three frames, the first of which also runs Start; while the camera is
		// off, tilt leaves its x at exactly 0.
		Scene scene = Run("CameraD ChangeOffset 1", "CameraD ChangeSense Fast", "tilt 1 0 1");
		Assert.Equal(0f, At(scene, "CameraD").x);
		Assert.Equal(-1.446653f, At(scene, "CameraD.satIz").x);
		Assert.Equal(3.082609f, At(scene, "CameraD.satDer").x);

		Send(scene, "CameraD ChangeCameraD true");
		Assert.Equal(0.2f, At(scene, "CameraD").x, 0.0001f);
		Assert.Equal(0.2f, At(scene, "CameraD").y, 0.0001f);
		Frames(scene, 40);
		Assert.InRange(At(scene, "CameraD").x, 2f, 2.25f);
		Assert.InRange(At(scene, "CameraD").y, 6f, 6.2f);

		Send(scene, "CameraD ChangeOffset 2", "CameraD ChangeSense Midle");
		Assert.Equal(-1f, At(scene, "CameraD.satIz").x);
		Assert.Equal(2.85f, At(scene, "CameraD.satDer").x);
		float x = At(scene, "CameraD").x;
		Send(scene, "tilt -1 0 -1");
		// One frame with the reversed tilt is expected to move x back by 0.07 at offset 2 and the
		// Midle sensitivity.
		Assert.Equal(x - 0.07f, At(scene, "CameraD").x, 0.0001f);

		Send(scene, "CameraD ChangeCameraD false");
		x = At(scene, "CameraD").x;
		Frames(scene, 3);
		Assert.Equal(x, At(scene, "CameraD").x);
	}

	[Fact]
	public void CameraAimFacesTheChosenTarget()
	{
		// Lookatm stays at the origin, so facing target2 at (10, 0, 0) gives LookAt a yaw of
		// Atan2(10, 0) = 90 degrees and forward (1, 0, 0); false turns it to target1 at (0, 0,
		// 10).
		Scene scene = Run("Lookatm ChangeTarget true");
		Assert.Equal(1f, scene.objects["Lookatm"].transform.forward.x, 0.0001f);
		Send(scene, "Lookatm ChangeTarget false");
		Assert.Equal(1f, scene.objects["Lookatm"].transform.forward.z, 0.0001f);
	}

	[Fact]
	public void SatelliteRingStandsFortyApartAtPivotHeight()
	{
		Scene scene = new Scene();
		// Set before any frame, so both Start and the speed message see 50.
		Of<AnimationControl>(scene, "AnimationControl").control = 50;
		scene.objects["AnimationControl.pivote"].transform.position = new Vector3(9, 5, 7);
		Send(scene, "AnimationControl ChangeSatelliteSpeed 6");
		for (int i = 1; i <= 10; i++)
		{
			Vector3 p = At(scene, "AnimationControl.p" + i);
			// For i 1 the expected x is (50 + 0) % 400 - 200 = -150; for i 10 it is 410 % 400 -
			// 200 = -190, so the ring wraps past 200.
			Assert.Equal((50 + 40 * (i - 1)) % 400 - 200f, p.x);
			Assert.Equal(5f, p.y);
			Assert.Equal(7f, p.z);
		}
		Assert.Equal(50f, At(scene, "AnimationControl.controller").x);
		// The Animation stub creates a state on first lookup, so a clip that was never set reads
		// speed 1 rather than failing.
		Assert.Equal(2f, Of<Animation>(scene, "AnimationControl")["tierra"].speed);
	}

	[Fact]
	public void RotateTurnsBySpeedOverFourAndSetsStarGrey()
	{
		Scene scene = Run("Rotate ChangeSatelliteSpeed 8", "Rotate ChangeStars 0.5");
		// Two frames from Run plus these 48 make 50 frames at 0.02, one second of deltaTime, over
		// which the expected turn is 2 degrees.
		Frames(scene, 48);
		Vector3 forward = scene.objects["Rotate"].transform.forward;
		Assert.Equal(2f, MathF.Atan2(forward.x, forward.z) * 180f / MathF.PI, 0.01f);

		Send(scene, "Rotate SetRotation false");
		Frames(scene, 10);
		Assert.Equal(forward.x, scene.objects["Rotate"].transform.forward.x);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), scene.objects["Rotate.cielo"].renderer.material.color);
	}

	[Fact]
	public void SunShowsOrHidesBothFlaresAndSetsClipSpeed()
	{
		Scene scene = Run("Sol ChangeSun true", "Sol ChangeSolSpeed 3");
		Assert.True(Of<LensFlare>(scene, "Sol.lf").enabled);
		Assert.True(Of<LensFlare>(scene, "Sol.lf1").enabled);
		Assert.Equal(3f, Of<Animation>(scene, "Sol")["AnimacionSol"].speed);

		// Deliver passes the text unchanged to every method but SetRotation, so the script
		// receives "True" with a capital.
		Send(scene, "Sol ChangeSun True");
		Assert.False(Of<LensFlare>(scene, "Sol.lf").enabled);
		Assert.False(Of<LensFlare>(scene, "Sol.lf1").enabled);
	}

	[Fact]
	public void FlareTakesTheBrightness()
	{
		Assert.Equal(1.5f, Of<LensFlare>(Run("Flare ChangeFlare 1.5"), "Flare.lf").brightness);
	}

	[Fact]
	public void FallingParticlesEmitOnlyForLowercaseTrue()
	{
		Scene scene = Run("Particle ChangeFallingD true");
		Assert.Equal(25f, Of<ParticleSystem>(scene, "Particle").emissionRate);
		Send(scene, "Particle ChangeFallingD TRUE");
		Assert.Equal(0f, Of<ParticleSystem>(scene, "Particle").emissionRate);
	}

	[Fact]
	public void LensDirtSetsTheAlphaOfTheGuiColour()
	{
		Run("NewBehaviourScript ChangeLensDirt 0.4");
		// The constructor resets GUI.color to white, so only the alpha is expected to change.
		Assert.Equal(new Color(1, 1, 1, 0.4f), GUI.color);
	}

	[Fact]
	public void SkyLightPutsItsOwnColourOnLopWithAlphaOverOneAndAHalf()
	{
		Scene scene = new Scene();
		// The constructor's white is replaced first, to show that lop takes SkyL's own RGB; 0.75
		// gives an alpha of 0.75 / 1.5 = 0.5.
		scene.objects["SkyL"].renderer.material.color = new Color(0.2f, 0.4f, 0.6f, 1);
		Send(scene, "SkyL ChangeSkyL 0.75");
		Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 0.5f), scene.objects["SkyL.lop"].renderer.material.color);
	}

	[Fact]
	public void LightFollowsIntensityAndTintsTheSkyGrey()
	{
		Scene scene = new Scene();
		LightOp light = Of<LightOp>(scene, "LightOp");
		// These replace the constructor's values of 1 before the first frame, so Start, Update and
		// OnGUI all see them.
		light.intensity = 0.3f;
		light.cieloIn = 0.6f;
		scene.Frame();
		Assert.Equal(0.3f, scene.objects["LightOp.lop"].renderer.material.color.a);
		Assert.Equal(new Color(0.6f, 0.6f, 0.6f, 0.6f), RenderSettings.skybox.GetColor("_Tint"));
	}

	[Fact]
	public void HudMovesAndSpreadsFromStartAndShowsItsParts()
	{
		Scene scene = new Scene();
		scene.objects["controlp.ul"].transform.position = new Vector3(-1, 1, 0);
		scene.objects["controlp.dr"].transform.position = new Vector3(1, -1, 0);
		scene.objects["name"].transform.position = new Vector3(0, 2, 0);
		// This first frame runs Start, which is expected to hide the corners, the cross and both
		// readouts.
		scene.Frame();
		Assert.False(scene.objects["controlp.ul"].activeSelf);
		Assert.False(scene.objects["controlp.cross"].activeSelf);
		Assert.False(scene.objects["name"].activeSelf);
		Assert.False(scene.objects["Coordenadas"].activeSelf);

		// Deliver reaches controlp whatever the parts' state, while Frame only calls scripts on
		// active objects.
		Send(scene, "controlp ChangeVertical 1", "controlp ChangeHorizontalS 1", "controlp ChangeVerticalS 0.75",
			"controlp ChangeMarkers true", "controlp ChangeCross true", "controlp ChangeNameD true", "controlp ChangeCoordinates true");
		Frames(scene, 2);
		Assert.Equal(0.1f, At(scene, "controlp").y, 0.0001f);
		Assert.Equal(-1.1f, At(scene, "controlp.ul").x, 0.0001f);
		Assert.Equal(1.15f, At(scene, "controlp.ul").y, 0.0001f);
		Assert.Equal(1.1f, At(scene, "controlp.dr").x, 0.0001f);
		Assert.Equal(-0.95f, At(scene, "controlp.dr").y, 0.0001f);
		Assert.Equal(2.15f, At(scene, "name").y, 0.0001f);
		Assert.True(scene.objects["controlp.ul"].activeSelf);
		Assert.True(scene.objects["controlp.cross"].activeSelf);
		Assert.True(scene.objects["name"].activeSelf);
		Assert.True(scene.objects["Coordenadas"].activeSelf);
	}

	[Fact]
	public void NameReadoutShowsTheNewName()
	{
		// Deliver splits into at most three words, so "SAT 1" reaches ChangeName with its space
		// intact.
		Scene scene = Run("controlp ChangeNameD true", "name ChangeName SAT 1");
		Assert.Equal("SAT 1", Of<GUIText>(scene, "name").text);
	}

	[Fact]
	public void CoordinateReadoutsShowANewReadingEachFrame()
	{
		Scene scene = Run("controlp ChangeCoordinates true");
		string first = Of<GUIText>(scene, "Coordenadas").text;
		string second = Of<GUIText>(scene, "Coordenadas2").text;
		scene.Frame();
		// The readings come from Random.Range on an unseeded System.Random, so only their shape is
		// asserted, and the next frame is expected to change the text.
		Assert.Matches(@"^40    \d\d\.\d{4}'   \d\d\.\d{4}'  N       \d\d    \d\d\.\d{4}'   \d\d\.\d{4}'  W$", first);
		Assert.Matches(@"^3    \d\d\.\d{4}'   \d\d\.\d{4}'  W$", second);
		Assert.NotEqual(first, Of<GUIText>(scene, "Coordenadas").text);
		Assert.NotEqual(second, Of<GUIText>(scene, "Coordenadas2").text);
	}

	[Fact]
	public void TiltReadoutShowsXAndY()
	{
		// Tilt is parsed with the invariant culture, so "0.5" reads the same under any machine
		// locale.
		Assert.Equal("Mi valor en x: 0.5 Mi valor en y: 0.25", Of<GUIText>(Run("tilt 0.5 0.25 1"), "NewBehaviourScript2").text);
	}

	[Fact]
	public void TiltMovesObjectsAlongTheirOwnAxes()
	{
		Scene scene = new Scene();
		// A 90 degree yaw maps a local move (a, b, c) to world (c, b, -a), so the world x of -3
		// and z of -1 come from a local z of -3 and x of 1.
		scene.objects["AccelerometerInput"].transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
		Send(scene, "tilt 1 2 3");
		Assert.Equal(-3f, At(scene, "AccelerometerInput").x, 0.0001f);
		Assert.Equal(-1f, At(scene, "AccelerometerInput").z, 0.0001f);
		// This object keeps the identity rotation, so its local and world axes agree.
		Assert.Equal(2f, At(scene, "NewBehaviourScript3").x);
		Assert.Equal(-3f, At(scene, "NewBehaviourScript3").y);
	}

	[Fact]
	public void RejectedTextThrowsAndChangesNothing()
	{
		Scene scene = Run("AnimationControl ChangeSatelliteSpeed 6", "CameraD ChangeCameraD true");
		// SendMessage rethrows the inner exception, so the script's FormatException arrives
		// unwrapped, and the frame after it shows the earlier state kept.
		Assert.Throws<FormatException>(() => scene.Deliver("AnimationControl ChangeSatelliteSpeed fast"));
		Assert.Throws<FormatException>(() => scene.Deliver("CameraD ChangeCameraD maybe"));
		scene.Frame();
		Assert.Equal(2f, Of<Animation>(scene, "AnimationControl")["tierra"].speed);
		Assert.True(Of<CameraD>(scene, "CameraD").bl);

		// Boolean.Parse takes any case, unlike the scripts that compare with "true".
		Send(scene, "Lookatm ChangeTarget TRUE");
		Assert.Equal(1f, scene.objects["Lookatm"].transform.forward.x, 0.0001f);
	}

	[Fact]
	public void StartReportsARejectedMessageAndGoesOn()
	{
		// Console is process-wide, so input and output are swapped only around Main and restored
		// in finally even if Main throws.
		TextReader input = Console.In;
		TextWriter output = Console.Out;
		StringWriter printed = new StringWriter();
		try
		{
			Console.SetIn(new StringReader("CameraD ChangeCameraD maybe\nFlare ChangeFlare 2\n"));
			Console.SetOut(printed);
			Scene.Main();
		}
		finally
		{
			Console.SetIn(input);
			Console.SetOut(output);
		}
		Assert.StartsWith("rejected \"CameraD ChangeCameraD maybe\": FormatException", printed.ToString());
		// The rejected line still gets its frame, and Print's line for Flare.lf shows the
		// brightness 2 from the second line.
		Assert.Contains("Flare.lf at (0.00, 0.00, 0.00) facing (0.00, 0.00, 1.00) active flare 2 on", printed.ToString());
	}

	[Fact]
	public void UnknownSensitivityLeavesTheSpeed()
	{
		// An unknown word leaves the Fast speed in place, so the first tilted frame moves x by the
		// same 0.2.
		Scene scene = Run("CameraD ChangeOffset 1", "CameraD ChangeSense Fast", "CameraD ChangeSense slow", "CameraD ChangeCameraD true", "tilt 1 0 0");
		Assert.Equal(0.2f, At(scene, "CameraD").x, 0.0001f);
	}

	[Fact]
	public void OnlyOffsetOneClampsX()
	{
		Scene scene = Run("CameraD ChangeOffset 1");
		// The position is set between frames; one frame at offset 1 pulls a too-large x back just
		// inside 2.25 on either side, while offset 2 leaves 3 alone.
		scene.objects["CameraD"].transform.position = new Vector3(3, 3, 0);
		scene.Frame();
		Assert.Equal(2.249998f, At(scene, "CameraD").x);
		scene.objects["CameraD"].transform.position = new Vector3(-3, 3, 0);
		scene.Frame();
		Assert.Equal(-2.249998f, At(scene, "CameraD").x);

		Send(scene, "CameraD ChangeOffset 2");
		scene.objects["CameraD"].transform.position = new Vector3(3, 3, 0);
		scene.Frame();
		Assert.Equal(3f, At(scene, "CameraD").x);
	}
}
