using Android.App;
using Android.OS;
using Android.Content;
using System.Threading.Tasks;
using System.Globalization;
using System.Threading;

namespace CalcoloInflazione
{
    #region Splash Screen
    //Giusto per gestire un minimo di splash screen mentre si avvia l'applicazione
    [Activity(Theme = "@style/MyTheme.Splash", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : Activity
    {
        static readonly string TAG = "X:" + typeof(SplashActivity).Name;

        public override void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState)
        {
            base.OnCreate(savedInstanceState, persistentState);

            //Modo fisso per cultura a 'En' dato che l'applicazione viene veramente poco usata all'estero
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        }

        // Launches the startup task
        protected override void OnResume()
        {
            base.OnResume();

            // Startup runs as a thread-pool task, so OnResume returns without waiting for it.
            Task startupWork = new Task(() => { Startup(); });
            startupWork.Start();
        }

        /// <summary>
        /// Back is ignored while the splash is showing.
        /// </summary>
        public override void OnBackPressed() { }


        async void Startup()
        {
            StartActivity(new Intent(Android.App.Application.Context, typeof(CalcoloInflazioneActivity)));
        }
    }
    #endregion Splash Screen
}
