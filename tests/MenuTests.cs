/*
 * Starts the game at the menus through World's scripted commands and checks labels, panels, music
 * and saved user data. It covers sound, vehicles, episodes, levels, shop, store prices,
 * leaderboard, push notifications and the multimedia scene. A test that passes one NewFolder
 * result to two Runs saves in the first run and checks in the second that a new start reads it
 * back. A Do with no commands only starts the game.
 */
using UnityEngine;
using Xunit;
using static World;

public class MenuTests
{
    /// <summary>
    /// Read anew on each use, so it reflects the music source current at each check.
    /// </summary>
    static AudioSource Music => SoundManager.Instance.BackgroundSource;

    [Fact]
    public void Start_shows_the_saved_coins_and_sound_state_and_plays_the_menu_music()
    {
        string folder = NewFolder();
        Run(w =>
        {
            w.Do();
            Assert.Equal("1000", Text("MainMenu", "coinsLbl"));
            Assert.True(Shown("SoundON"));
            Assert.False(Shown("SoundOFF"));
            Assert.True(Music.isPlaying);
            Assert.Equal("MenuBackgroundSound", Music.clip.name);
            UserData.totalCoins = 640;
            // Saves explicitly, because the second Run reads from the same folder.
            UserData.Instance.SaveData();
        }, folder);
        Run(w =>
        {
            w.Do();
            Assert.Equal("640", Text("MainMenu", "coinsLbl"));
        }, folder);
    }

    [Fact]
    public void Sound_flips_and_is_saved_from_the_main_menu_and_from_the_pause_menu()
    {
        string folder = NewFolder();
        Run(w =>
        {
            // Sound toggles on every click. Off stops the music, shows SoundOFF and sets the
            // listener volume to 0; a second click turns music back on.
            w.Do("click Sound");
            Assert.False(UserData.isSound);
            Assert.False(Music.isPlaying);
            Assert.True(Shown("SoundOFF"));
            Assert.Equal(0f, AudioListener.volume);
            w.Do("click Sound");
            Assert.True(UserData.isSound);
            Assert.True(Music.isPlaying);
            w.PlayLevel();
            w.Do("click Pause", "click PauseMenu/Sound");
            Assert.False(UserData.isSound);
            Assert.True(Shown("SoundOFF"));
            w.Do("click PauseMenu/Sound");
            Assert.True(UserData.isSound);
            // Resume must not restart music that was turned off from the pause menu, and the off
            // state survives into the next start.
            w.Do("click PauseMenu/Sound", "click Resume");
            Assert.False(Music.isPlaying);
        }, folder);
        Run(w =>
        {
            w.Do();
            Assert.False(UserData.isSound);
            Assert.False(Music.isPlaying);
        }, folder);
    }

    [Fact]
    public void Vehicle_menu_wraps_around_and_shows_a_locked_vehicles_price()
    {
        Run(w =>
        {
            // From the first vehicle, Left wraps to index 4, shown as Vehicle5, which is locked at
            // 3000. Right wraps back to the unlocked first vehicle.
            w.Do("click Play", "click Left");
            Assert.Equal(4, UserData.currentVehicle);
            Assert.True(Shown("Vehicle5"));
            Assert.True(Shown("LockVehicle"));
            Assert.Equal("$3000", Text("LockVehicle", "priceLbl"));
            w.Do("click Right");
            Assert.Equal(0, UserData.currentVehicle);
            Assert.False(Shown("LockVehicle"));
        });
    }

    [Fact]
    public void Buying_a_vehicle_charges_its_price_after_confirmation_or_says_there_are_not_enough_coins()
    {
        string folder = NewFolder();
        Run(w =>
        {
            // Buy on a locked vehicle asks for confirmation first. No leaves coins and locks
            // unchanged.
            w.Do("click Play", "click Right", "click Buy");
            Assert.Equal("Do you want to unlock this vehicle?", Text("ConfirmationMessage", "messageLbl"));
            w.Do("click No");
            Assert.False(Shown("ConfirmationMessage"));
            Assert.Equal(1000, UserData.totalCoins);
            Assert.False(UserData.unlockedVehicles[1]);
            // Play on the locked vehicle brings back the confirmation, and Yes spends all 1000
            // coins on it.
            w.Do("click VehicleMenu/Play", "click Yes");
            Assert.Equal(0, UserData.totalCoins);
            Assert.True(UserData.unlockedVehicles[1]);
            Assert.Equal("0", Text("VehicleMenu", "coinsLbl"));
            // With 0 coins, Buy shows the not-enough message instead of a confirmation.
            w.Do("click Right", "click Buy");
            Assert.True(Shown("PopupMsg"));
            Assert.Equal("Not Enough Coins", Text("PopupMsg", "messageLbl"));
            Assert.False(Shown("ConfirmationMessage"));
            w.Do("click Ok");
            Assert.False(Shown("PopupMsg"));
        }, folder);
        Run(w =>
        {
            w.Do();
            Assert.Equal(0, UserData.totalCoins);
            Assert.True(UserData.unlockedVehicles[1]);
        }, folder);
    }

    [Fact]
    public void Episode_two_is_locked_with_its_price_and_bought_through_the_confirmation()
    {
        Run(w =>
        {
            // With the starting 1000 coins, the 2500 episode shows the not-enough message. At 3000
            // coins it asks to confirm, and Yes leaves 500.
            w.Do("click Play", "click Play");
            Assert.Equal("$2500", Text("EpisodeMenu", "episode2PriceLbl"));
            Assert.True(Shown("episode2Lock"));
            w.Do("click Episode2");
            Assert.Equal("Not Enough Coins", Text("PopupMsg", "messageLbl"));
            w.Do("click Ok");
            UserData.totalCoins = 3000;
            w.Do("click Episode2");
            Assert.Equal("Do you want to unlock this episode?", Text("ConfirmationMessage", "messageLbl"));
            w.Do("click Yes");
            Assert.Equal(500, UserData.totalCoins);
            Assert.True(UserData.unlockedEpisodes[1]);
            Assert.False(Shown("episode2Lock"));
            w.Do("click Episode1");
            Assert.True(Shown("LevelMenu"));
            Assert.False(Shown("EpisodeMenu"));
        });
    }

