// The rules that the jobs rest on, through the game's own classes in scene 0.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Every test begins with Play.Start, which wipes PlayerPrefs and rebuilds scene 0. The tests share
/// the one scene and its saved prefs, so the assembly runs them one at a time.
/// </summary>
public class RuleTests {

	/// <summary>
	/// Rows step the distance in from 0.7 to 0.1, and the ring score rises by 10 at each row. The
	/// extra 0.57 row is checked on its own.
	/// </summary>
	[Theory]
	[InlineData(0.7f, 10)]
	[InlineData(0.64f, 20)]
	[InlineData(0.55f, 30)]
	[InlineData(0.45f, 40)]
	[InlineData(0.4f, 50)]
	[InlineData(0.35f, 60)]
	[InlineData(0.3f, 70)]
	[InlineData(0.2f, 80)]
	[InlineData(0.17f, 90)]
	[InlineData(0.1f, 100)]
	[InlineData(0.57f, 10)]
	public void WheelRingsScoreByDistanceFromTheCentre (float distance, int score) {
		Play.Start();
		// This asks the first ring of level "1" under the first terrain for its score directly,
		// without a shot or a level start.
		GameObject wheel = Play.GM.LevelsParent[0].FindChild("1").GetComponent<level>().TargetObjects;
		Assert.Equal(score, wheel.transform.GetChild(0).GetComponent<HitableObjects>().calculateScore(distance));
	}

	/// <summary>
	/// Each expected total is 30 above the wheel test's ring score at the same distance: 100
	/// becomes 130 and 90 becomes 120. Only the hundred-ring hit raises BullsEye.
	/// </summary>
	[Theory]
	[InlineData(0.1f, 130, 1)]
	[InlineData(0.17f, 120, 0)]
	public void OnlyTheHundredRingCountsAsABullsEye (float offset, int score, int bullsEyes) {
		Play.Start();
		Play.Level(1, "Arcade1/1");
		RaycastHit hit;
		// The ray runs along -x from x = 70 for up to 100 units, and the offset along z moves the
		// hit point off the centre.
		Physics.Raycast(new Vector3(70f, 3.5f, 65f + offset), new Vector3(-1f, 0f, 0f), out hit, 100f);
		hit.transform.GetComponent<HitableObjects>().CalculateScore(hit);
		Assert.Equal(score, Play.GM.score);
		Assert.Equal(bullsEyes, Play.GM.BullsEye);
	}

	[Fact]
	public void EveryThirdBullsEyeAddsAnArrowOutsideChallenges () {
		Play.Start(("GameMode1Level3LockStatus", 1));
		Play.Level(1, "Arcade1/1");
		Play.GM.AddScore(100, true);
		Play.GM.AddScore(100, true);
		Assert.Equal(3, Play.GM.arrowsCount);
		Play.GM.AddScore(100, true);
		Assert.Equal(4, Play.GM.arrowsCount);
		Assert.Equal("+Arrow", Play.Text("HUD/AddOrMiss"));
		// After pausing and going back to the menu, the 0.2 s wait gives the menu its first
		// frames, as Play.Start does.
		Play.Do("click HUD/PauseMenu/PauseButton", "click HUD/PauseMenu/Panel/Menu", "wait 0.2");
		Play.Level(1, "Challenge1/1");
		// In a challenge, three bull's-eyes leave the count at 3, and its game over offers no Next
		// button.
		for (int i = 0; i < 3; i++) Play.GM.AddScore(100, true);
		Assert.Equal(3, Play.GM.arrowsCount);
		Play.GM.GameOver();
		Assert.Equal("Congratulations!", Play.Text("GameOver/Status"));
		Assert.False(Play.Shown("GameOver/Next"));
	}

