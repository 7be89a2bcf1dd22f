/*
 * Checks that game progress survives a restart: one fresh world sets UserData fields and saves, a
 * second world on the same save folder reads them back, and a junk save file leaves the defaults.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ProgressTests
{
    [Fact]
    public void Progress_saved_by_UserData_is_what_the_game_reads_when_it_starts_again()
    {
        // Both runs share this folder, so the second world finds the file the first one saved.
        string folder = World.NewFolder();
        World.Run(w =>
        {
            UserData.totalCoins = 4321;
            UserData.isSound = false;
            UserData.isAdsRemoved = true;
            UserData.unlockedEpisodes[1] = true;
            UserData.unlockedLevel[0] = 5;
            UserData.unlockedVehicles[3] = true;
            UserData.userControl = 3;
            UserData.isRated = true;
            UserData.Instance.SaveData();
        }, folder);
        World.Run(w =>
        {
            w.Do();
            Assert.Equal(4321, UserData.totalCoins);
            Assert.False(UserData.isSound);
            Assert.True(UserData.isAdsRemoved);
            // Episode 0 and vehicle 0 start unlocked, so each expected array is the defaults plus
            // what the first run set.
            Assert.Equal(new[] { true, true }, UserData.unlockedEpisodes);
            Assert.Equal(new[] { 5, 0 }, UserData.unlockedLevel);
            Assert.Equal(new[] { true, false, false, true, false }, UserData.unlockedVehicles);
            Assert.Equal(3, UserData.userControl);
            Assert.True(UserData.isRated);
            Assert.Equal("4321", World.Text("MainMenu", "coinsLbl"));
        }, folder);
    }

    [Fact]
    public void A_damaged_save_file_leaves_the_defaults()
    {
        string folder = World.NewFolder();
        Directory.CreateDirectory(folder);
        File.WriteAllBytes(folder + GameConstants.fileName, new byte[] { 1, 2, 3 });
        World.Run(w =>
        {
            w.Do();
            // Three bytes are not a usable save, so the defaults stay: 1000 coins, sound on, only
            // vehicle 0 unlocked.
            Assert.Equal(1000, UserData.totalCoins);
            Assert.True(UserData.isSound);
            Assert.Equal(new[] { true, false, false, false, false }, UserData.unlockedVehicles);
        }, folder);
    }
}
