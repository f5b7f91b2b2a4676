// Stand-in for the Google Mobile Ads binding (Android.Gms.Ads): a banner that fetches nothing and
// shows its size and unit id on the screen.
using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
    public class AdView : View
    {
        public AdView(Context context) : base(context, null)
        {
        }

        public AdSize AdSize { get; set; }
        public string AdUnitId { get; set; }

        public void LoadAd(AdRequest request)
        {
        }

        public void Resume()
        {
        }

        public void Pause()
        {
        }

        /// <summary>Nothing to free: this banner fetches and holds nothing.</summary>
        public void Destroy()
        {
        }

        internal override string Details()
        {
            return " " + AdSize + " " + AdUnitId;
        }
    }

    public sealed class AdSize
    {
        public static readonly AdSize LargeBanner = new AdSize("LargeBanner");
        public static readonly AdSize MediumRectangle = new AdSize("MediumRectangle");
        readonly string name;

        AdSize(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
