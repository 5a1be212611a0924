// Stand-in per il telefono: avvia l'attività MainLauncher dell'app, legge un comando per riga
// (tap <id>, select <id> <posizione>, menu [titolo], back) e stampa lo schermo dopo ciascuno.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Device
{
    static class Program
    {
        static int Main()
        {
            try
            {
                Instrumentation.Launch(Assembly.Load("CalcoloInflazione"));
                Print();
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    string command = words.FirstOrDefault();
                    if (command == "back")
                    {
                        if (!Instrumentation.Back())
                            return 0;
                    }
                    else if (command == "tap" && words.Length == 2)
                    {
                        if (!Instrumentation.Tap(words[1]))
                            Console.WriteLine("id sconosciuto: " + words[1]);
                    }
                    else if (command == "select" && words.Length == 3 && int.TryParse(words[2], out int position))
                    {
                        if (!Instrumentation.Select(words[1], position))
                            Console.WriteLine("spinner sconosciuto: " + words[1]);
                    }
                    else if (command == "menu" && words.Length == 1)
                    {
                        foreach (IMenuItem item in Instrumentation.Menu())
                            Console.WriteLine(item.ItemId + " " + item.Title);
                    }
                    else if (command == "menu")
                    {
                        string title = line.Trim().Substring(4).Trim();
                        if (!Instrumentation.Menu(title))
                            Console.WriteLine("voce di menu sconosciuta: " + title);
                    }
                    else
                    {
                        Console.WriteLine("comando sconosciuto: " + line);
                    }
                    Print();
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine("CRASH: " + e);
                return 1;
            }
        }

        // Lo schermo: l'attività in primo piano, poi una riga per vista con un id
        static void Print()
        {
            Console.WriteLine("== " + Instrumentation.Front.GetType().Name);
            foreach (var entry in Instrumentation.Screen())
            {
                View view = entry.Value;
                string line = entry.Key + " " + view.GetType().Name;
                if (view is TextView text)
                    line += " \"" + text.Text + "\"";
                if (view is Spinner spinner && spinner.Adapter != null)
                    line += " " + spinner.GetItemAtPosition(spinner.SelectedItemPosition);
                if (view.HasFocus)
                    line += " focused";
                if (view.Visibility == ViewStates.Gone)
                    line += " gone";
                Console.WriteLine(line);
            }
        }
    }
}
