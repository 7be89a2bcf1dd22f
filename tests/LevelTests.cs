/*
 * Drives level scenes through World's scripted commands and checks the screens, labels, counters
 * and saved user data that result. The commands include clicks, waits, contacts between named
 * objects, and joystick and tilt input. Each test runs its steps inside Run, which hands over a
 * World: PlayLevel enters a level, and Do executes commands in order and returns what was printed.
 * Shown, Text and Find read the current scene's objects by name. A test that passes one NewFolder
 * result to two Runs checks that the second start reads what the first one saved.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static World;

public class LevelTests
{
    /// <summary>
    /// A property, so each use reads GameStartManager.PlayerVehicle again; checks made after a
    /// restart or a level change look at whatever vehicle it holds then.
    /// </summary>
    static GameObject Player => GameStartManager.PlayerVehicle;
    /// <summary>
    /// A flag that was never set reads as false, so checks for a false flag also pass when the
    /// animation was never touched.
    /// </summary>
    static bool Bool(GameObject g, string name) => g.GetComponent<Animator>().GetBool(name);

    [Fact]
    public void Time_running_out_shows_the_fail_screen_with_its_bonus_then_Restart_replays_and_Continue_returns_to_the_episodes()
    {
        Run(w =>
        {
            w.PlayLevel();
            // The fail screen must be absent at 398 seconds and present 1.5 seconds later, which
            // brackets when this level's timer runs out.
            w.Do("wait 398");
            Assert.False(Shown("LevelFail"));
            w.Do("wait 1.5");
            Assert.True(Shown("LevelFail"));
            // The coins check shows a fresh save starts at 1000 and the whole total, fail bonus
            // plus time bonus, is added even though the level failed.
            int level = int.Parse(Text("LevelFail", "levelBonusLbl")), time = int.Parse(Text("LevelFail", "timeBonusLbl"));
            Assert.Equal(GameConstants.LevelfailBonus, level);
            Assert.Equal(level + time, int.Parse(Text("LevelFail", "totalLbl")));
            Assert.Equal(1000 + level + time, UserData.totalCoins);
            // Contacts after the fail no longer count down: the hit label stays at 1, and a
            // pedestrian hit two seconds later neither completes the level nor unlocks the next
            // one.
            w.Do("contact Player Hydrint");
            Assert.Equal("1", Text("GameplayUI", "hitLbl"));
            w.Do("wait 2", "contact Player Pedestrian", "wait 2.5");
            Assert.True(Shown("LevelFail"));
            Assert.False(Shown("LevelComplete"));
            Assert.Equal(0, UserData.unlockedLevel[0]);
            // Restart gives a fresh timer, which reads between 395 and 400 after the three-second
            // wait.
            w.Do("click Restart", "wait 3");
            Assert.InRange(int.Parse(Text("GameplayUI", "timeLbl")), 395, 400);
            Assert.False(Shown("LevelFail"));
            // Waiting 399 seconds lets the restarted run fail again. Continue on the fail screen
            // then leads to the episode menu in the Menus scene, not to the main menu.
            w.Do("wait 399", "click Continue", "wait 3");
            Assert.Equal("Menus", Application.loadedLevelName);
            Assert.True(Shown("EpisodeMenu"));
            Assert.False(Shown("MainMenu"));
        });
    }

    [Fact]
    public void Hits_count_down_once_per_two_seconds_except_on_the_road_and_complete_the_level_at_zero()
    {
        Run(w =>
        {
            // Unlocks the second level so that PlayLevel(2) is not stopped by its lock.
            UserData.unlockedLevel[0] = 1;
            w.PlayLevel(2);
            // The road contact never counts, and the hydrant hit one second after a counted hit
            // falls inside the two-second gap. Only the hydrants at 0 and 3 seconds count, and
            // those two hits take this level to zero.
            w.Do("contact Player Road", "contact Player Hydrint", "wait 1", "contact Player Hydrint", "wait 2");
            Assert.False(Shown("LevelComplete"));
            w.Do("contact Player Hydrint", "wait 2.5");
            Assert.True(Shown("LevelComplete"));
        });
    }

    [Fact]
    public void Entering_the_parking_stops_the_player_and_completes_the_level()
    {
        Run(w =>
        {
            w.PlayLevel();
            // One second of forward joystick gets the player moving before it enters the parking.
            // An unchanged position a second later shows it was stopped. The complete screen comes
            // between one and two seconds after entry.
            w.Do("joystick 0 0.5", "wait 1", "contact Player Parking");
            Vector3 stopped = Player.transform.position;
            w.Do("wait 1");
            Assert.Equal(stopped.ToString(), Player.transform.position.ToString());
            Assert.False(Shown("LevelComplete"));
            w.Do("wait 1");
            Assert.True(Shown("LevelComplete"));
        });
    }

    [Fact]
    public void Pedestrian_idles_far_runs_near_and_its_hit_makes_the_lion_attack_slows_time_and_completes_the_level()
    {
        Run(w =>
        {
            w.PlayLevel();
            var pedestrian = Find("Pedestrian");
            Assert.True(Bool(pedestrian, "IsIdle"));
            // Two seconds of driving forward brings the player close enough that the pedestrian
            // switches from idling to running.
            w.Do("joystick 0 0.5", "wait 2", "joystick 0 0");
            Assert.True(Bool(pedestrian, "IsRun"));
            Assert.True(pedestrian.transform.position.z < 15);
            // A single pedestrian hit ends the first level's count: the player attacks, the
            // pedestrian dies, the label shows 0 and time runs at half speed.
            w.Do("contact Player Pedestrian");
            Assert.True(Bool(Player, "IsAttack"));
            Assert.True(Bool(pedestrian, "IsDeath"));
            Assert.Equal("0", Text("GameplayUI", "hitLbl"));
            Assert.Equal(0.5f, Time.timeScale);
            // Contacts after the death, one against a building and one repeated player hit, must
            // leave the count at 0 rather than push it below.
            w.Do("contact Pedestrian Building", "contact Player Pedestrian");
            Assert.Equal(0, GameConstants.hitsForLevels[0, 0]);
            // By 3.5 seconds after the hit, time is back to normal speed and the complete screen
            // is up.
            w.Do("wait 3.5");
            Assert.Equal(1f, Time.timeScale);
            Assert.True(Shown("LevelComplete"));
        });
    }

    [Fact]
    public void Hurdle_touched_by_the_player_counts_down_and_goes()
    {
        Run(w =>
        {
            w.PlayLevel();
            // The first level needs one hit, so this contact brings the count to 0, and the hurdle
            // is removed from the scene.
            w.Do("contact Player Hurdle");
            Assert.Equal(0, GameConstants.hitsForLevels[0, 0]);
            Assert.Null(Find("Hurdle"));
        });
    }

    [Fact]
    public void Level_complete_adds_and_saves_its_bonus_unlocks_the_next_level_and_Continue_plays_it()
    {
        Run(w =>
        {
            w.PlayLevel();
            w.Do("contact Player Parking", "wait 2");
            int time = int.Parse(Text("LevelComplete", "timeBonusLbl"));
            // The first level's bonus is 100. Coins become the starting 1000 plus bonus plus time
            // bonus, and unlockedLevel[0] becomes 1, opening the second level.
            Assert.Equal("100", Text("LevelComplete", "levelBonusLbl"));
            Assert.Equal((100 + time).ToString(), Text("LevelComplete", "totalLbl"));
            Assert.Equal(1100 + time, UserData.totalCoins);
            Assert.Equal(1, UserData.unlockedLevel[0]);
            // Continue plays the next level, index 1, whose player starts at x 200.
            w.Do("click Continue", "wait 3");
            Assert.Equal(1, UserData.currentLevel);
            Assert.Equal(200f, Player.transform.position.x);
        });
    }

    [Fact]
    public void The_eighth_level_unlocks_episode_two_and_Continue_plays_its_first_level()
    {
        Run(w =>
        {
            // Opens levels up to the eighth, the last one whose completion is expected to unlock
            // episode two.
            UserData.unlockedLevel[0] = 7;
            w.PlayLevel(8);
            w.Do("contact Player Parking", "wait 2");
            Assert.True(UserData.unlockedEpisodes[1]);
            w.Do("click Continue", "wait 3");
            // Continue after the eighth level moves to episode index 1, level index 0, with the
            // player placed at z 1000.
            Assert.Equal(1, UserData.currentEpisode);
            Assert.Equal(0, UserData.currentLevel);
            Assert.Equal(new Vector3(0, 0, 1000).ToString(), Player.transform.position.ToString());
        });
    }

    [Fact]
    public void Rate_popup_shows_at_the_complete_of_every_third_start_unless_rated()
    {
        Run(w =>
        {
            w.PlayLevel();
            // Two pause-menu restarts make the complete at the end of this run the third start,
            // which is when the popup's first step appears.
            w.Do("click Pause", "click PauseMenu/Restart", "wait 3", "click Pause", "click PauseMenu/Restart", "wait 3");
            w.Do("contact Player Parking", "wait 2");
            Assert.True(Shown("RatePopup/step1"));
            w.Do("click YES");
            Assert.True(Shown("RatePopup/step2"));
            // RateUs opens the store page, marks the game rated and closes the popup.
            Assert.Contains("open url: market://details?id=com.mimeza.polar.lion.sim", w.Do("click RateUs"));
            Assert.True(UserData.isRated);
            Assert.False(Shown("RatePopup"));
        });
        Run(w =>
        {
            // With two starts already counted, one level is enough to reach the third.
            UserData.countForRate = 2;
            w.PlayLevel();
            // Answering NO also marks the game rated, so the popup will not return.
            w.Do("contact Player Parking", "wait 2", "click NO");
            Assert.True(UserData.isRated);
            Assert.False(Shown("RatePopup"));
        });
        Run(w =>
        {
            UserData.countForRate = 2;
            w.PlayLevel();
            // Later closes the popup but leaves the game unrated.
            w.Do("contact Player Parking", "wait 2", "click YES", "click Later");
            Assert.False(UserData.isRated);
            Assert.False(Shown("RatePopup"));
        });
        Run(w =>
        {
            UserData.countForRate = 2;
            // An earlier rating suppresses the popup even on a third start.
            UserData.isRated = true;
            w.PlayLevel();
            w.Do("contact Player Parking", "wait 2");
            Assert.False(Shown("RatePopup"));
        });
    }

    [Fact]
    public void Pause_stops_time_and_music_saves_the_control_choice_and_Home_returns_to_the_menus()
    {
        string folder = NewFolder();
        Run(w =>
        {
            w.PlayLevel();
            // Pause stops time and the music; the time label must stay the same through five
            // paused seconds.
            w.Do("click Pause");
            Assert.Equal(0f, Time.timeScale);
            Assert.False(SoundManager.Instance.BackgroundSource.isPlaying);
            string timeLeft = Text("GameplayUI", "timeLbl");
            w.Do("click Tilt");
            // The chosen control is highlighted green and the other goes back to white. After
            // Resume, only the chosen control's panel is shown.
            Assert.Equal(Color.green.ToString(), Find("Tilt").GetComponent<UISprite>().color.ToString());
            Assert.Equal(Color.white.ToString(), Find("Buttons").GetComponent<UISprite>().color.ToString());
            w.Do("wait 5", "click Resume");
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal(timeLeft, Text("GameplayUI", "timeLbl"));
            Assert.True(Shown("TiltControl"));
            Assert.False(Shown("ButtonsControl"));
            Assert.True(SoundManager.Instance.BackgroundSource.isPlaying);
            w.Do("click Pause", "click Home", "wait 3");
            Assert.Equal("Menus", Application.loadedLevelName);
            Assert.True(Shown("EpisodeMenu"));
        }, folder);
        Run(w =>
        {
            // The second start only loads the save; 3 is the stored value for the tilt choice made
            // in the first run.
            w.Do();
            Assert.Equal(3, UserData.userControl);
        }, folder);
    }

    [Fact]
    public void Driving_buttons_set_the_controls_and_the_tilt_panel_steers_past_its_dead_zone()
    {
        Run(w =>
        {
            w.PlayLevel();
            w.Do("click AccelPress", "click ReversePress", "click HandBrakePress");
            Assert.True(DrivingInput.isAccel && DrivingInput.isReverse && DrivingInput.handBrake);
            w.Do("click AccelRelease", "click ReverseRelease", "click HandBrakeRelease");
            Assert.False(DrivingInput.isAccel || DrivingInput.isReverse || DrivingInput.handBrake);
            // In button mode, steering ramps up while Left is held: after 0.2 seconds it is
            // already past -0.05. Releasing sets it straight back to 0.
            w.Do("click Pause", "click Buttons", "click Resume", "click LeftPress", "wait 0.2");
            Assert.True(DrivingInput.steer < -0.05f);
            w.Do("click LeftRelease");
            Assert.Equal(0f, DrivingInput.steer);
            w.Do("click RightPress");
            Assert.True(DrivingInput.steer > 0);
            // In tilt mode, a tilt of 0.5 passes straight through to steer, while 0.05 falls
            // inside the dead zone and gives 0.
            w.Do("click RightRelease", "click Pause", "click Tilt", "click Resume", "tilt 0.5");
            Assert.Equal(0.5f, DrivingInput.steer);
            w.Do("tilt 0.05");
            Assert.Equal(0f, DrivingInput.steer);
        });
    }

    [Fact]
    public void Joystick_walks_runs_walks_back_and_turns_the_lion_and_Attack_resets()
    {
        Run(w =>
        {
            w.PlayLevel();
            // Each row gives a joystick y, the animation expected, and the z distance covered in
            // one second. For example, y 0.5 runs 2.5 units, and y -0.2 walks back 0.16, matched
            // to two decimals.
            foreach (var (y, animation, speed) in new[] { (0.2f, "IsWalk", 0.6f), (0.5f, "IsRun", 2.5f), (-0.2f, "IsWalkBack", -0.16f) })
            {
                w.Do("joystick 0 " + y);
                float from = Player.transform.position.z;
                w.Do("wait 1");
                Assert.True(Bool(Player, animation));
                Assert.Equal(speed, Player.transform.position.z - from, 2);
            }
            Assert.False(Shown("JoystickPanel"));
            // A strong sideways push with little forward input turns the lion about 25 degrees in
            // one second.
            w.Do("joystick 0.5 0.05");
            float heading = Player.transform.eulerAngles.y;
            w.Do("wait 1");
            Assert.Equal(25f, Player.transform.eulerAngles.y - heading, 1);
            // Attack stays set for under 1.1 seconds and then returns the lion to idle.
            w.Do("joystick 0 0", "click Attack");
            Assert.True(Bool(Player, "IsAttack"));
            w.Do("wait 1.1");
            Assert.False(Bool(Player, "IsAttack"));
            Assert.True(Bool(Player, "IsIdle"));
        });
    }

    [Fact]
    public void Props_add_coins_the_prey_is_knocked_away_and_the_Cone_ends_in_a_game_over_that_the_next_level_leaves()
    {
        Run(w =>
        {
            UserData.unlockedLevel[0] = 7;
            w.PlayLevel(8);
            // The hydrant and barrel together add 10 coins to the starting 1000.
            w.Do("contact Player Hydrint", "contact Player Barrel");
            Assert.Equal(1010, UserData.totalCoins);
            var prey = Find("Deer");
            // After the deer is hit, it stops animating and colliding and gets a force. It is
            // turned to face directly away from the player, to within 0.001 between unit vectors.
            w.Do("wait 1.1", "contact Player Deer", "wait 0.5");
            Assert.False(prey.GetComponent<Animator>().enabled);
            Assert.False(prey.GetComponent<Collider>().enabled);
            Assert.NotEqual(0f, prey.GetComponent<Rigidbody>().addedForce.magnitude);
            Vector3 away = (prey.transform.position - Player.transform.position).normalized, facing = prey.transform.rotation * Vector3.forward;
            Assert.True(Vector3.Distance(away, facing) < 0.001f, facing + " faces away along " + away);
            // The cone ends the run in a game over, with the player's EmptyBody child turned off
            // its rest angle.
            w.Do("wait 2", "contact Player Cone", "wait 1");
            Assert.True(GameManager.Instance.isGameOver);
            Assert.True(Bool(Player, "IsGameOver"));
            Assert.NotEqual(0f, Player.transform.FindChild("EmptyBody").localEulerAngles.y);
            // A restart must clear the game-over state, so running works again, and no exception
            // may have been printed during the run.
            w.Do("click Pause", "click PauseMenu/Restart", "wait 3", "joystick 0 0.5", "wait 1");
            Assert.True(Bool(Player, "IsRun"));
            Assert.False(Bool(Player, "IsGameOver"));
            Assert.DoesNotContain("Exception", w.Printed);
        });
    }

    [Fact]
    public void Camera_steps_its_view_and_the_minimap_follows_the_player_with_the_parking_marker_inside_its_view()
    {
        Run(w =>
        {
            // Reaches level 1 through the menus: the first Play leaves the main menu and the
            // second leaves the vehicle menu.
            w.Do("click Play", "click Play", "click Episode1", "click Level1", "wait 1");
            var map = Find("MapCamera").GetComponent<Camera>();
            Assert.False(map.enabled);
            // The Camera button steps the follow view to the next one in its cycle.
            Assert.Contains("camera: view MouseOrbit", w.Do("click Camera"));
            w.Do("wait 2", "joystick 0.3 0.5", "wait 2");
            // The map camera starts disabled and is enabled after about five seconds of play.
            Assert.True(map.enabled);
            Vector3 player = Player.transform.position;
            foreach (var marker in new[] { "MapCamera", "PlayerMarker" })
            {
                // The map camera and the player marker follow the player in x and z, to two
                // decimals.
                Assert.Equal(player.x, Find(marker).transform.position.x, 2);
                Assert.Equal(player.z, Find(marker).transform.position.z, 2);
            }
            // The parking marker must project inside the map camera's view, with 0.001 of slack at
            // each edge.
            Vector3 parking = map.WorldToViewportPoint(Find("ParkingMarker").transform.position);
            Assert.InRange(parking.x, -0.001f, 1.001f);
            Assert.InRange(parking.y, -0.001f, 1.001f);
        });
    }
}
