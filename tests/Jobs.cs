// One short test a job of ../shared/JOBS.md, run as a player runs it from the host's start.
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts over through Host.Setup, which resets Engine's static state; Play.cs turns off
/// parallel runs because that state is shared.
/// </summary>
public class Jobs
{
	[Fact]
	public void J01_Start_LoadsTheMenu()
	{
		// Setup alone leaves scene 0 loaded; the six frames of wait 0.1 are expected to bring in
		// the menu.
		Host.Setup(Path.Combine(Path.GetTempPath(), "game-test-" + Path.GetRandomFileName()));
		Assert.Equal(0, Engine.scene);
		Play.Do("wait 0.1");
		Assert.Equal(1, Engine.scene);
	}

	[Fact]
	public void J02_MenuStart_PlaysTheFramesFliesTheShipAndLoadsTheGame()
	{
		Play.Start();
		// The click costs one frame and wait 0.8 another 48. Play.Get also sees inactive objects,
		// unlike GameObject.Find, so Q's activeSelf can be asserted.
		Play.Do("click Start", "wait 0.8");
		Assert.Equal("S2", Play.Sprite("MainU", "Start"));
		Assert.Equal("S2", Play.Get<UIButton>("Start").normalSprite);
		Assert.Equal("DH14", Play.Get<UISprite>("DH").spriteName);
		Assert.True(Play.Get("Q").activeSelf);
		// One more second is 60 frames, after which Q is expected above y 400; after a further 60
		// frames, scene 2 is expected.
		Play.Do("wait 1");
		Assert.True(Play.Get("Q").transform.localPosition.y > 400);
		Play.Do("wait 1");
		Assert.Equal(2, Engine.scene);
	}

	[Fact]
	public void J03_SettingsFile_WrittenOnTheFirstRunAndReadLater()
	{
		// Game(false) stops right after entering scene 2, so the helper's own ID 1 save is skipped
		// and the file holds what the first run wrote.
		Play.Game(false);
		Assert.Equal("taptap", Umeng.Analytics.channelId);
		string file = Path.Combine(Play.dir, "XCoode");
		Assert.Contains("<ID>0</ID>", File.ReadAllText(file));
		XmlHeroU.Xs xs = XmlHeroU._instanceXmlHeroU.arrXs[0];
		Assert.Equal((0, 1, 1), (xs.ID, xs.Isp, xs.Isy));
		// Edits the saved settings, then restarts in the same folder; the last assert shows the
		// second run reads the file without rewriting it.
		string saved = File.ReadAllText(file).Replace("<ID>0", "<ID>1").Replace("<Isy>1", "<Isy>0");
		File.WriteAllText(file, saved);
		Play.Game(false, true);
		xs = XmlHeroU._instanceXmlHeroU.arrXs[0];
		Assert.Equal((1, 1, 0), (xs.ID, xs.Isp, xs.Isy));
		Assert.Equal(saved, File.ReadAllText(file));
	}

	[Fact]
	public void J04_Tutorial_ThreeTapsSaveID1()
	{
		// MoveM.IsP is a script static that Engine.Reset does not clear, so it is set before the
		// game starts.
		MoveM.IsP = false;
		Play.Game(false);
		Assert.NotNull(Play.Get("Yin_D(Clone)"));
		Assert.Equal(0f, MoveM.MoveS);
		// Sends OnClick to the first active object named A.
		Play.Do("click A");
		Assert.Equal(0.8f, MoveM.MoveS);
		Play.Do("wait 1.1");
		Assert.True(Play.Get("TU2").activeSelf);
		Assert.Equal(0f, MoveM.MoveS);
		Play.Do("click A", "wait 0.5");
		Assert.False(Play.Get("TU3").activeSelf);
		// A Black block at the ball's x of -300, 60 above it, so the climbing ball reaches it.
		Play.Block("Black", -300);
		Play.Do("wait 1");
		Assert.True(Play.Get("TU3").activeSelf);
		Play.Do("click A");
		// Null from Play.Get means the clone was destroyed, since Kill removes destroyed objects
		// from Engine.objects.
		Assert.Null(Play.Get("Yin_D(Clone)"));
		Assert.False(MoveM._instanceMoveM.IsInv);
		Assert.Contains("<ID>1</ID>", File.ReadAllText(Path.Combine(Play.dir, "XCoode")));
		// Reloads scene 2 to check that the finished tutorial does not come back.
		UnityEngine.SceneManagement.SceneManager.LoadScene(2);
		Play.Do("wait 0.1");
		Assert.Null(Play.Get("Yin_D(Clone)"));
	}