    [Fact]
    public void Level_menu_locks_follow_the_unlocked_level_and_an_unlocked_level_loads_the_city()
    {
        Run(w =>
        {
            UserData.unlockedLevel[0] = 2;
            w.Do("click Play", "click Play", "click Episode1");
            // Asserting null on this conditional fails with the text locked if the third level's
            // lock icon is showing.
            Assert.Null(Find("Level3").transform.FindChild("LockIcon").gameObject.activeSelf ? "locked" : null);
            Assert.True(Find("Level4").transform.FindChild("LockIcon").gameObject.activeSelf);
            // A locked level ignores the click, while an unlocked one shows Loading and opens the
            // City scene within a second.
            w.Do("click Level4");
            Assert.True(Shown("LevelMenu"));
            Assert.False(Shown("Loading"));
            w.Do("click Level3");
            Assert.True(Shown("Loading"));
            Assert.False(Shown("LevelMenu"));
            w.Do("wait 1");
            Assert.Equal("City", Application.loadedLevelName);
            // The third level starts the player at x 400 with a 60-second timer and 3 hits to
            // make, plus the game music; Loading is gone by three seconds in.
            Assert.Equal(new Vector3(400, 0, 0).ToString(), GameStartManager.PlayerVehicle.transform.position.ToString());
            Assert.Equal("60", Text("GameplayUI", "timeLbl"));
            Assert.Equal("3", Text("GameplayUI", "hitLbl"));
            Assert.Equal("GameBackgroundSound", Music.clip.name);
            Assert.True(Music.isPlaying);
            w.Do("wait 2");
            Assert.False(Shown("Loading"));
        });
    }

    [Fact]
    public void Shop_shows_packages_and_adds_coins_or_removes_ads_only_when_a_purchase_is_paid()
    {
        string folder = NewFolder();
        Run(w =>
        {
            w.Do("click Shop");
            Assert.Equal("1000", Text("Shop", "totalCoins"));
            Assert.Equal("0.99", Text("Buy1", "price"));
            Assert.Equal("+2000", Text("Buy5", "amount"));
            // Without a payment going through, the purchase prints not paid and adds nothing. Once
            // every SKU pays, the second package adds 500.
            Assert.Contains("not paid", w.Do("click Buy2"));
            Assert.Equal(1000, UserData.totalCoins);
            AndroidInAppPurchaseManager.PaymentGoesThrough = sku => true;
            w.Do("click Buy2");
            Assert.Equal(1500, UserData.totalCoins);
            // RemoveAd sets the flag and closes the shop. The second run then shows that no
            // interstitial plays after completing a level.
            w.Do("click Hide", "click RemoveAd");
            Assert.True(UserData.isAdsRemoved);
            Assert.False(Shown("AllMenus/Shop"));
        }, folder);
        Run(w =>
        {
            w.Do();
            Assert.Equal(1500, UserData.totalCoins);
            Assert.True(UserData.isAdsRemoved);
            w.PlayLevel();
            Assert.DoesNotContain("ads: interstitial", w.Do("contact Player Parking", "wait 3", "click Continue"));
        }, folder);
    }

    [Fact]
    public void Store_prices_replace_the_shown_ones_when_the_store_lists_them()
    {
        Run(w =>
        {
            AndroidInAppPurchaseManager.Listed.Add(new GoogleProductTemplate { SKU = MetaData.PACKAGE_KEYS[0], title = "Coins", price = "$1.09" });
            // The store's listed price replaces the shown one once the listing is read, some time
            // within 3.5 seconds.
            w.Do("wait 3.5", "click Shop");
            Assert.Equal("$1.09", Text("Buy1", "price"));
        });
    }

    [Fact]
    public void Leaderboard_connects_when_not_connected_and_shows_the_board()
    {
        Run(w =>
        {
            string first = w.Do("click LeaderBoard");
            Assert.Contains("google play: connected", first);
            Assert.Contains("google play: leaderboard YOUR_LEADERBOARD_ID", first);
            // The first click connects and opens the board; the second finds the connection
            // already made and only opens the board.
            Assert.DoesNotContain("connected", w.Do("click LeaderBoard"));
        });
    }

    [Fact]
    public void Push_notification_with_a_discount_is_stored_under_FreeCoin()
    {
        Run(w =>
        {
            // Only a discount entry is stored under FreeCoin; other data leaves it at 0.
            w.Do("notify actionSelected 2");
            Assert.Equal(0, PlayerPrefs.GetInt("FreeCoin"));
            w.Do("notify discount 50");
            Assert.Equal(50, PlayerPrefs.GetInt("FreeCoin"));
        });
    }

    [Fact]
    public void Multimedia_shows_the_sample_picture_and_the_preview_back_button_returns()
    {
        Run(w =>
        {
            w.Do();
            string screen = w.Do("load Multimedia");
            // The multimedia scene shows the sample image at 256x256 and draws a Back button.
            // After returning to Menus, that button is no longer drawn.
            Assert.Contains("SampleImage shows 256x256 picture", screen);
            Assert.Contains("drawn buttons: Back", screen);
            w.Do("click Back");
            Assert.Equal("Menus", Application.loadedLevelName);
            Assert.DoesNotContain("drawn buttons", w.Do("wait 0.1"));
        });
    }
}
