/*
 * Main menu for the drum game, fixed to portrait. OnCreate inflates the layout, binds the buttons
 * and a linear layout, wires each button to open the options screen or a difficulty's selection
 * screen, and appends a large ad banner. The banner is resumed, paused and destroyed along with
 * the activity. Whenever window focus changes, the medium and hard buttons are locked or unlocked
 * from the highest level reached, so progress made on other screens shows on return.
 */
using Android.App;
using Android.OS;
using System;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Graphics.Drawables;
using Android.Content.PM;
using Android.Animation;
using Android.Views.Animations;
using Java.Security.Cert;
using Android.Provider;

using Android.Gms.Ads;




namespace SpeedDrums
{
    [Activity(Label = "Speed drums", MainLauncher = true, Icon = "@drawable/drums", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : Activity
    {
        Button btnExit, btnOptions, btnEasyGame, btnMediumGame, btnHardGame;
        AdView ad;
        LinearLayout layout;

        /// <summary>
        /// Order matters: FindViews fills the fields that HandleEvents and LoadBanner then
        /// dereference.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.main);

            FindViews();
            HandleEvents();
            LoadBanner();
        }

        /// <summary>
        /// The banner is built in code and added after the views already in the linear layout. Its
        /// unit id comes from string resources.
        /// </summary>
        void LoadBanner()
        {
            ad = new AdView(this);
            ad.AdSize = AdSize.LargeBanner;
            ad.AdUnitId = Resources.GetString(Resource.String.Banner_Ad_Unit_ID);

            var adRequestBuilder = new AdRequest.Builder();
            ad.LoadAd(adRequestBuilder.Build());

            layout.AddView(ad);
        }

        /// <summary>
        /// Runs on both gaining and losing focus, so the lock state is recomputed each time, e.g.
        /// after coming back from a game screen.
        /// </summary>
        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);

            SetLockedLevels();
        }

        protected override void OnResume()
        {
            if (ad != null)
                ad.Resume();

            base.OnResume();
        }

        protected override void OnPause()
        {
            if (ad != null)
                ad.Pause();

            base.OnPause();
        }

        /// <summary>
        /// Destroys the banner so its resources are released with the activity.
        /// </summary>
        protected override void OnDestroy()
        {
            if (ad != null)
                ad.Destroy();

            base.OnDestroy();
        }

        void SetLockedLevels()
        {
            // Resets both buttons to unlocked defaults first, so repeated calls never append "
            // (locked)" twice.
            btnMediumGame.Enabled = btnHardGame.Enabled = true;
            btnMediumGame.Text = "I feel mediocre";
            btnHardGame.Text = "Plz kill me";

            // Example: HighestLevel 7 leaves medium enabled while hard reads "Plz kill me
            // (locked)" and is disabled. HighestLevel 11 or more unlocks both.
            if (UserSettings.HighestLevel < 6) //need to get over level 5 for mediocre mode, level 10 for hard mode
            {
                btnMediumGame.Text += " (locked)";
                btnMediumGame.Enabled = false;
            }

            if (UserSettings.HighestLevel < 11)
            {
                btnHardGame.Text += " (locked)";
                btnHardGame.Enabled = false;
            }
        }

        void FindViews()
        {
            btnExit = FindViewById<Button>(Resource.Id.btnExit);
            btnOptions = FindViewById<Button>(Resource.Id.btnOptions);
            btnEasyGame = FindViewById<Button>(Resource.Id.btnEasyGame);
            btnMediumGame = FindViewById<Button>(Resource.Id.btnMediumGame);
            btnHardGame = FindViewById<Button>(Resource.Id.btnHardGame);

            layout = FindViewById<LinearLayout>(Resource.Id.linear_layout);
        }

        void HandleEvents()
        {
            btnExit.Click += BtnExit_Click;
            btnOptions.Click += BtnOptions_Click;
            btnEasyGame.Click += BtnEasyGame_Click;
            btnMediumGame.Click += BtnMediumGame_Click;
            btnHardGame.Click += BtnHardGame_Click;
        }

        void BtnOptions_Click(object sender, EventArgs e)
        {
            Intent i = new Intent(this, typeof(ActivityOptions));
            StartActivity(i);
        }

        void BtnHardGame_Click(object sender, EventArgs e)
        {
            Intent i = new Intent(this, typeof(ActivityHardGameSelection));
            StartActivity(i);
        }

        void BtnMediumGame_Click(object sender, EventArgs e)
        {
            Intent i = new Intent(this, typeof(ActivityMediumGameSelection));
            StartActivity(i);
        }

        void BtnEasyGame_Click(object sender, EventArgs e)
        {
            Intent i = new Intent(this, typeof(ActivityEasyGameSelection));
            StartActivity(i);
        }

        void BtnExit_Click(object sender, EventArgs e)
        {
            // Kills the whole process rather than finishing this activity, so any other activities
            // in the process end as well.
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }
    }
}
