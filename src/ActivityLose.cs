/*
 * A title-less portrait dialog screen. It shows the image whose drawable id the caller passes as
 * the "imageLocation" extra, and either the close button or a tap on the image finishes it.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Content;
using Android.Views;

namespace SpeedDrums
{
    [Activity(Label = "ActivityLose", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ActivityLose : Activity
    {
        Button closeBtn;
        ImageView imageView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Must be called before SetContentView, which Android requires for window features.
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.LoseDialog);
            FindViews();
            HandleEvents();

            // The caller must supply extras; if the key is missing, GetInt returns 0, which names
            // no drawable.
            int imageLocation = Intent.Extras.GetInt("imageLocation");
            imageView.SetImageResource(imageLocation);
        }

        private void HandleEvents()
        {
            closeBtn.Click += CloseBtn_Click;
            // Both views share one handler, so a tap anywhere on the image also closes the screen.
            imageView.Click += CloseBtn_Click;
        }

        void CloseBtn_Click(object sender, System.EventArgs e)
        {
            this.Finish();
        }

        private void FindViews()
        {
            closeBtn = FindViewById<Button>(Resource.Id.closeBtn);
            imageView = FindViewById<ImageView>(Resource.Id.imageView);
        }
    }
}
