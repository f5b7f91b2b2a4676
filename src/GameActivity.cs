/*
 * Hosts a single game. It reads the "gameType" extra set by a selection screen, turns it into
 * settings with GameGenerator.GetSettings, and hands those settings and the surrounding layout to
 * the GameListview view. When the activity is destroyed, it calls Close on that view.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

namespace SpeedDrums
{
    [Activity(Label = "GameActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class GameActivity : Activity
    {
        GameListview imageView;
        LinearLayout layout;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Must come before SetContentView, as Android requires for window features.
            RequestWindowFeature(Android.Views.WindowFeatures.NoTitle);
            // Set before anything else in this activity uses UserSettings, so its stored values
            // can be read from here on.
            UserSettings.Context = Application.Context;

            SetContentView(Resource.Layout.GameMainActivity);

            FindViews();
            // A missing "gameType" extra makes GetSettings fall through to default settings.
            string gameType = Intent.Extras.GetString("gameType");
            imageView.GameSettings = GameGenerator.GetSettings(gameType);
            imageView.layout = layout;
        }

        private void FindViews()
        {
            imageView = FindViewById<GameListview>(Resource.Id.imageView1);
            layout = FindViewById<LinearLayout>(Resource.Id.layout);
        }

        protected override void OnDestroy()
        {
            // Called before base.OnDestroy, so the view is closed while the activity is still
            // being torn down.
            imageView.Close();
            base.OnDestroy();
        }
    }
}
