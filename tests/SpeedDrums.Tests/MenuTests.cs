/*
 * Drives the app's screens through the PhoneTest harness and checks three things: which tier and
 * level buttons are locked, how saved UserSettings values unlock them, and how the options screen
 * edits those values. Tests set UserSettings before Start so the first screen reads them. Some
 * tests then change a setting mid-test, before Up or Back, to show that a screen re-reads it when
 * it regains focus. The exit test runs the program in a separate launcher process.
 */
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Android.App;
using Xunit;

namespace SpeedDrums.Tests
{
    public class MenuTests : PhoneTest
    {
        [Fact]
        public void The_main_menu_starts_with_medium_and_hard_locked()
        {
            Start();

            Assert.Equal("Speed drums", Label);
            Assert.Contains("Button btnEasyGame", Phone.Screen());
            Assert.Equal("  Button btnMediumGame \"I feel mediocre (locked)\" disabled", Line("btnMediumGame"));
            Assert.Equal("  Button btnHardGame \"Plz kill me (locked)\" disabled", Line("btnHardGame"));
            Assert.Contains("Button btnOptions", Phone.Screen());
            Assert.Contains("Button btnExit", Phone.Screen());
            Assert.Contains("  AdView LargeBanner ca-app-pub-3940256099942544/6300978111", Phone.Screen());

            // Clicking the disabled buttons must leave the main menu showing.
            Phone.Click("btnMediumGame");
            Phone.Click("btnHardGame");
            Assert.Equal("Speed drums", Label);
        }

        [Fact]
        public void Saved_progress_unlocks_the_tiers_each_time_the_menu_regains_focus()
        {
            // Medium's first game is level 6 and hard's is level 11 (tier × 5 + game, as
            // RulesTests checks), so a value of 6 unlocks only medium.
            UserSettings.HighestLevel = 6;
            Start();
            Assert.Equal("  Button btnMediumGame \"I feel mediocre\"", Line("btnMediumGame"));
            Assert.EndsWith("(locked)\" disabled", Line("btnHardGame"));

            Phone.Click("btnMediumGame");
            Assert.Equal("Medium level: cartoonz", Label);
            // The value is raised while the medium screen is open, so the hard button can only
            // unlock if the menu re-reads the setting when Up returns to it.
            UserSettings.HighestLevel = 11;
            Phone.Up();
            Assert.Equal("  Button btnHardGame \"Plz kill me\"", Line("btnHardGame"));
            Phone.Click("btnHardGame");
            Assert.Equal("Hard level: Celebrities", Label);

            Phone.Up();
            Phone.Click("btnOptions");
            // Reset zeroes HighestLevel, so both tiers are locked again on the way back.
            Phone.Click("btnReset");
            Phone.Click("btnBack");
            Assert.EndsWith("(locked)\" disabled", Line("btnMediumGame"));
            Assert.EndsWith("(locked)\" disabled", Line("btnHardGame"));
        }

        [Fact]
        public void Exit_ends_the_program()
        {
            // The exit runs in a child process driven by text commands on standard input, so
            // ending the program does not end the test run and its exit code can be checked.
            var start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Launcher.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using var launcher = Process.Start(start);
            launcher.StandardInput.WriteLine("click btnExit");
            launcher.StandardInput.WriteLine("screen");
            // Closing input ends the command stream, so the launcher can finish and ReadToEnd can
            // return.
            launcher.StandardInput.Close();
            // Output is read in full before WaitForExit, so a full output pipe cannot stall both
            // processes.
            string printed = launcher.StandardOutput.ReadToEnd();
            launcher.WaitForExit();

            // A single match means the screen command sent after the exit printed no second menu.
            Assert.Single(Regex.Matches(printed, "Speed drums"));
            Assert.Equal(0, launcher.ExitCode);
        }

        [Fact]
        public void Options_show_games_played_and_keep_the_sound_setting()
        {
            // Both values are set before Start, and HighestLevel 9 lets the reset below show a
            // change back to 0.
            UserSettings.TotalGamesPlayed = 7;
            UserSettings.HighestLevel = 9;
            Start();
            Phone.Click("btnOptions");
            Assert.Equal("Options", Label);
            Assert.Equal("  TextView lblGamesPlayed \"Games played: 7\"", Line("lblGamesPlayed"));
            // Sound effects start checked while music is disabled, and the click below must not
            // toggle music.
            Assert.EndsWith("\" checked", Line("chkSoundFx"));
            Assert.EndsWith("\" disabled", Line("chkMusic"));

            Phone.Click("chkMusic");
            Assert.EndsWith("\" disabled", Line("chkMusic"));
            // Unchecking sound effects stores the inverse flag, DisableSoundFX.
            Phone.Click("chkSoundFx");
            Assert.True(UserSettings.DisableSoundFX);

            // Restarting shows that the choice is read back from UserSettings rather than kept by
            // the screen.
            Start();
            Phone.Click("btnOptions");
            Assert.EndsWith("\"Sound effects\"", Line("chkSoundFx"));
            // Reset clears only progress: the games-played count and the sound flag survive.
            Phone.Click("btnReset");
            Assert.Equal(0, UserSettings.HighestLevel);
            Assert.Equal(7, UserSettings.TotalGamesPlayed);
            Assert.True(UserSettings.DisableSoundFX);

            Phone.Click("btnBack");
            Assert.Equal("Speed drums", Label);
            Phone.Click("btnOptions");
            // Up leaves the options screen the same way btnBack does.
            Phone.Up();
            Assert.Equal("Speed drums", Label);
        }

        [Theory]
        [InlineData("btnEasyGame", "Easy level: the animal kingdom", 2)]
        [InlineData("btnMediumGame", "Medium level: cartoonz", 7)]
        [InlineData("btnHardGame", "Hard level: Celebrities", 12)]
        public void Level_buttons_open_when_the_highest_level_reaches_their_game(string tier, string label, int level2)
        {
            // level2 is the tier's game-2 level number (2, 7 or 12), so one more unlocks Levels 1
            // to 3; for medium, 8 covers levels 6, 7 and 8 but not 9.
            UserSettings.HighestLevel = level2 + 1;
            Start();
            Phone.Click(tier);
            Assert.Equal(label, Label);
            Assert.Equal("  Button l1Button \"Level 1\"", Line("l1Button"));
            Assert.Equal("  Button l2Button \"Level 2\"", Line("l2Button"));
            Assert.Equal("  Button l3Button \"Level 3\"", Line("l3Button"));
            Assert.Equal("  Button l4Button \"Level 4 (locked)\" disabled", Line("l4Button"));
            Assert.Equal("  Button l5Button \"Level 5 (locked)\" disabled", Line("l5Button"));

            // Clicking a locked level stays on the level screen.
            Phone.Click("l4Button");
            Assert.Equal(label, Label);
            Phone.Click("l1Button");
            Assert.Equal("GameActivity", Label);
            // level2 + 3 reaches the tier's fifth level, which must unlock when Back returns to
            // the level screen.
            UserSettings.HighestLevel = level2 + 3;
            Phone.Back();
            Assert.Equal("  Button l5Button \"Level 5\"", Line("l5Button"));

            Phone.Click("backButton");
            Assert.Equal("Speed drums", Label);
            // Back and Up on the main menu leave it in place.
            Phone.Back();
            Phone.Up();
            Assert.Equal("Speed drums", Label);
        }
    }
}
