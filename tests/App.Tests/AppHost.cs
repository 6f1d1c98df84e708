using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Nodes;
using Newtonsoft.Json;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    // One service stand-in and one Xamarin.Forms platform for all tests: the app reaches the services
    // through HTTP_PROXY, the dialogs and alerts it shows are recorded here.
    public static class AppHost
    {
        /// <summary>
        /// Text the app shows through the dialog presenter, in order; prompts appear as "prompt: "
        /// followed by their text.
        /// </summary>
        public static readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();
        public static readonly ConcurrentQueue<AlertArguments> Alerts = new ConcurrentQueue<AlertArguments>();
        /// <summary>
        /// Answers for coming prompts, taken one per prompt in order; a prompt that finds the queue
        /// empty is answered "cancel".
        /// </summary>
        public static readonly ConcurrentQueue<string> PromptAnswers = new ConcurrentQueue<string>();
        public static readonly ConcurrentQueue<string> Posts = new ConcurrentQueue<string>();
        static readonly object gate = new object();
        static bool started;

        public static void Start()
        {
            // The lock and flag make the first caller do the whole start-up and every later call
            // return at once; started is set last, so a start-up that throws leaves it false.
            lock (gate)
            {
                if (started)
                    return;
                var services = CreateServices();
                services.StartAsync().GetAwaiter().GetResult();
                // Listening on port 0 lets the server pick a free port; the first address it
                // reports after starting becomes the app's proxy.
                Environment.SetEnvironmentVariable("HTTP_PROXY", services.Urls.First());
                Xamarin.Forms.Forms.Init(new Android.App.Activity(), null);
                // Every alert a page sends is recorded and completed at once with true, so the
                // page awaiting it goes on as if it had been accepted.
                MessagingCenter.Subscribe<Page, AlertArguments>(gate, Page.AlertSignalName, (p, a) => { Alerts.Enqueue(a); a.SetResult(true); });
                Acr.UserDialogs.UserDialogs.Presenter = new Presenter();
                started = true;
            }
        }

        // The service stand-in on its data file, with 1000 more calls of the administrator (technician 103)
        // so that badges pass 999; the file is put back once the stand-in has read it.
        static Microsoft.AspNetCore.Builder.WebApplication CreateServices()
        {
            string path = Path.Combine(AppContext.BaseDirectory, Services.ServicesHost.DataFile);
            string original = File.ReadAllText(path);
            var data = JsonNode.Parse(original, null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
            var calls = data["chiamate"].AsArray();
            // First throws if no call has IdAssegnatario 103; that call's 1000 deep copies get Ids
            // 10000 to 10999 and are appended to the array.
            var model = calls.First(c => (int)c["IdAssegnatario"] == 103);
            for (int i = 0; i < 1000; i++)
            {
                var call = model.DeepClone();
                call["Id"] = 10000 + i;
                calls.Add(call);
            }
            try
            {
                // The padded data sits on disk only inside this try: the finally writes the
                // original text back whether Create succeeds or throws.
                File.WriteAllText(path, data.ToJsonString());
                var services = Services.ServicesHost.Create("http://127.0.0.1:0");
                // the bodies the app posts, kept for the tests before the stand-in reads them
                services.Use(async (context, next) =>
                {
                    if (context.Request.Method == "POST")
                    {
                        context.Request.EnableBuffering();
                        Posts.Enqueue(await new StreamReader(context.Request.Body, leaveOpen: true).ReadToEndAsync());
                        context.Request.Body.Position = 0;
                    }
                    await next();
                });
                return services;
            }
            finally
            {
                File.WriteAllText(path, original);
            }
        }

        // What the service stand-in answers, read directly.
        public static T Get<T>(string url)
        {
            // Calls Start so a test may use this first; the body is parsed into T with
            // Newtonsoft.Json.
            Start();
            using (var http = new HttpClient())
                return JsonConvert.DeserializeObject<T>(http.GetStringAsync(url).GetAwaiter().GetResult());
        }

        public static TestInfragistics.Model.Utente User(string user, string password)
        {
            Start();
            return new TestInfragistics.ViewModel.LoginViewModel().Login(user, password).utente;
        }

        // A fresh app on its start page, after a run that left the given properties (none if null).
        public static TestInfragistics.App NewApp(IDictionary<string, object> properties = null)
        {
            Start();
            // Properties are cleared, filled and saved through a separate Application, so the app
            // made by Restart loads exactly these values; null means an empty set.
            var previous = new Application();
            previous.Properties.Clear();
            foreach (var p in properties ?? new Dictionary<string, object>())
                previous.Properties[p.Key] = p.Value;
            previous.SavePropertiesAsync();
            return Restart();
        }

        // The app started again, with the properties its last run saved.
        public static TestInfragistics.App Restart()
        {
            // Running pending main-thread work before clearing lets the previous app's queued work
            // finish now, so its lines and alerts are dropped instead of reaching the next test.
            Settle();
            Lines.Clear();
            Alerts.Clear();
            return new TestInfragistics.App();
        }

        // Runs what was posted to the main thread.
        public static void Settle()
        {
            // RunPending returns how many items it ran; looping until a pass runs none also runs
            // work that the run work posted.
            while (Android.OS.Handler.RunPending() > 0)
            {
            }
        }

        // What the platform does once a page is shown: alerts sent before are delivered then.
        public static void Enable(Page page) => page.IsPlatformEnabled = true;

        /// <summary>
        /// Searches depth-first, the root before its logical children; without a match function the
        /// first element of type T wins, and null comes back when none fits.
        /// </summary>
        public static T Find<T>(Element root, Func<T, bool> match = null) where T : Element => All<T>(root).FirstOrDefault(e => match == null || match(e));

        public static IEnumerable<T> All<T>(Element root) where T : Element
        {
            if (root is T t)
                yield return t;
            foreach (var child in ((IElementController)root).LogicalChildren)
                foreach (var found in All<T>(child))
                    yield return found;
        }

        /// <summary>
        /// With no button of that text, Find gives null and the call throws NullReferenceException.
        /// </summary>
        public static void Click(Element root, string text) => ((IButtonController)Find<Button>(root, b => b.Text == text)).SendClicked();

        /// <summary>
        /// The row index is the position of the first matching item in ItemsSource; with no match
        /// it is -1.
        /// </summary>
        public static void Tap(ListView list, Func<object, bool> item) =>
            list.NotifyRowTapped(list.ItemsSource.Cast<object>().ToList().FindIndex(o => item(o)), null);

        public static T WaitFor<T>(Func<T> get, int seconds = 10) where T : class
        {
            // get is tried before any settling, so a value already there returns at once;
            // otherwise each round runs main-thread work and sleeps 50 ms, and a TimeoutException
            // ends the wait after the given seconds (10 by default).
            var end = DateTime.Now.AddSeconds(seconds);
            T value;
            while ((value = get()) == null)
            {
                Settle();
                if (DateTime.Now > end)
                    throw new TimeoutException();
                Thread.Sleep(50);
            }
            return value;
        }

        /// <summary>
        /// WaitLine leaves the line in Lines, so it can match again later; WaitAlert removes the
        /// alert it returns.
        /// </summary>
        public static string WaitLine(string start) => WaitFor(() => Lines.FirstOrDefault(l => l.StartsWith(start)));

        public static AlertArguments WaitAlert() => WaitFor(() => Alerts.TryDequeue(out var a) ? a : null);

        // Logs in through the login page and returns the menu.
        public static TestInfragistics.Menu.MasterMenu LogIn(string user, string password)
        {
            var app = NewApp();
            var login = app.MainPage;
            login.FindByName<Entry>("Username").Text = user;
            login.FindByName<Entry>("Password").Text = password;
            Click(login, "Login");
            // The main page changes only after the login work has run, so this polls until it is
            // the menu.
            return WaitFor(() => Application.Current.MainPage as TestInfragistics.Menu.MasterMenu);
        }

        class Presenter : Acr.UserDialogs.IDialogPresenter
        {
            public void Line(string text) => Lines.Enqueue(text);

            public void Prompt(string text, Func<string, bool> answer)
            {
                Lines.Enqueue("prompt: " + text);
                PromptAnswers.TryDequeue(out var a);
                answer(a ?? "cancel");
            }
        }
    }
}
