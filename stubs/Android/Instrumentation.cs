// Stand-in per il sistema del telefono: avvia l'app, tiene la pila delle attività e porta i tocchi
// di una persona, un'azione alla volta sul thread principale.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public static class Instrumentation
    {
        static readonly MainThread main = new MainThread();
        static readonly List<Activity> stack = new List<Activity>();

        public static Activity Front => stack.LastOrDefault();

        // Avvia l'attività marcata MainLauncher, come il launcher del telefono
        public static void Launch(Assembly app)
        {
            AppResources.App = app;
            stack.Clear();
            Type launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Run(() => Start(launcher));
        }

        // La vista dell'attività in primo piano con quel nome di Resource.Id, o null
        public static View Find(string id)
        {
            int? value = AppResources.Id("Id", id);
            return value == null ? null : Front.FindViewById(value.Value);
        }

        // Un EditText senza focus lo prende; ogni altra vista riceve il click
        public static bool Tap(string id)
        {
            View view = Find(id);
            if (view != null)
                Run(() =>
                {
                    if (view is EditText && !view.HasFocus)
                        view.RequestFocus();
                    else
                        view.PerformClick();
                });
            return view != null;
        }

        public static bool Select(string id, int position)
        {
            var spinner = Find(id) as Spinner;
            if (spinner != null)
                Run(() => spinner.SetSelection(position));
            return spinner != null;
        }

        public static IList<IMenuItem> Menu()
        {
            var menu = new Menu(Front);
            Run(() => Front.OnCreateOptionsMenu(menu));
            return menu.Items;
        }

        public static bool Menu(string title)
        {
            IMenuItem item = Menu().FirstOrDefault(i => i.Title == title);
            if (item != null)
                Run(() => Front.OnOptionsItemSelected(item));
            return item != null;
        }

        // Il tasto Indietro; false quando non resta nessuna attività
        public static bool Back()
        {
            Run(() => Front.OnBackPressed());
            return Front != null;
        }

        // Le viste con un id, in ordine di layout, senza i figli di una vista Gone
        public static IEnumerable<KeyValuePair<string, View>> Screen()
        {
            return Front.Views(false).Where(v => v.Id != 0).Select(v => new KeyValuePair<string, View>(AppResources.Name("Id", v.Id), v));
        }

        internal static void Post(Action callback)
        {
            main.Post(callback);
        }

        internal static void Start(Type type)
        {
            if (Front?.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                stack.RemoveAt(stack.Count - 1);
            var activity = (Activity)Activator.CreateInstance(type);
            stack.Add(activity);
            activity.Create();
        }

        internal static void Finish(Activity activity)
        {
            stack.Remove(activity);
            Front?.Resume();
        }

        /// <summary>
        /// Here the app's work runs on the caller, and Run returns only once the queue is empty; on
        /// a device the main thread runs apart from the test.
        /// </summary>
        static void Run(Action callback)
        {
            main.Post(callback);
            main.Pump();
        }

        // Un solo thread, il chiamante: le callback e i Task che l'app vi avvia vanno in coda,
        // in ordine, finché non resta niente da fare
        sealed class MainThread : TaskScheduler
        {
            readonly Queue<Task> queue = new Queue<Task>();

            public void Post(Action callback)
            {
                // Senza il contesto di chi accoda: la cultura che l'app fissa resta sul thread
                using (ExecutionContext.SuppressFlow())
                    new Task(callback).Start(this);
            }

            public void Pump()
            {
                while (queue.Count > 0)
                {
                    Task task = queue.Dequeue();
                    TryExecuteTask(task);
                    if (task.IsFaulted)
                        ExceptionDispatchInfo.Capture(task.Exception.InnerException).Throw();
                }
            }

            protected override void QueueTask(Task task)
            {
                queue.Enqueue(task);
            }

            protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
            {
                return false;
            }

            protected override IEnumerable<Task> GetScheduledTasks()
            {
                return queue;
            }
        }
    }
}
