/*
 * An options screen that shows the persisted UserSettings flags as checkboxes, the total number of
 * games played, and a reset button. The init flag keeps the click handlers from writing settings
 * until OnCreate has filled in the controls. After that, each click stores the checkbox state
 * straight into UserSettings. Reset sets HighestLevel to 0, which locks levels 2 to 5 on every
 * selection screen the next time it gains focus.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Content;

namespace SpeedDrums
{
    [Activity(Label = "Options", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ActivityOptions : Activity
    {
        CheckBox chkMusic;
        CheckBox chkSoundFx;
        Button btnBack;
        Button btnReset;
        TextView lblGamesPlayed;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.OptionsMainActivity);
            FindViews();
            HandleEvents();
            chkMusic.Checked = UserSettings.EnableMusic;
            // The checkbox shows "sound on", so it is set to the inverse of DisableSoundFX.
            chkSoundFx.Checked = !UserSettings.DisableSoundFX;
            // Handlers write settings only after this point, when the controls already hold the
            // stored values.
            init = false;
            lblGamesPlayed.Text = "Games played: " + UserSettings.TotalGamesPlayed;
            // This overrides the value loaded just above: the music box always starts unchecked
            // and disabled, so the user can't change it here.
            chkMusic.Checked = false;
            chkMusic.Enabled = false;

            ActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // Respond to the action bar's Up/Home button
                case Android.Resource.Id.Home:
                    Finish();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        private void HandleEvents()
        {
            chkMusic.Click += ChkMusic_Click;
            chkSoundFx.Click += ChkSoundFx_Click;
            btnBack.Click += BtnBack_Click;
            btnReset.Click += btnReset_Click;
        }

        void BtnBack_Click(object sender, System.EventArgs e)
        {
            this.Finish();
        }

        void btnReset_Click(object sender, System.EventArgs e)
        {
            // Only the level progress is cleared; the sound settings and games-played count stay
            // as they are.
            UserSettings.HighestLevel = 0;
        }

        /// <summary>
        /// Starts as true and is cleared near the end of OnCreate; while it is true, both checkbox
        /// handlers do nothing.
        /// </summary>
        private bool init = true;
        void ChkSoundFx_Click(object sender, System.EventArgs e)
        {
            if (init)
                return;
            // Stored inverted, to match the DisableSoundFX name: a checked box saves false.
            UserSettings.DisableSoundFX = !chkSoundFx.Checked;
        }

        void ChkMusic_Click(object sender, System.EventArgs e)
        {
            if (init)
                return;
            UserSettings.EnableMusic = chkMusic.Checked;
        }

        private void FindViews()
        {
            chkMusic = FindViewById<CheckBox>(Resource.Id.chkMusic);
            chkSoundFx = FindViewById<CheckBox>(Resource.Id.chkSoundFx);
            btnBack = FindViewById<Button>(Resource.Id.btnBack);
            btnReset = FindViewById<Button>(Resource.Id.btnReset);
            lblGamesPlayed = FindViewById<TextView>(Resource.Id.lblGamesPlayed);
        }
    }
}
