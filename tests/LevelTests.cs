/*
 * Plays the example's levels through the host's steps and reads back positions, velocities,
 * textures, gravity and printed sounds. Level starts on 720x1280 and loads a scene. The readers
 * look objects up by name on every call, so a reloaded level is seen fresh. Tests that retag or
 * move objects do it after Level and before the steps, so the change is in place for the next
 * frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// A level as the example builds it, on 720x1280: the bottom third is below y 426, the left fifths
// end at 144 and 288, the fire zone spans 360 to 540 and the jump zone starts at 540.
public class LevelTests : GameTest
{
    static void Level(string level = "level1")
    {
        Start();
        Steps("load", level);
    }

    static Vector3 Position(string name)
    {
        return GameObject.Find(name).transform.position;
    }

    static Vector3 Velocity(string name)
    {
        return Find<Rigidbody>(name).velocity;
    }

    static string Texture(string name)
    {
        return Find<Renderer>(name).material.mainTexture.name;
    }

    // What read gives after each of count runs of the step.
    static List<T> Each<T>(int count, Func<T> read, params string[] step)
    {
        List<T> seen = new List<T>();
        for (int i = 0; i < count; i++)
        {
            // Each run is its own Steps call, so read sees the state after that run, not only
            // after the last.
            Steps(step);
            seen.Add(read());
        }
        return seen;
    }

    [Fact]
    public void PlayAdsShowAnIconStripAndHideItOnLeaving()
    {
        Level();
        iMobile.View strip = View(191360);
        Assert.Equal(new[] { 30, 20, 250, 100, 4, 40, 10 }, new[] { strip.left, strip.top, strip.width, strip.height, strip.icons.iconNumber, strip.icons.iconSize, strip.icons.iconSpaceMargin });
        Assert.True(strip.visible);
        Assert.Equal(AppCCloud.Vertical.Bottom, AppCCloud.marquee);
        Steps("load", "sample");
        Assert.False(strip.visible);
        Assert.Null(AppCCloud.marquee);
    }

    [Fact]
    public void HoldingALeftFifthSteersUpToWalkSpeedAndALoneRightTouchStops()
    {
        Level();
        // Five steps in the first fifth give exactly −4.8, and five in the second flip it to +4.8.
        // Twenty more keep rising but stay under 14.96.
        Steps("hold", "72,100", "5");
        Assert.Equal(-4.8f, Velocity("player").x, 3);
        Steps("hold", "216,100", "5");
        Assert.Equal(4.8f, Velocity("player").x, 3);
        Steps("hold", "216,100", "20");
        Assert.InRange(Velocity("player").x, 14, 14.96f);
        // A touch in the fire zone with no left-side touch sets the x speed to 0.
        Steps("tap", "450,100");
        Assert.Equal(0, Velocity("player").x);
    }

    [Theory]
    [InlineData("Untagged", true)]
    [InlineData("spikes", false)]
    [InlineData("enemy", false)]
    public void JumpsOnlyFromGroundThatIsNotSpikesOrAnEnemy(string groundTag, bool jumps)
    {
        Level();
        // The ground is retagged before the twenty-step wait, so the player lands on it and the
        // jump tap reads the new tag. A jump shows as an upward speed above 20 together with the
        // jump sound.
        GameObject.Find("ground").tag = groundTag;
        Steps("wait", "20");
        string output = Steps("tap", "620,100");
        Assert.Equal(jumps, Velocity("player").y > 20);
        Assert.Equal(jumps, output.Contains("[sound] jumpSound"));
    }

    [Fact]
    public void FallingBelowTheLimitReloadsTheLevel()
    {
        Level("level3");
        GameObject player = GameObject.Find("player");
        // A hundred steps walking left carry the player off level3. A new player object shows the
        // level was loaded again, not just moved.
        Steps("hold", "72,100", "100");
        Assert.Equal("level3", Application.loadedLevelName);
        Assert.NotSame(player, GameObject.Find("player"));
    }

    [Theory]
    [InlineData("216,100", -24)]
    [InlineData("72,100", -48)]
    public void WalkingIntoTheSeaOrTheResetSetsGravity(string point, float gravity)
    {
        Level();
        // Gravity starts at −9.81 from the GameTest constructor. Twenty-five steps right leave
        // −24, and twenty-five left leave −48.
        Steps("hold", point, "25");
        Assert.Equal(gravity, Physics.gravity.y);
    }

    [Theory]
    [InlineData("floorHorizontal1", 2, false)]
    [InlineData("floorMovingRight", -7, false)]
    [InlineData("floorMovingLeft", 7, false)]
    [InlineData("ground_col", 0, true)]
    public void FloorTriggersCarryOrLiftThePlayer(string tag, float speed, bool lifted)
    {
        Level();
        GameObject.Find("sliding-floor1").tag = tag;
        Vector3 start = Position("player");
        Steps("wait", "5");
        // The expected shift is speed × 0.1 over five steps. floorMovingRight (−7) moves the
        // player 0.7 left and floorHorizontal1 (2) moves it 0.2 right. ground_col does not move it
        // but lifts it.
        Assert.Equal(start.x + speed * 0.1f, Position("player").x, 3);
        Assert.Equal(lifted, Position("player").y > start.y + 0.1f);
    }

    [Fact]
    public void PlayerAnimationFollowsItsMotion()
    {
        Level();
        Steps("wait", "5");
        Assert.Equal("idleRight", Texture("player"));
        // Thirty single-step holds collect every walk frame shown. The set must hold right1 to
        // right3 and may hold others.
        HashSet<string> walk = new HashSet<string>(Each(30, () => Texture("player"), "hold", "216,100", "1"));
        Assert.Superset(new HashSet<string> { "right1", "right2", "right3" }, walk);
        Steps("tap", "450,100");
        Assert.Equal("fireRight", Texture("player"));
        Steps("wait", "20", "tap", "620,100");
        Assert.Equal("jumpRight2", Texture("player"));
    }

    [Fact]
    public void EnemyWalksTowardThePlayerWithItsTwoFrames()
    {
        Level();
        HashSet<string> frames = new HashSet<string>(Each(10, () => Texture("enemy"), "wait", "1"));
        // Over ten steps the enemy walks at −1 and shows only left1 and left2.
        Assert.Equal(-1, Velocity("enemy").x);
        Assert.Equal(new HashSet<string> { "left1", "left2" }, frames);
    }

    [Theory]
    [InlineData(30, 0.5f, 0.5f, false)]
    [InlineData(8, -11, 0.5f, false)]
    [InlineData(8, -11, -4, true)]
    public void EnemyActsAndFallsToItsEndOnlyNearThePlayer(float x, float y, float playerY, bool destroyed)
    {
        Level();
        Find<Transform>("enemy").position = new Vector3(x, y, 0);
        // Zeroing the velocity first makes the later 0 check show the enemy did not start moving.
        Find<Rigidbody>("enemy").velocity = Vector3.zero;
        // The player is at x 0. An enemy 30 away stays put. At x 8 and 11.5 below the player it
        // also stays, but at x 8 and 7 below it is gone after one step.
        Find<Transform>("player").position = new Vector3(0, playerY, 0);
        Steps("wait", "1");
        Assert.Equal(destroyed, GameObject.Find("enemy") == null);
        if (!destroyed)
            Assert.Equal(0, Velocity("enemy").x);
    }

    [Fact]
    public void EnemyHurtTintFadesAfterAnEighthOfASecondEachTime()
    {
        Level();
        Renderer enemy = Find<Renderer>("enemy");
        for (int hurt = 0; hurt < 2; hurt++)
        {
            enemy.material.color = new Color(1, 0.5f, 0.5f, 1);
            // Six steps keep the tint, and the seventh clears it to white. The loop checks the
            // fade works again after a second hurt.
            Steps("wait", "6");
            Assert.Equal(0.5f, enemy.material.color.g);
            Steps("wait", "1");
            Assert.Equal(new Color(1, 1, 1, 1), enemy.material.color);
        }
    }

    [Fact]
    public void BackgroundFollowsTheCameraAtAThird()
    {
        Level();
        Find<Transform>("Main Camera").position = new Vector3(9, 3, -10);
        Steps("wait", "1");
        // With the camera at (9, 3), the background sits at a third of that: (3, 1).
        Assert.Equal(new[] { 3f, 1f }, new[] { Position("background").x, Position("background").y });
    }

    [Fact]
    public void PickupBobsAroundItsHeightWhileTimeRunsAtFullSpeed()
    {
        Level();
        List<float> heights = Each(60, () => Position("pickup").y, "wait", "1");
        Assert.InRange(heights.Min(), 1.899f, 1.91f);
        Assert.InRange(heights.Max(), 2.09f, 2.101f);
        Time.timeScale = 0.5f;
        // At half speed the pickup stays where the last full-speed step left it. The GameTest
        // constructor resets timeScale to 1 for the next test.
        Steps("wait", "5");
        Assert.Equal(heights.Last(), Position("pickup").y);
    }

    [Fact]
    public void SlidingFloorGoesToAndFro()
    {
        Level();
        // 240 steps let the floor reach both ends, about +3 and −3, moving at slSpeed 2.
        List<float> xs = Each(240, () => Position("sliding-floor1").x, "wait", "1");
        Assert.InRange(xs.Max(), 2.99f, 3.05f);
        Assert.InRange(xs.Min(), -3.05f, -2.99f);
        Assert.Equal(2, Find<sliding_floor>("sliding-floor1").slSpeed);
    }
}
