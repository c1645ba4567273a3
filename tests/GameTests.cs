/*
 * Checks the game's menus, level select, driving controls, wheels, chase camera and end states by
 * sending text commands to Host and then reading scene objects and static fields. Run feeds a list
 * of commands and keeps the last output. Level builds on Run to enter a level from the select
 * screen with the car's inputs cleared. Tests read state through Host.Find and GetComponent, or
 * straight from static fields such as carScript.motorInput, so each test first loads a scene or
 * level to set that shared state again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

//the engine's state is static, as in Unity: the tests share it and do not run in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//Each test loads a scene with the example's own scene building and drives it with its typed commands.
public class GameTests
{
	/// <summary>
	/// A command that returns null does not replace an earlier output, so the result is the last
	/// non-null output, or null when no command gave one or lines is empty.
	/// </summary>
	static string Run(params string[] lines)
	{
		string output = null;
		foreach (string line in lines)
			output = Host.Command(line) ?? output;
		return output;
	}

	//picks level n on the level select screen and runs the level's first frame.
	static string Level(int n)
	{
		// These inputs are static and outlive a test, so they are zeroed here; otherwise a
		// previous test's gas, brake or steering would still act in the new level.
		carScript.direksiyon = carScript.motorInput = carScript.fren = 0;
		Host.Load("level_select");
		// Levels sit in rows of six: level n is at column (n-1)%6 and row (n-1)/6, so level 3 is
		// clicked at 332,410 and level 7 at 66,330; the returned text is that of the last frame.
		return Run("click " + (66 + 133 * ((n - 1) % 6)) + " " + (410 - 80 * ((n - 1) / 6)), "frame", "frame");
	}

	[Fact]
	public void MenuRatePlayQuit()
	{
		Host.Load("menu");
		// The buttons share x 645 and differ by y: 231 opens the store page, 345 goes to level
		// select and 117 quits.
		Run("click 645 231", "frame");
		Assert.Equal("market://details?id=com.example.busparking3d", Application.openedURL);
		Assert.Equal(50, Host.Find("menu").GetComponent<play_ui>().stil.fontSize);
		Run("click 645 345", "frame");
		Assert.Equal("level_select", Application.loadedLevelName);
		// Play left the menu, so it is loaded again before the quit button can be clicked.
		Host.Load("menu");
		Run("click 645 117", "frame");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void Menu2RatePlayQuit()
	{
		Host.Load("menu2");
		Run("click 400 160", "frame");
		Assert.Equal("market://details?id=com.example.gtparking3d", Application.openedURL);
		Run("click 660 200", "frame");
		Assert.Equal("level_select", Application.loadedLevelName);
		Host.Load("menu2");
		Run("click 150 160", "frame");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void LevelSelectStartsTheChosenLevelsClock()
	{
		Level(1);
		// Picking level 3 after level 1 clears the level1 flag, so only the last chosen level's
		// flag is set.
		Assert.Contains("[level3]", Level(3));
		Assert.True(level_select.level3);
		Assert.False(level_select.level1);
		Assert.Contains("clock=40", Run("frame"));
		// Fifty more frames take the clock from 40 to 39.
		Assert.Contains("clock=39", Run("frame 50"));
	}

	[Fact]
	public void ClockRunningOutEndsTheGame()
	{
		Level(1);
		// The trailing space keeps the match to the whole value, so a reading such as 0.5 would
		// not pass.
		Assert.Contains("clock=0 ", Run("frame 1500"));
		Assert.True(collision_detect.gameOverKontrol);
		Assert.True(collision_detect.gameOverKontrol2);
	}

	[Fact]
	public void SteeringTurnsTheFrontWheels()
	{
		Level(1);
		Run("touch 0 120 220 Began", "frame", "touch 0 220 120 Moved", "frame 2");
		// The expected 7.5 is 30 times the 0.25 steering input.
		Assert.Equal(0.25f, carScript.direksiyon);
		Assert.Equal(7.5f, Host.Find("bus").GetComponent<carScript>().onSagTeker.steerAngle);
	}

	[Fact]
	public void WheelStopsAtMaximumAngleAndSpringsBackWhenLetGo()
	{
		Level(1);
		// maximumAngle is lowered before the drag, so the same drag stops at -60.
		Host.Find("controls").GetComponent<multiTouch>().maximumAngle = 60;
		Run("touch 0 120 220 Began", "frame", "touch 0 220 120 Moved", "frame");
		Assert.Equal(-60, multiTouch.wheelAngle);
		Run("touch 0 220 120 Ended", "frame", "frame 5");
		// After release the wheel is halfway back to 0 six frames later, and at rest five frames
		// after that.
		Assert.Equal(-30, multiTouch.wheelAngle, 3);
		Run("frame 5");
		Assert.Equal(0, multiTouch.wheelAngle);
	}

	[Fact]
	public void TouchesOutsideTheWheelAndPedalsDoNothing()
	{
		Level(1);
		Run("touch 0 400 300 Began", "frame", "touch 0 500 300 Moved", "frame 2");
		Assert.Equal(0, multiTouch.wheelAngle);
		Assert.Equal(0, carScript.motorInput);
		Assert.Equal(0, carScript.fren);
	}

	[Fact]
	public void GasDrivesInDAndReversesInR()
	{
		Level(1);
		// With the starting gear the gas gives -0.85.
		Assert.Contains("motorInput=-0.85", Run("touch 1 730 100 Began", "frame 2"));
		Assert.Contains("motorInput=0 ", Run("touch 1 730 100 Ended", "frame"));
		// Touch 2 at 490,60 hits the gear button that the gear test presses with touch 3, so the
		// button is chosen by position, not finger id; after the switch the gas gives 1.
		Run("touch 2 490 60 Began", "frame 2", "touch 1 730 100 Began", "frame 2");
		Assert.Equal(1, carScript.motorInput);
		//the gas let go on the frame that the released wheel gets back to 0.
		Run("touch 0 120 220 Began", "frame", "touch 0 130 219 Moved", "frame", "touch 0 130 219 Ended", "frame");
		Assert.Contains("motorInput=0 ", Run("touch 1 730 100 Ended", "frame"));
	}

	[Fact]
	public void BrakeHoldsAndLightsItsLamps()
	{
		Level(1);
		Run("touch 2 600 60 Began", "frame 2");
		// Brake input 35 lights the lamps while held; release sets it back to 0 and turns them
		// off.
		Assert.Equal(35, carScript.fren);
		Assert.True(Host.Find("lampLeft").GetComponent<Renderer>().enabled);
		Run("touch 2 600 60 Ended", "frame");
		Assert.Equal(0, carScript.fren);
		Assert.False(Host.Find("lampRight").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void GearSwitchesToRAndBackToD()
	{
		Level(1);
		Run("touch 3 490 60 Began", "frame 2");
		Assert.True(Host.Find("gearR").GetComponent<GUITexture>().enabled);
		Assert.False(Host.Find("gearD").GetComponent<GUITexture>().enabled);
		// A second press on the same button returns to D.
		Assert.Contains("gear=D", Run("touch 3 490 60 Began", "frame 2"));
	}

	[Fact]
	public void CameraButtonSwapsTheCameras()
	{
		Level(1);
		Assert.Contains("camera=back", Run("touch 4 740 420 Began", "frame 2"));
		Assert.Contains("camera=front", Run("touch 4 740 420 Began", "frame 2"));
		// ShowGUI is static and takes effect on the next frame, hiding the buttons.
		multiTouch.ShowGUI = false;
		Run("frame");
		Assert.False(Host.Find("cameraButton").GetComponent<GUITexture>().enabled);
		Assert.False(Host.Find("gas").GetComponent<GUITexture>().enabled);
	}

	[Fact]
	public void HornPlaysItsClipAndNothingWithoutOne()
	{
		Level(1);
		multiTouch controls = Host.Find("controls").GetComponent<multiTouch>();
		Run("click 120 120", "frame");
		// The horn is pressed with a click, not a touch; played records each clip given to the
		// audio source.
		Assert.Equal(new[] { controls.korna }, controls.audio.played);
		controls.korna = null;
		Run("click 120 120", "frame");
		// With korna null, the second press adds no entry.
		Assert.Single(controls.audio.played);
	}

	[Fact]
	public void PedalsDriveAndBrakeTheWheelColliders()
	{
		Level(1);
		carScript car = Host.Find("bus").GetComponent<carScript>();
		Run("touch 1 730 100 Began", "touch 2 600 60 Began", "frame 2");
		// The wheel torques are the pedal inputs scaled by the bus's motorGucu and frenGucu.
		Assert.Equal(-0.85f * car.motorGucu, car.arkaSolTeker.motorTorque);
		Assert.Equal(35 * car.frenGucu, car.onSolTeker.brakeTorque);
	}

	[Fact]
	public void WheelsSitOnTheGroundTurnAndLeaveSkids()
	{
		Level(1);
		WheelCollider collider = Host.Find("bus").GetComponent<carScript>().onSolTeker;
		Transform wheel = Host.Find("wheel0").transform;
		Assert.Equal(0.5f, wheel.position.y, 3);
		collider.rpm = 50;
		collider.steerAngle = 30;
		collider.groundHit = new WheelHit { sidewaysSlip = 2 };
		// Skids are counted before the frame so that ones left earlier do not affect the check.
		int skids = GameObject.scene.Count(g => g.name == "skid");
		Run("frame");
		Assert.Equal(30, wheel.eulerAngles.y, 3);
		// 6 degrees is what 50 rpm turns in a fiftieth of a second (50 / 60 * 360 * 0.02).
		Assert.Equal(6, Host.Find("wheel0").GetComponent<wheelAlignment>().RotationValue, 3);
		Assert.Equal(skids + 1, GameObject.scene.Count(g => g.name == "skid"));
	}

	[Fact]
	public void WheelWithNoGroundBelowHangsAtFullSuspensionTravel()
	{
		Level(1);
		Host.Find("ground").transform.position = new Vector3(0, -100, 0);
		Run("frame");
		// 0.3 is below the 0.5 at which a grounded wheel sits.
		Assert.Equal(0.3f, Host.Find("wheel3").transform.position.y, 3);
	}

	[Fact]
	public void ChaseCameraFollowsTheTurnedBusFromBehindAndAbove()
	{
		Level(1);
		Host.Find("bus").transform.rotation = Quaternion.Euler(0, 90, 0);
		// 300 frames let the camera settle behind the bus; 26.57 degrees is atan(0.5), a drop of 1
		// for every 2 ahead.
		Run("frame 300");
		Transform camera = Host.Find("frontCamera").transform;
		Assert.Equal(-10, camera.position.x, 2);
		Assert.Equal(5.6f, camera.position.y, 2);
		Assert.Equal(0, camera.position.z, 2);
		Assert.Equal(90, camera.eulerAngles.y, 2);
		Assert.Equal(26.57f, camera.eulerAngles.x, 2);
	}

	[Fact]
	public void MoreGamesOpensOnAClickOnItsObjectOnly()
	{
		Host.Load("menu");
		// 500,240 misses the object, so no page opens.
		Run("click 500 240", "frame");
		Assert.Null(Application.openedURL);
		Run("click 400 240", "frame");
		Assert.Equal("https://play.google.com/store/apps/developer?id=Example+Studio", Application.openedURL);
	}

	[Fact]
	public void CollisionEndsTheGameAndTheParkingSpotEndsTheLevel()
	{
		Level(1);
		// After the collision the gas gives no motor input.
		Run("send bus OnCollisionEnter", "touch 1 730 100 Began", "frame 2");
		Assert.True(collision_detect.gameOverKontrol);
		Assert.Equal(0, carScript.motorInput);
		// Entering the level again clears gameOverKontrol.
		Level(1);
		Assert.False(collision_detect.gameOverKontrol);
		// After the trigger the clock still reads 30 a hundred frames later, and the gas gives no
		// input.
		Assert.Contains("clock=30", Run("send parking OnTriggerEnter", "touch 1 730 100 Began", "frame 100"));
		Assert.True(EndStateControl.EndGameState);
		Assert.Equal(0, carScript.motorInput);
	}
}
