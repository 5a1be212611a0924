// Stand-in per Google Mobile Ads (Android.Gms.Ads): il banner tiene la richiesta e non carica niente.
using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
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

    public class AdView : View
    {
        public AdView(Context context) : base(context)
        {
        }

        public AdRequest Request { get; private set; }

        public void LoadAd(AdRequest request)
        {
            Request = request;
        }
    }
}