	[Fact]
	public void J05_ClimbAndSwing_KeyASwingsLaneToLaneAndSetsTheColour()
	{
		Play.Game();
		float y = Play.Ball.localPosition.y;
		// key A runs one frame and wait 0.3 another 18; the ball is expected to move from x -300
		// to 300 while climbing.
		Play.Do("key A", "wait 0.3");
		Assert.True(Play.Ball.localPosition.y > y);
		Assert.Equal(300f, Play.Ball.localPosition.x);
		Assert.Equal((1, "RRR"), (MoveM._instanceMoveM.color, MoveM._instanceMoveM.trail.material.name));
		Play.Do("touch", "wait 0.3");
		Assert.Equal(-300f, Play.Ball.localPosition.x);
		Assert.Equal((0, "lll", "L"), (MoveM._instanceMoveM.color, MoveM._instanceMoveM.trail.material.name, Play.Get<UISprite>("ball").spriteName));
	}

	[Fact]
	public void J06_Distance_CountsTenPerTenthOfASecond()
	{
		// One second is 60 frames and 100 more distance is expected, ten per six frames; the
		// number is read from sprites 4, 5 and 6, with 4 trimmed.
		Play.Game();
		int j = num_J._instanceNumJ.j;
		Play.Do("wait 1");
		Assert.Equal(j + 100, num_J._instanceNumJ.j);
		Assert.Equal((j + 100).ToString(), Play.Sprite("num_J", "4").Trim() + Play.Sprite("num_J", "5") + Play.Sprite("num_J", "6"));
	}

	[Fact]
	public void J07_MatchingHit_ScoresFillsTheMetersAndBreaksTheBlock()
	{
		Play.Game();
		// Ball and block share x -300 and the block starts 60 above, so they overlap once the gap
		// in y drops below 40.
		GameObject b = Play.Block("Black", -300);
		Play.Do("wait 1");
		Assert.Equal((1, "1"), (Num_F._instanceUl.F, Play.Sprite("num_F", "4")));
		Assert.Equal((4, 4), (AccD._instanceAccU.num, AccD2._instanceAcc2U.num));
		Assert.StartsWith("bb", b.transform.Find("bbz").gameObject.GetComponent<UISprite>().spriteName);
		Assert.True(b.transform.localPosition.y < Play.Ball.localPosition.y - 200);
		// A second later the broken block is expected at x 700.
		Play.Do("wait 1");
		Assert.Equal(700f, b.transform.localPosition.x);
	}

	[Fact]
	public void J08_WrongColour_GameOver()
	{
		Play.Game();
		Play.Do("wait 1");
		// A Red block in the ball's lane is expected to end the game.
		Play.Block("Red", -300);
		Play.Do("wait 1");
		GameObject ui = Play.Get("mainUI(Clone)");
		Assert.Equal("Camera", ui.transform.parent.gameObject.name);
		// ul_J's child 5 holds the tens digit of j plus "s": for j = 1234, 1234 % 100 = 34, 34 /
		// 10 = 3, giving "3s".
		Assert.Equal(num_J._instanceNumJ.j % 100 / 10 + "s", Play.Sprite("ul_J", "5"));
		Assert.False(Play.Get("num_F").activeSelf);
		Assert.False(MoveM._instanceMoveM.ISLR);
		float y = Play.Ball.localPosition.y;
		// After game over a touch is expected to leave the ball where it is.
		Play.Do("touch", "wait 0.5");
		Assert.Equal((-300f, y), (Play.Ball.localPosition.x, Play.Ball.localPosition.y));
	}

