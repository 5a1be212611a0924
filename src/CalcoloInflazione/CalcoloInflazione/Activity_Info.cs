/*
 * Shows a screen whose text view displays a fixed application label followed by the running
 * assembly's version number, read through reflection each time the activity is created.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Reflection;

namespace CalcoloInflazione
{
    [Activity(Label = "@string/app_name")]
    public class InfoActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Info);
            TextView txt_Version = FindViewById<TextView>(Resource.Id.txt_version);

            txt_Version.Text = "Calcolo Inflazione V." +  Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
