/*
 * Shows a title-less portrait screen that holds a medium-rectangle banner ad, built in code and
 * appended to the layout from the AdDialog view. OnCreate finds the views before LoadBanner runs,
 * because LoadBanner adds the ad to that layout. The back button only finishes the activity. The
 * lifecycle overrides pass resume, pause and destroy on to the ad, and each checks first that the
 * ad exists.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Gms.Ads;
using Android.Views;
using Android.Content.PM;

namespace SpeedDrums
{
    [Activity(Label = "ActivityAd", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ActivityAd : Activity
    {
        Button btnBack;
        LinearLayout layout;
        AdView ad;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Android requires window features to be requested before SetContentView, so this call
            // must stay above it.
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.AdDialog);
            FindViews();
            HandleEvents();

            // Must come after FindViews, since the ad is added to the layout field that FindViews
            // fills.
            LoadBanner();
        }

        void LoadBanner()
        {
            ad = new AdView(this);
            ad.AdSize = AdSize.MediumRectangle;
            // The ad unit id comes from the BannerID string resource, so it can change without
            // touching code.
            ad.AdUnitId = Resources.GetString(Resource.String.BannerID);
            var adRequestBuilder = new AdRequest.Builder();
            ad.LoadAd(adRequestBuilder.Build());
            layout.AddView(ad);
        }

        private void HandleEvents()
        {
            btnBack.Click += btnBack_Click;
        }

        void btnBack_Click(object sender, System.EventArgs e)
        {
            this.Finish();
        }

        private void FindViews()
        {
            btnBack = FindViewById<Button>(Resource.Id.btnBack);
            layout = FindViewById<LinearLayout>(Resource.Id.layout);
        }

        protected override void OnResume()
        {
            // ad is only assigned in LoadBanner, so this check stops a call on a null view if that
            // step never ran.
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

        protected override void OnDestroy()
        {
            if (ad != null)
                ad.Destroy();
            base.OnDestroy();
        }
    }
}