	[Fact]
	public void J09_Restart_ClearsAndShowsTheHud()
	{
		// Reuses J08 to reach game over; of the objects the host builds for scene 2, only the
		// mainUI copy has a child named Start.
		J08_WrongColour_GameOver();
		Play.Do("click Start");
		Assert.Null(Play.Get("mainUI(Clone)"));
		Assert.True(Play.Get("num_F").activeSelf);
		Assert.Equal((0, 0.8f), (Num_F._instanceUl.F, MoveM.MoveS));
		// Right after restart j is at most 10; half a second (30 frames) later it is expected
		// above 40.
		Assert.True(num_J._instanceNumJ.j <= 10);
		Play.Do("wait 0.5");
		Assert.True(num_J._instanceNumJ.j > 40);
	}

	[Fact]
	public void J10_Back_ReturnsToTheMenu()
	{
		// Back is expected to reach the menu, scene 1, within six frames.
		J08_WrongColour_GameOver();
		Play.Do("click Back", "wait 0.1");
		Assert.Equal(1, Engine.scene);
	}

	[Fact]
	public void J11_Boost_AFullMeterBoosts()
	{
		Play.Game();
		// Twenty AddAcc calls, then 7.7 s (462 frames) is expected to leave the meter at 77 and 12
		// frames more to empty it and boost MoveS to 4.
		for (int i = 0; i < 20; i++) AccD._instanceAccU.AddAcc();
		Play.Do("wait 7.7");
		Assert.Equal(77, AccD._instanceAccU.num);
		Assert.False(MoveM._instanceMoveM.IsInv);
		Play.Do("wait 0.2");
		Assert.Equal(0, AccD._instanceAccU.num);
		Assert.Equal(4f, MoveM.MoveS);
		Assert.True(Play.Get<AudioSource>("MJ").isPlaying);
	}

	[Fact]
	public void J12_SecondMeter_ClearsWhenFull()
	{
		// The same run as J11 for the second meter; when full it is expected to clear, turning off
		// its last child A78.
		Play.Game();
		for (int i = 0; i < 20; i++) AccD2._instanceAcc2U.AddAcc();
		Play.Do("wait 7.7");
		Assert.Equal(77, AccD2._instanceAcc2U.num);
		Play.Do("wait 0.2");
		Assert.Equal((0, 0), (AccD2._instanceAcc2U.num, AccD2._instanceAcc2U.Z_Num));
		Assert.False(Play.Get("A78").activeSelf);
		Assert.False(MoveM._instanceMoveM.IsInv);
	}

	[Fact]
	public void J13_EndlessTrack_LiftsAndRefillsThePanelLeftBehind()
	{
		Play.Game();
		Assert.Empty(Obstacles._instanceObsU.arrBg1);
		Assert.NotEmpty(Obstacles._instanceObsU.arrBg2);
		// Just below bg2's start at 1300; the left-behind bg1 is expected three panels up, 0 + 3 ×
		// 1300 = 3900.
		Play.Ball.localPosition = new Vector3(0, 1290, 0);
		Play.Do("wait 0.5");
		Assert.Equal(3900f, Play.Get("bg1").transform.localPosition.y);
		Assert.NotEmpty(Obstacles._instanceObsU.arrBg1);
		// Just below bg3 at 2600; bg2 is then expected at 1300 + 3900 = 5200.
		Play.Ball.localPosition = new Vector3(0, 2590, 0);
		Play.Do("wait 0.5");
		Assert.Equal(5200f, Play.Get("bg2").transform.localPosition.y);
	}

	[Fact]
	public void J14_Sound_FollowsTheSavedSettings()
	{
		Play.Game();
		Play.Do("key A");
		Assert.True(Play.Get<AudioSource>("MBg").isPlaying);
		Assert.True(Play.Get<AudioSource>("MBtn").isPlaying);
		// Both settings are turned off in code, then scene 2 reloads to check that the sound
		// follows the saved values.
		XmlHeroU._instanceXmlHeroU.xBGChange(0);
		XmlHeroU._instanceXmlHeroU.xYChange(0);
		UnityEngine.SceneManagement.SceneManager.LoadScene(2);
		Play.Do("wait 0.1", "key A");
		Assert.False(Play.Get<AudioSource>("MBg").isPlaying);
		Assert.False(Play.Get<AudioSource>("MBtn").isPlaying);
	}

