/*
 * Lists the five hard levels and starts GameActivity with a gameType from "HardGame1" to
 * "HardGame5", which GameGenerator turns into settings. Every time window focus changes,
 * SetLockedLevels reads UserSettings.HighestLevel again. Level 1 is always open, and levels 2 to 5
 * need HighestLevel of 12 to 15. The Up arrow finishes the activity, while the Back button starts
 * a new MainActivity on top.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;
using Android.Views;

namespace SpeedDrums
{
    [Activity(Label = "Hard level: Celebrities", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ActivityHardGameSelection : Activity
    {
        /// <summary>
        /// FindViews sets these before HandleEvents or SetLockedLevels touches them.
        /// </summary>
        Button backButton, l1Button, l2Button, l3Button, l4Button, l5Button;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.HardGameSelectionActivity);
            FindViews();
            HandleEvents();

            // Turns on the Up arrow that OnOptionsItemSelected handles by finishing.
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

        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);
            // Runs on both gaining and losing focus, so the locks follow any change made while
            // another screen was on top.
            SetLockedLevels();
        }

        /// <summary>
        /// The labels and enabled flags are reset first, so repeated calls don't stack suffixes and
        /// a HighestLevel reset back to 0 locks buttons again. For example, HighestLevel 13 opens
        /// levels 2 and 3, and locks levels 4 and 5.
        /// </summary>
        private void SetLockedLevels()
        {
            l5Button.Enabled = l4Button.Enabled = l3Button.Enabled = l2Button.Enabled = true;
            l2Button.Text = "Level 2";
            l3Button.Text = "Level 3";
            l4Button.Text = "Level 4";
            l5Button.Text = "Level 5";

            // The thresholds 12 to 15 are the Level values GameGenerator gives HardGame2 to
            // HardGame5. Reaching level 11 alone opens none of these buttons.
            if (UserSettings.HighestLevel < 12)
            {
                l2Button.Text += " (locked)";
                l2Button.Enabled = false;
            }
            if (UserSettings.HighestLevel < 13)
            {
                l3Button.Text += " (locked)";
                l3Button.Enabled = false;
            }

            if (UserSettings.HighestLevel < 14)
            {
                l4Button.Text += " (locked)";
                l4Button.Enabled = false;
            }

            if (UserSettings.HighestLevel < 15)
            {
                l5Button.Text += " (locked)";
                l5Button.Enabled = false;
            }
        }

        private void HandleEvents()
        {
            backButton.Click += BackButton_Click;
            l1Button.Click += L1Button_Click;
            l2Button.Click += L2Button_Click;
            l3Button.Click += L3Button_Click;
            l4Button.Click += L4Button_Click;
            l5Button.Click += L5Button_Click;
        }

        void L5Button_Click(object sender, System.EventArgs e)
        {
            Intent intent = new Intent(this, typeof(GameActivity));
            // Must match a GameGenerator branch exactly, or GameActivity gets default Settings.
            intent.PutExtra("gameType", "HardGame5");
            this.StartActivity(intent);
        }

        void L4Button_Click(object sender, System.EventArgs e)
        {
            Intent intent = new Intent(this, typeof(GameActivity));
            intent.PutExtra("gameType", "HardGame4");
            this.StartActivity(intent);
        }

        void L3Button_Click(object sender, System.EventArgs e)
        {
            Intent intent = new Intent(this, typeof(GameActivity));
            intent.PutExtra("gameType", "HardGame3");
            this.StartActivity(intent);
        }

        void L2Button_Click(object sender, System.EventArgs e)
        {
            Intent intent = new Intent(this, typeof(GameActivity));
            intent.PutExtra("gameType", "HardGame2");
            this.StartActivity(intent);
        }

        void L1Button_Click(object sender, System.EventArgs e)
        {
            Intent intent = new Intent(this, typeof(GameActivity));
            intent.PutExtra("gameType", "HardGame1");
            this.StartActivity(intent);
        }

        void BackButton_Click(object sender, System.EventArgs e)
        {
            // This starts a new MainActivity instead of finishing, which leaves this screen on the
            // back stack.
            var intent = new Intent(this, typeof(MainActivity));
            this.StartActivity(intent);
        }

        private void FindViews()
        {
            backButton = FindViewById<Button>(Resource.Id.backButton);
            l1Button = FindViewById<Button>(Resource.Id.l1Button);
            l2Button = FindViewById<Button>(Resource.Id.l2Button);
            l3Button = FindViewById<Button>(Resource.Id.l3Button);
            l4Button = FindViewById<Button>(Resource.Id.l4Button);
            l5Button = FindViewById<Button>(Resource.Id.l5Button);
        }
    }
}
