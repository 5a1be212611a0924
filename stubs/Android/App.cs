// Stand-in per Android.App (Mono.Android): attività, pila delle attività e thread principale.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class Activity : Context
    {
        internal View focused;
        View content;

        /// <summary>
        /// This property is only stored in this stub, whereas Android applies the requested
        /// orientation to the screen.
        /// </summary>
        public ScreenOrientation RequestedOrientation { get; set; }

        /// <summary>
        /// Overrides that skip base.OnCreate pass here, unlike Android, which throws
        /// SuperNotCalledException.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState)
        {
        }

        protected virtual void OnResume()
        {
        }

        public virtual void OnBackPressed()
        {
            Instrumentation.Finish(this);
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public void StartActivity(Intent intent)
        {
            Instrumentation.Post(() => Instrumentation.Start(intent.Type));
        }

        // Gonfia Resources/layout/<nome>.axml
        public void SetContentView(int layoutResID)
        {
            content = Inflate(AppResources.Open(".layout." + AppResources.Name("Layout", layoutResID) + ".axml").Root);
        }

        View Inflate(XElement element)
        {
            string name = element.Name.LocalName.Split('.').Last();
            var view = (View)Activator.CreateInstance(typeof(View).Assembly.GetTypes().First(t => t.Name == name), this);
            string id = (string)element.Attribute(AppResources.AndroidNs + "id");
            if (id != null)
                view.Id = AppResources.Id("Id", id.Substring(id.IndexOf('/') + 1)).Value;
            string visibility = (string)element.Attribute(AppResources.AndroidNs + "visibility");
            if (visibility != null)
                view.Visibility = Enum.Parse<ViewStates>(visibility, true);
            foreach (XElement child in element.Elements())
                ((ViewGroup)view).Children.Add(Inflate(child));
            return view;
        }

        public View FindViewById(int id)
        {
            return Views(true).FirstOrDefault(v => v.Id == id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        // Le viste in ordine di layout; senza "all", non i figli di una vista Gone
        internal IEnumerable<View> Views(bool all)
        {
            return content == null ? Enumerable.Empty<View>() : Tree(content, all);
        }

        static IEnumerable<View> Tree(View view, bool all)
        {
            yield return view;
            if (view is ViewGroup group && (all || view.Visibility != ViewStates.Gone))
                foreach (View child in group.Children.SelectMany(c => Tree(c, all)))
                    yield return child;
        }

        /// <summary>
        /// Runs OnCreate and then OnResume with no OnStart between them, unlike Android's
        /// lifecycle.
        /// </summary>
        internal void Create()
        {
            OnCreate(null);
            OnResume();

            // Primo layout: ogni spinner annuncia la posizione 0, il primo EditText prende il focus
            foreach (AdapterView spinner in Views(true).OfType<AdapterView>().Where(s => s.Adapter != null))
                spinner.Select(0);
            Views(true).OfType<EditText>().FirstOrDefault()?.RequestFocus();
        }

        internal void Resume()
        {
            OnResume();
        }
    }
}
