/*
 * Checks the fifteen-level table returned by GameGenerator.GetSettings and the tick-by-tick
 * behaviour of a single lit Oval pad.
 */
using Xunit;

namespace SpeedDrums.Tests
{
    public class RulesTests
    {
        [Fact]
        public void Levels_run_1_to_15_and_never_speed_down_within_a_tier()
        {
            string[] tiers = { "Easy", "Medium", "Hard" };
            int[] tiles = { 50, 70, 100 };
            for (int tier = 0; tier < 3; tier++)
            {
                var previous = GameGenerator.GetSettings(tiers[tier] + "Game1");
                for (int game = 1; game <= 5; game++)
                {
                    var settings = GameGenerator.GetSettings(tiers[tier] + "Game" + game);
                    Assert.Equal(tier * 5 + game, settings.Level);
                    // Each tier's grid has a fixed tile count, except easy game 1, which has 25.
                    Assert.Equal(tier == 0 && game == 1 ? 25 : tiles[tier], settings.XCountMask * settings.YCountMask);
                    Assert.Equal(tier == 1, settings.SwitchColorOvals);
                    Assert.Equal(tier == 2, settings.ColorOvals);
                    // The first pass compares game 1 with itself, so the real check begins at game
                    // 2.
                    Assert.True(settings.Speed <= previous.Speed && settings.VisibleTime <= previous.VisibleTime);
                    previous = settings;
                }
            }

            // Names are case-sensitive, and a name that isn't recognised gives Level 0.
            Assert.Equal(0, GameGenerator.GetSettings("easygame1").Level);
        }

        [Fact]
        public void A_lit_pad_fades_in_whole_steps_and_is_missed_one_tick_after_its_time()
        {
            var pad = new Oval(0, 0, 10, 10, new Color(255, 255, 255), new Color(0, 0, 0));
            // An unlit pad never reports a miss.
            Assert.False(pad.UpdateSequence());
            Assert.True(pad.Click());

            pad.ActivateSequence(20);
            for (int tick = 1; tick <= 20; tick++)
                Assert.False(pad.UpdateSequence());
            // After 20 ticks each channel is 255 − 20 × 12 = 15, a whole step of 12 per tick,
            // since 255 / 20 is not a whole number.
            Assert.Equal("#0F0F0F", pad.Shape.Paint.Hex);
            // The 21st tick, one past the activated time, reports the miss.
            Assert.True(pad.UpdateSequence());

            // Clicking a missed pad restores its first color and returns it to the unlit behaviour
            // checked at the start.
            Assert.False(pad.Click());
            Assert.Equal("#FFFFFF", pad.Shape.Paint.Hex);
            Assert.False(pad.UpdateSequence());
            Assert.True(pad.Click());
        }
    }
}
