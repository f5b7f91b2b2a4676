/*
 * Maps each gameType string to a GameListview.Settings object. The fifteen known strings give
 * Level values 1 to 15 in order: Easy 1 to 5, Medium 6 to 10, Hard 11 to 15. The selection screens
 * use those same numbers as the HighestLevel needed to unlock each button. Medium levels set
 * SwitchColorOvals, Hard levels set ColorOvals, and Easy sets neither. YCountMask rises from 5 to
 * 7 to 10 across the tiers. Any other string, including null, returns a new Settings object with
 * none of these fields set.
 */
namespace SpeedDrums
{
    public static class GameGenerator
    {
        public static GameListview.Settings GetSettings(string gameType)
        {
            var result = new GameListview.Settings();
            // Comparisons are exact and case-sensitive; for example, "easygame1" matches no
            // branch.
            if (gameType == "EasyGame1")
            {
                // Across the tiers Speed drops from 6 to 2 and VisibleTime from 15 to 8 at the
                // lowest, and within a tier neither value ever rises.
                result.Speed = 6;
                result.VisibleTime = 15;
                result.XCountMask = 5;
                result.YCountMask = 5;
                result.WinImage = Resource.Drawable.w2;
                result.Background = Resource.Drawable.back;
                // This Level number is the value the Easy selection screen compares against
                // HighestLevel; EasyGame2's Level 2 is its unlock threshold.
                result.Level = 1;
            }
            else if (gameType == "EasyGame2")
            {
                result.Speed = 5;
                result.VisibleTime = 13;
                // From EasyGame2 on, XCountMask stays at 10 in every level.
                result.XCountMask = 10;
                result.YCountMask = 5;
                result.WinImage = Resource.Drawable.w3;
                result.Background = Resource.Drawable.back;
                result.Level = 2;
            }
            else if (gameType == "EasyGame3")
            {
                result.Speed = 5;
                result.VisibleTime = 10;
                result.XCountMask = 10;
                result.YCountMask = 5;
                result.WinImage = Resource.Drawable.w4;
                result.Background = Resource.Drawable.back;
                result.Level = 3;
            }
            else if (gameType == "EasyGame4")
            {
                result.Speed = 5;
                result.VisibleTime = 10;
                result.XCountMask = 10;
                result.YCountMask = 5;
                result.WinImage = Resource.Drawable.w5;
                result.Background = Resource.Drawable.back;
                result.Level = 4;
            }
            else if (gameType == "EasyGame5")
            {
                result.Speed = 4;
                result.VisibleTime = 9;
                result.XCountMask = 10;
                result.YCountMask = 5;
                result.WinImage = Resource.Drawable.w6;
                result.Background = Resource.Drawable.back;
                result.Level = 5;
            }
            else if (gameType == "MediumGame1")
            {
                // Medium levels differ from Easy by this flag, YCountMask 7 and the m1_back
                // background.
                result.SwitchColorOvals = true;
                result.Speed = 5;
                result.VisibleTime = 10;
                result.XCountMask = 10;
                result.YCountMask = 7;
                result.WinImage = Resource.Drawable.w21;
                result.Background = Resource.Drawable.m1_back;
                // Level 6 has no threshold, since it is the always-open first Medium button;
                // MediumGame2 to 5 use 7 to 10.
                result.Level = 6;
            }
            else if (gameType == "MediumGame2")
            {
                result.SwitchColorOvals = true;
                result.Speed = 4;
                result.VisibleTime = 10;
                result.XCountMask = 10;
                result.YCountMask = 7;
                result.WinImage = Resource.Drawable.w22;
                result.Background = Resource.Drawable.m1_back;
                result.Level = 7;
            }
            else if (gameType == "MediumGame3")
            {
                result.SwitchColorOvals = true;
                result.Speed = 4;
                result.VisibleTime = 9;
                result.XCountMask = 10;
                result.YCountMask = 7;
                result.WinImage = Resource.Drawable.w23;
                result.Background = Resource.Drawable.m1_back;
                result.Level = 8;
            }
            else if (gameType == "MediumGame4")
            {
                result.SwitchColorOvals = true;
                result.Speed = 4;
                result.VisibleTime = 9;
                result.XCountMask = 10;
                result.YCountMask = 7;
                result.WinImage = Resource.Drawable.w24;
                result.Background = Resource.Drawable.m1_back;
                result.Level = 9;
            }
            else if (gameType == "MediumGame5")
            {
                result.SwitchColorOvals = true;
                result.Speed = 4;
                // The only Medium level with VisibleTime 8.
                result.VisibleTime = 8;
                result.XCountMask = 10;
                result.YCountMask = 7;
                result.WinImage = Resource.Drawable.w25;
                result.Background = Resource.Drawable.m1_back;
                result.Level = 10;
            }
            else if (gameType == "HardGame1")
            {
                // Hard levels set ColorOvals instead of SwitchColorOvals and use a 10 by 10 mask.
                // For example, "HardGame3" gives Speed 3, VisibleTime 10 and Level 13, so its
                // button opens once HighestLevel is 13 or more.
                result.ColorOvals = true;
                result.Speed = 4;
                result.VisibleTime = 10;
                result.XCountMask = 10;
                result.YCountMask = 10;
                result.WinImage = Resource.Drawable.w11;
                result.Background = Resource.Drawable.back_diff;
                result.Level = 11;
            }
            else if (gameType == "HardGame2")
            {
                result.ColorOvals = true;
                result.Speed = 4;
                result.VisibleTime = 10;
                result.XCountMask = 10;
                result.YCountMask = 10;
                result.WinImage = Resource.Drawable.w12;
                result.Background = Resource.Drawable.back_diff;
                result.Level = 12;
            }
            else if (gameType == "HardGame3")
            {
                result.ColorOvals = true;
                result.Speed = 3;
                result.VisibleTime = 10;
                result.XCountMask = 10;
                result.YCountMask = 10;
                result.WinImage = Resource.Drawable.w13;
                result.Background = Resource.Drawable.back_diff;
                result.Level = 13;
            }
            else if (gameType == "HardGame4")
            {
                result.ColorOvals = true;
                result.Speed = 3;
                result.VisibleTime = 10;
                result.XCountMask = 10;
                result.YCountMask = 10;
                result.WinImage = Resource.Drawable.w14;
                result.Background = Resource.Drawable.back_diff;
                result.Level = 14;
            }
            else if (gameType == "HardGame5")
            {
                result.ColorOvals = true;
                // HardGame5 has the lowest Speed of any level, 2.
                result.Speed = 2;
                result.VisibleTime = 9;
                result.XCountMask = 10;
                result.YCountMask = 10;
                result.WinImage = Resource.Drawable.w15;
                result.Background = Resource.Drawable.back_diff;
                result.Level = 15;
            }
            // Reached both by matched and unmatched strings; the caller can't tell them apart
            // except by the default field values.
            return result;
        }
    }
}
