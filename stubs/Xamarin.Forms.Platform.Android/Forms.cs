// Stand-in for Xamarin.Forms' Android platform: Forms.Init and the services Xamarin.Forms' core
// asks of its platform (Device.PlatformServices: main-thread queue, timers, named sizes, native
// sizes; the system resources; the store of Application.Properties), and ExportRendererAttribute.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Xamarin.Forms.Internals;
using AContext = Android.Content.Context;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }

        public ExportRendererAttribute(Type handler, Type target, Type[] supportedVisuals) : base(handler, target, supportedVisuals)
        {
        }
    }

    public static class Forms
    {
        public static AContext Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        static int mainThreadId;

        /// <summary>
        /// The file that keeps Application.Properties between runs; null keeps them in memory only.
        /// </summary>
        public static string PropertiesFile { get; set; }

        public static void Init(AContext activity, Bundle bundle)
        {
            Context = activity;
            if (IsInitialized)
                return;
            mainThreadId = Environment.CurrentManagedThreadId;
            var metrics = activity.Resources.DisplayMetrics;
            // The idiom is always Phone here, whereas Xamarin.Forms' Android Init picks Tablet
            // when the smallest screen width is 600 dp or more.
            Device.SetIdiom(TargetIdiom.Phone);
            Device.Info = new AndroidDeviceInfo(metrics);
            Device.PlatformServices = new AndroidPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
            DependencyService.Register<IDeserializer, Deserializer>();
            // Only renderers are registered here. Xamarin.Forms' Android Init also registers
            // exported cells, image source handlers and fonts, so any of those an assembly exports
            // are not found through this stub.
            Internals.Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }

        sealed class AndroidDeviceInfo : DeviceInfo
        {
            readonly DisplayMetrics metrics;

            public AndroidDeviceInfo(DisplayMetrics metrics)
            {
                this.metrics = metrics;
                // The orientation is set once, from the metrics at Init, and never updated.
                // Xamarin.Forms' Android device info follows configuration changes.
                CurrentOrientation = metrics.HeightPixels >= metrics.WidthPixels ? DeviceOrientation.Portrait : DeviceOrientation.Landscape;
            }

            public override Size PixelScreenSize => new Size(metrics.WidthPixels, metrics.HeightPixels);
            public override Size ScaledScreenSize => new Size(metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density);
            public override double ScalingFactor => metrics.Density;
        }

        sealed class AndroidPlatformServices : IPlatformServices
        {
            static readonly Handler handler = new Handler(Looper.MainLooper);

            // The main thread is the one that initialized Forms (and drains the Android queue).
            public bool IsInvokeRequired => Environment.CurrentManagedThreadId != mainThreadId;

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// This is always Light, whereas Xamarin.Forms on Android reads the night mode of the
            /// current configuration.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            // As on Android, always posted to the main queue, even from the main thread.
            public void BeginInvokeOnMainThread(Action action) => handler.Post(action);

            public Ticker CreateTicker() => new HandlerTicker();

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                long ms = (long)interval.TotalMilliseconds;
                Action tick = null;
                tick = () =>
                {
                    if (callback())
                        handler.PostDelayed(tick, ms);
                };
                handler.PostDelayed(tick, ms);
            }

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                var hash = MD5.HashData(Encoding.UTF8.GetBytes(input));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }

            // The sizes (in scaled pixels) of Android's text appearances.
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Body: return 16;
                    case NamedSize.Caption: return 12;
                    case NamedSize.Header: return 96;
                    case NamedSize.Title: return 24;
                    case NamedSize.Subtitle: return 16;
                    default:
                        return typeof(Entry).IsAssignableFrom(targetElementType) || typeof(Editor).IsAssignableFrom(targetElementType) || typeof(Picker).IsAssignableFrom(targetElementType) ? 18 : 14;
                }
            }

            /// <summary>
            /// Every name gives Color.Default here, whereas Xamarin.Forms on Android maps its named
            /// platform colours to Android colour resources.
            /// </summary>
            public Color GetNamedColor(string name) => Color.Default;

            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                using (var client = new HttpClient())
                {
                    var response = await client.GetAsync(uri, cancellationToken).ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                        return null;
                    var stream = new MemoryStream();
                    await response.Content.CopyToAsync(stream, cancellationToken).ConfigureAwait(false);
                    stream.Position = 0;
                    return stream;
                }
            }

            /// <summary>
            /// Xamarin.Forms on Android returns the application's isolated storage here, while this
            /// stub throws for any caller.
            /// </summary>
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("No isolated storage on the platform stand-in.");

            /// <summary>
            /// Xamarin.Forms on Android opens the URI with a view intent, while this stub throws
            /// instead.
            /// </summary>
            public void OpenUriAction(Uri uri) => throw new NotSupportedException("No browser on the platform stand-in.");

            public void QuitApplication()
            {
            }

            // A renderer measures its native view; an element without one is measured as the text it
            // shows, by a native text view.
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                var metrics = Forms.Context.Resources.DisplayMetrics;
                double density = metrics.Density;
                int wSpec = Spec(widthConstraint, density), hSpec = Spec(heightConstraint, density);
                var renderer = Platform.Android.Platform.GetRenderer(view);
                if (renderer != null)
                {
                    var px = renderer.GetDesiredSize(wSpec, hSpec);
                    return new SizeRequest(new Size(px.Request.Width / density, px.Request.Height / density));
                }
                string text = TextOf(view, out double fontSize, out double minWidth, out double minHeight);
                var measure = new TextView(Forms.Context) { Text = text ?? "" };
                measure.SetTextSize(ComplexUnitType.Sp, (float)fontSize);
                measure.Measure(wSpec, hSpec);
                var size = new Size(Math.Max(minWidth, measure.MeasuredWidth / density), Math.Max(minHeight, measure.MeasuredHeight / density));
                return new SizeRequest(size, new Size(Math.Min(size.Width, minWidth), Math.Min(size.Height, minHeight)));
            }

            static int Spec(double constraint, double density)
            {
                if (double.IsInfinity(constraint) || double.IsNaN(constraint))
                    return Android.Views.View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
                return Android.Views.View.MeasureSpec.MakeMeasureSpec((int)(constraint * density), MeasureSpecMode.AtMost);
            }

            // The text an element shows, its size, and the least room its native control takes.
            static string TextOf(VisualElement view, out double fontSize, out double minWidth, out double minHeight)
            {
                fontSize = 14;
                minWidth = minHeight = 0;
                switch (view)
                {
                    case Label label:
                        fontSize = label.FontSize;
                        return label.FormattedText != null ? label.FormattedText.ToString() : label.Text;
                    case Button button:
                        fontSize = button.FontSize;
                        minWidth = 88;
                        minHeight = 48;
                        return button.Text;
                    case Entry entry:
                        fontSize = entry.FontSize;
                        minHeight = 48;
                        return string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text;
                    case Editor editor:
                        fontSize = editor.FontSize;
                        minHeight = 48;
                        return string.IsNullOrEmpty(editor.Text) ? editor.Placeholder : editor.Text;
                    case DatePicker date:
                        minHeight = 48;
                        return date.Date.ToString(date.Format);
                    case TimePicker time:
                        minHeight = 48;
                        return DateTime.Today.Add(time.Time).ToString(time.Format);
                    case Picker picker:
                        minHeight = 48;
                        return picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : picker.Title;
                    case Switch _:
                        minWidth = 52;
                        minHeight = 48;
                        return null;
                    case CheckBox _:
                    case ActivityIndicator _:
                        minWidth = minHeight = 48;
                        return null;
                    case Image _:
                        minWidth = minHeight = 40;
                        return null;
                    default:
                        return null;
                }
            }
        }

        // Animation frames every 16 ms on the main queue.
        sealed class HandlerTicker : Ticker
        {
            static readonly Handler handler = new Handler(Looper.MainLooper);
            bool enabled;

            protected override void EnableTimer()
            {
                if (enabled)
                    return;
                enabled = true;
                long start = SystemClock.UptimeMillis();
                Action frame = null;
                frame = () =>
                {
                    if (!enabled)
                        return;
                    SendSignals(SystemClock.UptimeMillis() - start);
                    handler.PostDelayed(frame, 16);
                };
                handler.PostDelayed(frame, 16);
            }

            protected override void DisableTimer()
            {
                enabled = false;
            }
        }

        sealed class ResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                var resources = new ResourceDictionary();
                // Each style sets only a font size, taken from GetNamedSize. Xamarin.Forms on
                // Android builds these styles from the theme's text appearances, text colour and
                // font family included.
                resources[Device.Styles.BodyStyleKey] = TextStyle(NamedSize.Body);
                resources[Device.Styles.TitleStyleKey] = TextStyle(NamedSize.Title);
                resources[Device.Styles.SubtitleStyleKey] = TextStyle(NamedSize.Subtitle);
                resources[Device.Styles.CaptionStyleKey] = TextStyle(NamedSize.Caption);
                resources[Device.Styles.ListItemTextStyleKey] = TextStyle(NamedSize.Default);
                resources[Device.Styles.ListItemDetailTextStyleKey] = TextStyle(NamedSize.Small);
                return resources;
            }

            static Style TextStyle(NamedSize size)
            {
                var style = new Style(typeof(Label));
                style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(size, typeof(Label)) });
                return style;
            }
        }

        // Application.Properties: in memory, and in PropertiesFile when one is set.
        sealed class Deserializer : IDeserializer
        {
            static readonly object gate = new object();
            static IDictionary<string, object> memory = new Dictionary<string, object>();

            public Task<IDictionary<string, object>> DeserializePropertiesAsync()
            {
                lock (gate)
                {
                    string path = PropertiesFile;
                    // A missing file leaves the in-memory copy as it is. Xamarin.Forms itself
                    // keeps these properties in a file of the application's isolated storage.
                    if (path != null && File.Exists(path))
                    {
                        using (var stream = File.OpenRead(path))
                            memory = (IDictionary<string, object>)Serializer().ReadObject(stream);
                    }
                    return Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>(memory));
                }
            }

            public Task SerializePropertiesAsync(IDictionary<string, object> properties)
            {
                lock (gate)
                {
                    memory = new Dictionary<string, object>(properties);
                    string path = PropertiesFile;
                    if (path != null)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                        using (var stream = File.Create(path))
                            Serializer().WriteObject(stream, memory);
                    }
                }
                return Task.CompletedTask;
            }

            static DataContractSerializer Serializer() => new DataContractSerializer(typeof(Dictionary<string, object>));
        }
    }
}
