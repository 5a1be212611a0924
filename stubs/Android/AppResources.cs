// Stand-in per le risorse dell'APK: nomi e interi si incontrano nella classe Resource dell'app,
// i file di Resources/ sono incorporati nel suo assembly.
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content
{
    static class AppResources
    {
        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        internal static Assembly App;

        static Type Kind(string kind)
        {
            return App.GetTypes().First(t => t.Name == "Resource" && !t.IsNested).GetNestedType(kind);
        }

        public static int? Id(string kind, string name)
        {
            return (int?)Kind(kind).GetField(name)?.GetValue(null);
        }

        public static string Name(string kind, int id)
        {
            return Kind(kind).GetFields().FirstOrDefault(f => (int)f.GetValue(null) == id)?.Name;
        }

        public static XDocument Open(string suffix)
        {
            return XDocument.Load(App.GetManifestResourceStream(App.GetManifestResourceNames().First(n => n.EndsWith(suffix))));
        }
    }
}