	[Fact]
	public void J15_MusicButton_OpensAndClosesThePanel()
	{
		// MusicG is a Camera child in scene 2; clicking it twice is expected to open and then
		// close the Music copy.
		Play.Game();
		Play.Do("click MusicG");
		Assert.NotNull(Play.Get("Music(Clone)"));
		Play.Do("click MusicG");
		Assert.Null(Play.Get("Music(Clone)"));
	}

	[Fact]
	public void J16_MusicPanel_SavesAndShowsTheSettings()
	{
		Play.Game();
		// In scene 2, bg and M exist only inside the Music copy, since the track panels are named
		// bg1 to bg3.
		Play.Do("click MusicG", "click bg", "click M", "click MusicG", "click MusicG");
		string file = File.ReadAllText(Path.Combine(Play.dir, "XCoode"));
		Assert.True(file.Contains("<Isp>0") && file.Contains("<Isy>0"));
		Assert.False(Play.Get<AudioSource>("Mbg").isPlaying);
		Assert.Equal(("X", "X"), (Play.Sprite("Music(Clone)", "bg"), Play.Sprite("Music(Clone)", "M")));
		Play.Do("click bg");
		Assert.True(Play.Get<AudioSource>("Mbg").isPlaying);
		Assert.Equal("Y", Play.Sprite("Music(Clone)", "bg"));
	}

	[Fact]
	public void J17_Quit_EscapeInTheGameAndInTheMenu()
	{
		// Play.Start runs Host.Setup, whose Engine.Reset clears quit, so the second assert tests
		// the menu on its own.
		Play.Game();
		Play.Do("key Escape");
		Assert.True(Engine.quit);
		Play.Start();
		Play.Do("key Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void J18_ObjectPool_PreloadsHandsOutAndTakesBack()
	{
		// Game gave the pool IvperfetNum 2; getG is expected to move one copy from the unused list
		// to the used one, and DelG to move it back.
		Play.Game();
		opop op = Play.Get<opop>("opop");
		Assert.Equal(2, op.UnActiveGArr.Count);
		Assert.False(op.UnActiveGArr[0].activeSelf);
		pools p = Play.Get<pools>("pools");
		GameObject g = p.getG(op.perfabG, new Vector3(0, 0, 0), Quaternion.identity);
		Assert.True(g.activeSelf);
		Assert.Equal((1, 1), (op.UnActiveGArr.Count, op.InActiveGArr.Count));
		p.DelG(g);
		Assert.False(g.activeSelf);
		Assert.Equal((2, 0), (op.UnActiveGArr.Count, op.InActiveGArr.Count));
	}

	[Fact]
	public void J19_IntroFlight_RaisesCameraAndBallThenLoadsTheGame()
	{
		Play.Start();
		// send calls the named method directly on each component of the object; B_move receives
		// the int 2.
		Play.Do("send Camera StartXj", "send ball StartBall", "send Camera DD", "send Menu B_move 2", "wait 2");
		Assert.True(Play.Get("ball").transform.localPosition.y > 400);
		Assert.True(Play.Get("XX").transform.localPosition.y < -500);
		Quaternion r = Play.Get("Camera").transform.localRotation;
		// Rounded z and w match Axis about z with 3 degrees: half angle 1.5°, sin ≈ 0.0262, cos ≈
		// 0.9997.
		Assert.Equal((0.0262f, 0.9997f), ((float)System.Math.Round(r.z, 4), (float)System.Math.Round(r.w, 4)));
		// A second DD is expected to leave the camera unrotated, w = 1.
		Play.Do("send Camera DD");
		Assert.Equal(1f, Play.Get("Camera").transform.localRotation.w);
		Assert.Equal(5200f, Play.Get("bg2").transform.localPosition.y);
		Play.Do("wait 2");
		Assert.True(Play.Get("Camera").transform.localPosition.y > 200);
		Assert.Equal(1, Engine.scene);
		Play.Do("wait 1");
		Assert.Equal(2, Engine.scene);
	}
}