	/// <summary>
	/// Saved best is 300 with 2 stars. A 200 with no bull's-eye misses the target and keeps both
	/// saved values. Because GameOver doesn't reset the score, the second GameOver sees 200 + 100 +
	/// 100 = 400, a new best that opens level 2.
	/// </summary>
	[Fact]
	public void GameOverKeepsTheBestStarsAndScoreAndUnlocksOnlyOnTarget () {
		Play.Start(("GameMode1Level1LockStatus", 1), ("GameMode1Level1", 300), ("GameMode1Level1Stars", 2));
		Play.Level(1, "Arcade1/1");
		Play.GM.AddScore(200, false);
		Play.GM.GameOver();
		Assert.Equal("Try Again!", Play.Text("GameOver/Status"));
		Assert.Equal("GameOverStars1", Play.Sprite("GameOver/Stars"));
		Assert.Equal("StarGold", Play.Sprite("GameOver/MinMissed/Star"));
		Assert.Equal(2, PlayerPrefs.GetInt("GameMode1Level1Stars"));
		Assert.Equal(300, PlayerPrefs.GetInt("GameMode1Level1"));
		Assert.False(Play.Shown("GameOver/NewHighScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("GameMode1Level2LockStatus"));
		Play.GM.MissNotifier();
		Play.GM.AddScore(100, true);
		Play.GM.AddScore(100, true);
		Play.GM.GameOver();
		Assert.Equal("GameOverStars2", Play.Sprite("GameOver/Stars"));
		Assert.Equal(400, PlayerPrefs.GetInt("GameMode1Level1"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameMode1Level2LockStatus"));
	}

	[Fact]
	public void ARestartComparesWithTheHighScoreJustSaved () {
		Play.Start();
		// 350 matches two 130 hits and a 90, each 30 over its ring as in the bull's-eye rows.
		Play.WinLevel1();
		Play.Do("click GameOver/Restart");
		Assert.Equal("350", Play.Text("HUD/HighScore"));
		// After the restart, 260 is below the 350 saved by the win, so the saved score stays and
		// no new-high-score banner appears.
		Play.GM.AddScore(260, false);
		Play.GM.GameOver();
		Assert.Equal(350, PlayerPrefs.GetInt("GameMode1Level1"));
		Assert.False(Play.Shown("GameOver/NewHighScore"));
	}

	[Fact]
	public void PauseStarsShowTheGoalsReachedSoFar () {
		Play.Start();
		Play.Level(1, "Arcade1/1");
		Play.GM.AddScore(250, true);
		Play.GM.AddScore(0, true);
		Play.Do("click HUD/PauseMenu/PauseButton");
		foreach (string star in new[] { "TargetScoreStar", "BullsEyeStar", "MinMissedStar" }) Assert.Equal("StarGold", Play.Sprite("HUD/PauseMenu/Panel/" + star));
		// The restart clears the score and bull's-eyes, and one miss is enough to grey the
		// fewest-misses star.
		Play.Do("click HUD/PauseMenu/Panel/Restart");
		Play.GM.MissNotifier();
		Play.Do("click HUD/PauseMenu/PauseButton");
		foreach (string star in new[] { "TargetScoreStar", "BullsEyeStar", "MinMissedStar" }) Assert.Equal("StarGrey", Play.Sprite("HUD/PauseMenu/Panel/" + star));
	}

	[Theory]
	[InlineData(79, 0)]
	[InlineData(80, 1)]
	[InlineData(160, 2)]
	[InlineData(240, 3)]
	public void TerrainsOpenPast79And159And239Stars (int stars, int open) {
		// Progress(80) hands out 3 stars to each of 26 level slots and 2 to the 27th: 26 × 3 + 2 =
		// 80. The menu total shows three spaces and then the number.
		Play.Start(Play.Progress(stars));
		Assert.Equal("   " + stars, Play.Text("Menu/Terrains/Stars"));
		// Index t stands for Terrain t+2, whose lock stays shown until t reaches the open count.
		for (int t = 0; t < 3; t++) Assert.Equal(t >= open, Play.Shown("Menu/Terrains/Terrain" + (t + 2) + "/Lock"));
	}

	[Fact]
	public void AnOpenEvenLevelOpensItsTerrainsChallenge () {
		// Terrain 2's level 4 is open, and its challenge "2" becomes playable even though its
		// saved lock status is 0. The total of 2 leaves out terrain 1's 3 stars on its locked
		// level 102.
		Play.Start(("GameMode2Level4LockStatus", 1), ("GameMode2Level5LockStatus", 1), ("GameMode2Level102LockStatus", 0),
			("GameMode2Level102Stars", 2), ("GameMode1Level102LockStatus", 0), ("GameMode1Level102Stars", 3));
		Transform challenges = Play.GM.ChallengeButtonsParent[1];
		Assert.Equal("Stars2", challenges.FindChild("2").FindChild("Stars").GetComponent<Image>().sprite.name);
		Assert.True(challenges.FindChild("2").GetComponent<Button>().interactable);
		Assert.True(challenges.FindChild("1").FindChild("LockImage").gameObject.activeSelf);
		Assert.Equal("   2", Play.Text("Menu/Terrains/Stars"));
	}

	[Theory]
	[InlineData(0, 0, "Unlock at 80 Stars", "Unlock at 130 Stars")]
	[InlineData(90, 1, "Select", "Unlock at 130 Stars")]
	public void ShopItemsOpenByStarBands (int stars, int open, string second, string third) {
		Play.Start(Play.Progress(stars));
		Assert.Equal(open, PlayerPrefs.GetInt("bowclothopen"));
		Play.Do("click Menu/Shop", "click Shop/Bows/Next");
		Assert.Equal(second, Play.Text("Shop/Bows/Select/Text"));
		Play.Do("click Shop/Bows/Next");
		Assert.Equal(third, Play.Text("Shop/Bows/Select/Text"));
		// From the first arrow, Previous goes to the last item, so the arrows list is walked
		// backwards from the third.
		Play.Do("click Shop/ArrowsTab", "click Shop/Arrows/Previous");
		Assert.Equal(third, Play.Text("Shop/Arrows/Select/Text"));
		Play.Do("click Shop/Arrows/Previous");
		Assert.Equal(second, Play.Text("Shop/Arrows/Select/Text"));
	}

	[Fact]
	public void WindStaysWithinTheLevelsSpeedAndPointsItsWay () {
		Play.Start(("GameMode1Level2LockStatus", 1));
		Play.Level(1, "Arcade1/2");
		GameManager gm = Play.GM;
		Assert.True(gm.WindSpeedText.GetComponent<Animator>().enabled);
		bool left = false, right = false;
		for (int i = 0; i < 100; i++) {
			gm.newRandomWindSpeed();
			Assert.InRange(gm.windSpeed, -3f, 3f);
			Assert.Equal(gm.windSpeed.ToString("0.0"), Play.Text("HUD/Wind"));
			// A speed of exactly zero counts as right.
			Assert.Equal(gm.windSpeed < 0 ? "WindLeft" : "WindRight", Play.Sprite("HUD/WindDirection"));
			left |= gm.windSpeed < 0;
			right |= gm.windSpeed >= 0;
		}
		Assert.True(left && right);
		gm.nextLevelLoad();
		Assert.Equal(0f, gm.windSpeed);
	}

	[Fact]
	public void AimFollowsTheDragWithinItsClamp () {
		Play.Start();
		Play.Level(1, "Arcade1/1");
		Transform camera = Play.GM._CC.transform;
		// A downward drag of 5 reads back as -5 degrees of pitch. A drag of 100 the other way
		// stops at the 20 degree clamp, and a sideways drag of 20 reads back as 30 degrees of yaw.
		Play.Do("drag 0 5");
		Assert.Equal(-5f, Degrees(camera.localRotation.x, camera.localRotation.w), 2);
		Play.Do("drag 0 -100", "drag 20 0");
		Assert.Equal(20f, Degrees(camera.localRotation.x, camera.localRotation.w), 2);
		Assert.Equal(30f, Degrees(camera.localRotation.y, camera.localRotation.w), 2);
	}

	/// <summary>
	/// For a turn about one axis, that axis's part is the sine of half the angle and w its cosine.
	/// So 2·atan(part/w) gives the angle back: -5 degrees gives x/w = tan(-2.5°).
	/// </summary>
	static float Degrees (float part, float w) { return 2f * MathF.Atan(part / w) * 180f / MathF.PI; }

	[Fact]
	public void NextLevelIsTheOneNamedOneHigher () {
		Play.Start(("GameMode1Level3LockStatus", 1));
		Play.Level(1, "Challenge1/1");
		Play.GM.nextLevelLoad();
		Assert.Equal("102", Play.GM.CurrentLevel.name);
		// Only one object tagged TargetObject is left, so the loaded level's targets replace those
		// of challenge 101.
		Assert.Single(GameObject.FindGameObjectsWithTag("TargetObject"));
	}
}
