// Stand-in per Android.Content e Android.Content.PM (Mono.Android).
using System;
using System.Linq;
using Android.Views.InputMethods;

namespace Android.Content
{
    public abstract class Context
    {
        public const string InputMethodService = "input_method";

        public virtual object GetSystemService(string name)
        {
            // Every other service name gives null in this stub, whereas Android returns the
            // matching system service.
            return name == InputMethodService ? new InputMethodManager() : null;
        }

        // Il testo da Resources/values/Strings.xml, per l'id che Resource.String gli dà
        public string GetString(int resId)
        {
            string name = AppResources.Name("String", resId);
            return AppResources.Open(".values.Strings.xml").Root.Elements("string").First(e => (string)e.Attribute("name") == name).Value;
        }
    }

    public class Intent
    {
        internal readonly Type Type;

        public Intent(Context packageContext, Type type)
        {
            Type = type;
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }
}
