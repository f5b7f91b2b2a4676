/*
 * Drives the drum game through the stub phone: tests click their way to a level by view id names,
 * touch pads, then check the top label, lines of the screen text, Output and UserSettings. Pads
 * are told apart by the colour of the ovals the game view last drew, so a lit pad is any pad that
 * is not white. Once touched, the game moves on by itself, so tests wait with WaitFor, PlayUntil
 * or a sleep before reading.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Xunit;

namespace SpeedDrums.Tests
{
    public class GameTests : PhoneTest
    {
        /// <summary>
        /// The colour of an unlit pad as the screen text writes it, since ovals are listed by paint
        /// colour.
        /// </summary>
        const string White = "#FFFFFF";

        /// <summary>
        /// Starting again first lets one test open several levels in a row; Phone.Click throws when
        /// no view with that id name is on the top screen.
        /// </summary>
        static void OpenLevel(string tier, string level)
        {
            Start();
            Phone.Click(tier);
            Phone.Click(level);
        }

        /// <summary>
        /// Read before and after a sleep, an unchanged count shows that no further pad lit in
        /// between.
        /// </summary>
        int PadsLit() => Regex.Matches(Output, "Removing sequence").Count;

        [Fact]
        public void A_level_shows_its_picture_under_tiles_and_lights_pads_after_the_first_touch()
        {
            OpenLevel("btnEasyGame", "l1Button");
            Assert.Equal("GameActivity", Label);
            // Before the first touch, the game view draws the back w2 bitmap, six white ovals, 25
            // rectangles and six Start texts.
            Assert.Equal("  GameListview imageView1 bitmaps back w2; ovals #FFFFFF #FFFFFF #FFFFFF #FFFFFF #FFFFFF #FFFFFF; rects 25; texts Start Start Start Start Start Start",
                Line("imageView1"));
            Assert.DoesNotContain("sound:", Output);

            TouchPad(3);
            Assert.Contains("sound: Kick1", Output);
            Assert.Equal(1, UserSettings.TotalGamesPlayed);
            Assert.DoesNotContain("texts", Line("imageView1"));

            // A lit pad fades from white towards black.
            WaitFor(() => Pads(Phone.Screen()).Any(pad => pad != White));
            Assert.Equal(1, PadsLit());
            int lit = Array.FindIndex(Pads(Phone.Screen()), pad => pad != White);
            // Substring(1, 2) is the red byte of the #RRGGBB text, so #C0C0C0 reads as 192; this
            // value must fall within 300 ms.
            int first = Convert.ToInt32(Pads(Phone.Screen())[lit].Substring(1, 2), 16);
            Thread.Sleep(300);
            Assert.True(Convert.ToInt32(Pads(Phone.Screen())[lit].Substring(1, 2), 16) < first);
        }

        [Fact]
        public void Each_tier_has_its_grid_and_pads()
        {
            UserSettings.HighestLevel = 15;
            OpenLevel("btnEasyGame", "l2Button");
            // Easy level 1 has 25 tiles in the other tests, so the tile count grows with the level
            // as well as with the tier.
            Assert.Equal(50, Tiles());
            OpenLevel("btnMediumGame", "l5Button");
            Assert.Equal(70, Tiles());
            Assert.Contains("bitmaps m1_back w25;", Line("imageView1"));
            OpenLevel("btnHardGame", "l3Button");
            Assert.Equal(100, Tiles());
            Assert.Contains("bitmaps back_diff w13; ovals #FF0000 #FFFF00 #00FF00 #00FFFF #0000FF #FF00FF;", Line("imageView1"));
        }

        [Fact]
        public void Medium_pads_swap_colours_a_quarter_of_the_way_through()
        {
            UserSettings.HighestLevel = 6;
            OpenLevel("btnMediumGame", "l1Button");
            TouchPad(0);

            // 70 tiles at Speed 5: the first swap comes at tick 20 + 17 * 5.
            PlayUntil(() => Pads(Phone.Screen()).Count(pad => pad == "#000000") >= 3);
            // 17 is 70 / 4 rounded down; with a pad every 5 ticks from tick 20, tick 105 brings
            // the 18th pad, so 18 pads have lit by the time three pads turn black.
            Assert.Equal(18, PadsLit());
            Assert.Equal("GameActivity", Label);
        }

        [Fact]
        public void Tapping_every_lit_pad_in_time_wins_and_unlocks_the_next_level()
        {
            OpenLevel("btnEasyGame", "l1Button");
            TouchPad(0);
            PlayUntil(() => Label == "ActivityWin");

            Assert.Matches("sound: You_Win[12]", Output);
            // One pad lights for each of level 1's 25 tiles, and winning level 1 sets HighestLevel
            // to 2.
            Assert.Equal(25, PadsLit());
            Assert.Equal(2, UserSettings.HighestLevel);
            Assert.Equal("  ImageView imageView w2", Line("imageView"));

            // The game marks itself for a fresh start just after it opens the win screen.
            Thread.Sleep(200);
            Phone.Click("closeBtn");
            Assert.Equal("GameActivity", Label);
            Assert.Equal(25, Tiles());
            Assert.Contains("texts Start", Line("imageView1"));

            Phone.Back();
            // The line has no disabled suffix, because Describe adds one only for a disabled view,
            // so level 2 is now open while Medium stays locked.
            Assert.Equal("  Button l2Button \"Level 2\"", Line("l2Button"));
            Phone.Up();
            Assert.EndsWith("(locked)\" disabled", Line("btnMediumGame"));
        }

        [Fact]
        public void A_wrong_pad_or_a_missed_one_loses_before_another_pad_lights()
        {
            UserSettings.HighestLevel = 4;
            OpenLevel("btnEasyGame", "l1Button");
            TouchPad(0);
            // After one tile is cleared, any pad that is still white is the wrong one to touch.
            PlayUntil(() => Tiles() == 24);
            int padsLit = PadsLit();
            int unlit = Array.FindIndex(Pads(Phone.Screen()), pad => pad == White);
            TouchPad(unlit);

            WaitFor(() => Label == "ActivityLose");
            Assert.Matches("sound: You_lose[123]", Output);
            Assert.Matches("^  ImageView imageView loser[123]$", Line("imageView"));
            Assert.Equal(4, UserSettings.HighestLevel);
            Thread.Sleep(500);
            Assert.Equal(padsLit, PadsLit());

            Phone.Click("imageView");
            Assert.Equal("GameActivity", Label);
            Assert.Equal(25, Tiles());

            // The first pad lights at tick 20 and is missed once its 15 ticks are up.
            TouchPad(0);
            WaitFor(() => Label == "ActivityLose");
            padsLit = PadsLit();
            Thread.Sleep(500);
            Assert.Equal(padsLit, PadsLit());
            Phone.Click("closeBtn");
            Assert.Equal("GameActivity", Label);
            Assert.Contains("texts Start", Line("imageView1"));
        }

        [Fact]
        public void The_advert_opens_over_the_fresh_game_after_every_fifth_game_from_the_tenth()
        {
            // The second touch lands before the first pad lights at tick 20, so it hits a wrong
            // pad; the sleep matches the win test's wait before closeBtn.
            void LoseAGame()
            {
                TouchPad(0);
                TouchPad(0);
                WaitFor(() => Label == "ActivityLose");
                Thread.Sleep(200);
                Phone.Click("closeBtn");
            }

            // Each game counts one on its first touch, so 4 becomes 5 and no advert shows; below,
            // 9 becomes 10, the first game that gets an advert.
            UserSettings.TotalGamesPlayed = 4;
            OpenLevel("btnEasyGame", "l1Button");
            LoseAGame();
            Assert.Equal("GameActivity", Label);

            UserSettings.TotalGamesPlayed = 9;
            LoseAGame();
            Assert.Equal("ActivityAd", Label);
            Assert.Contains("  AdView MediumRectangle ca-app-pub-3940256099942544/6300978111", Phone.Screen());
            Phone.Click("btnBack");
            Assert.Equal("GameActivity", Label);
            Assert.Equal(25, Tiles());
        }

        [Fact]
        public void The_sound_effects_box_silences_the_game()
        {
            Start();
            Phone.Click("btnOptions");
            // Each click toggles the box, so the second visit below turns sound effects back on.
            Phone.Click("chkSoundFx");
            Phone.Up();
            Phone.Click("btnEasyGame");
            Phone.Click("l1Button");
            TouchPad(0);
            Assert.DoesNotContain("sound:", Output);

            Phone.Back();
            Phone.Up();
            Phone.Click("btnOptions");
            Phone.Click("chkSoundFx");
            Phone.Up();
            Phone.Click("btnEasyGame");
            Phone.Click("l1Button");
            TouchPad(0);
            Assert.Contains("sound: Kick1", Output);
        }

        [Fact]
        public void Leaving_the_game_stops_its_timer()
        {
            OpenLevel("btnEasyGame", "l1Button");
            TouchPad(0);
            WaitFor(() => PadsLit() == 1);
            // A second after Back has finished the game and shown the level list, still only one
            // pad has lit.
            Phone.Back();
            Assert.Equal("Easy level: the animal kingdom", Label);

            Thread.Sleep(1000);
            Assert.Equal(1, PadsLit());
        }
    }
}
