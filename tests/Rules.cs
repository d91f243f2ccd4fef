// The rules and branches the jobs rest on.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Facts check the game's obstacle placement, digit displays, speed ramp, boost and swing rules
/// against a running scene. Each begins with Play.Game(), drives frames and keys through Play.Do,
/// and reads state from shared static instances and the static speed MoveM.MoveS.
/// </summary>
public class Rules
{
	[Fact]
	public void Obstacles_EachBlockInItsLaneSpacedApart_StreaksByChanceT_DelGEmpties()
	{
		Play.Game();
		Obstacles o = Obstacles._instanceObsU;
		Transform bg1 = Play.Get("bg1").transform;
		// For each T of 0, 50 and 100, red and BlackR clones must sit at x 300 and others at -300,
		// no two in one lane closer in y than j_L, and DelG must empty arrBg1.
		foreach (int t in new[] { 0, 50, 100 })
		{
			o.T = t;
			o.GetP(bg1, 3, 6);
			foreach (GameObject b in o.arrBg1)
			{
				Assert.Equal(b.name == "Red(Clone)" || b.name == "BlackR(Clone)" ? 300 : -300, b.transform.localPosition.x);
				Assert.DoesNotContain(o.arrBg1, c => c != b && c.transform.localPosition.x == b.transform.localPosition.x
					&& Mathf.Abs(c.transform.localPosition.y - b.transform.localPosition.y) < o.j_L);
			}
			o.DelG(bg1);
			Assert.Empty(o.arrBg1);
		}
		// T 0: after a right red (black) the next one always goes left
		o.T = 0;
		o.IsR = o.IsR1 = true;
		o.IsRL = o.IsRL1 = false;
		o.GetP(bg1, 1, 0);
		// Clearing bg2 first leaves arrBg2[0] as the block placed next.
		o.DelG(Play.Get("bg2").transform);
		o.GetP(Play.Get("bg2").transform, 0, 1);
		Assert.Equal(("RedL(Clone)", -300f), (o.arrBg1[0].name, o.arrBg1[0].transform.localPosition.x));
		Assert.Equal(("Black(Clone)", -300f), (o.arrBg2[0].name, o.arrBg2[0].transform.localPosition.x));
		Play.Do("wait 0.1");
		Assert.Single(bg1.Cast<Transform>());
		// 1.4 以上换成快速的配比
		MoveM.MoveS = 1.5f;
		// With MoveS at 1.5, B_move(3) must switch to T 45 and j_L 350.
		BGMoveM._instanceBGU.B_move(3);
		Assert.Equal((45, 350), (o.T, o.j_L));
	}

	[Fact]
	public void Digits_RightToLeftDroppingPastTheLastPlace()
	{
		Play.Game();
		Num_F._instanceUl.show(305);
		// Four places show 305 as a blank then 3, 0, 5.
		Assert.Equal(new[] { " ", "3", "0", "5" }, new[] { "1", "2", "3", "4" }.Select(d => Play.Sprite("num_F", d)));
		Num_F._instanceUl.show(12345);
		// 12345 keeps its last four digits, losing the 1; num_J's six places likewise lose
		// 1234567's 1.
		Assert.Equal("2345", string.Concat(new[] { "1", "2", "3", "4" }.Select(d => Play.Sprite("num_F", d))));
		num_J._instanceNumJ.show(1234567);
		Assert.Equal("234567", string.Concat(new[] { "1", "2", "3", "4", "5", "6" }.Select(d => Play.Sprite("num_J", d))));
		for (int i = 0; i < 12; i++) Num_F._instanceUl.AddF();
		Play.Block("Red", -300);
		Play.Do("wait 1");
		// Twelve AddF calls read as blank, blank, 1s, 2s.
		Assert.Equal(new[] { " ", " ", "1s", "2s" }, new[] { "1", "2", "3", "4" }.Select(d => Play.Sprite("ul", d)));
	}

	[Fact]
	public void SpeedRamp_RisesAtThe4th7th10thSecond_NotWhileBoosted()
	{
		Play.Game();
		Play.Ball.localPosition = new Vector3(0, 0, 0);
		Play.Do("wait 2.8");
		Assert.Equal(0.8f, MoveM.MoveS);
		// Speed is still 0.8 at 2.8 s and 0.9 by 3.2 s.
		Play.Do("wait 0.4");
		Assert.Equal(0.9, MoveM.MoveS, 3);
		Play.Do("wait 3");
		Assert.Equal(1.0, MoveM.MoveS, 3);
		Play.Do("key D", "wait 5");
		Assert.Equal(1.0, MoveM.MoveS, 3);
		Play.Do("wait 3");
		Assert.Equal(1.1, MoveM.MoveS, 3);
	}

	[Fact]
	public void Boost_ThreeSecondsFastThenCoverOneMore_WrongColourBreaks()
	{
		Play.Game();
		Play.Do("key D");
		Assert.Equal((4f, true, 0.1f), (MoveM.MoveS, MoveM._instanceMoveM.IsInv, MoveM._instanceMoveM.trail.time));
		Assert.True(Play.Get<AudioSource>("MJ").isPlaying);
		// A second D at 1.5 s does not extend the boost: speed is 4 at 2.9 s and 0.8 at 3.0 s,
		// with IsInv still set.
		Play.Do("wait 1.5", "key D", "wait 1.4");
		Assert.Equal(4f, MoveM.MoveS);
		Play.Do("wait 0.1");
		Assert.Equal((0.8f, true), (MoveM.MoveS, MoveM._instanceMoveM.IsInv));
		GameObject b = Play.Block("Red", -300);
		Play.Do("wait 0.5");
		Assert.True(b.transform.Find("ppz").gameObject.activeSelf);
		Assert.True(MoveM._instanceMoveM.ISLR);
		Play.Do("wait 0.5");
		Assert.False(MoveM._instanceMoveM.IsInv);
		Assert.False(Play.Get<AudioSource>("MJ").isPlaying);
	}

	[Fact]
	public void Swing_ATapMidSwingIsIgnored()
	{
		Play.Game();
		Play.Do("key A", "wait 0.1", "key A", "wait 0.5");
		// The second A, 0.1 s in, is ignored, so the ball ends at 300.
		Assert.Equal(300f, Play.Ball.localPosition.x);
	}
}
