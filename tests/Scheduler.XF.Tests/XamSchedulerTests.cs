/*
 * Tests drive XamScheduler through its Android renderer: each test sets properties or a data
 * source on the control, calls Show to attach or relayout the page and drain the looper, and then
 * checks the native view, the text it draws, or the control's state after a tap. Draw records the
 * root view's drawing operations, and Tap finds a drawn text and sends a touch down and up at its
 * centre. xUnit builds a new class instance for each test, so every test gets its own activity,
 * platform and scheduler. Show has to run before NativeView, Draw or Tap, because the renderer and
 * native view exist only once the page is set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Infragistics.Controls.Scheduler;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;
using Infragistics.XamarinForms.Controls.Scheduler;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Xaml;
using Xunit;
using Platform = Xamarin.Forms.Platform.Android.Platform;
using ScheduleListDataSource = Infragistics.XamarinForms.Controls.Scheduler.ScheduleListDataSource;

namespace Scheduler.XF.Tests
{
    /// <summary>
    /// The Xamarin.Forms control on a page, shown by its renderer through the platform
    /// stand-in: its data drawn by the native view, its properties and the view's taps
    /// carried between XamScheduler and the core.
    /// </summary>
    public class XamSchedulerTests
    {
        /// <summary>
        /// Test dates are offsets from 1 March 2026, so March.AddDays(9) is 10 March and
        /// AddDays(11) is 12 March.
        /// </summary>
        private static readonly DateTime March = new DateTime(2026, 3, 1);

        // An appointment class of the app's own, as the app's Appuntamento.
        private class Visit : Appointment
        {
        }

        /// <summary>
        /// Two Visit items on resource r1: 10 March 09:00–10:00 and 17 March 14:00–16:00. A month
        /// view around 3 March therefore shows both.
        /// </summary>
        private readonly List<Appointment> _appointments = new List<Appointment>
        {
            new Visit { Id = "1", Subject = "Riunione", Start = March.AddDays(9).AddHours(9), End = March.AddDays(9).AddHours(10), ResourceId = "r1" },
            new Visit { Id = "2", Subject = "Intervento", Start = March.AddDays(16).AddHours(14), End = March.AddDays(16).AddHours(16), ResourceId = "r1" },
        };

        private readonly Android.App.Activity _activity = new Android.App.Activity();
        private readonly Platform _platform;
        private readonly XamScheduler _scheduler = new XamScheduler();

        public XamSchedulerTests()
        {
            // The invariant culture keeps the drawn month and day text fixed, so strings such as
            // "2026 March" and "12" match on any machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // Forms.Init runs before the Platform is built, so renderers can be created for the
            // page.
            Forms.Init(_activity, null);
            _platform = new Platform(_activity);
            // Showing subjects in month cells makes appointment subjects drawn text, which Text
            // and Tap search for.
            _scheduler.MonthViewDayContentDisplayMode = MonthViewDayContentDisplayMode.ActivitySubject;
        }

        private ScheduleListDataSource DataSource()
        {
            // Each call builds a new data source, but all of them share the one _appointments
            // list. This lets AppointmentClicked be checked for identity against its items.
            return new ScheduleListDataSource
            {
                AppointmentItemsSource = _appointments,
                ResourceItemsSource = new List<ScheduleResource> { new ScheduleResource("r1", "Tecnico") },
            };
        }

        private void Show()
        {
            // The first call sets the page, which creates the renderer. Later calls only relayout,
            // so property changes made between calls are applied.
            if (_platform.Page == null)
                _platform.SetPage(new ContentPage { Content = _scheduler });
            else
                _platform.Layout();
            // Posted work has to finish before the assertions read the view or the control.
            Looper.RunUntilIdle();
        }

        /// <summary>
        /// Valid only after Show has attached the page, because before that there is no renderer to
        /// cast.
        /// </summary>
        private SchedulerView NativeView => ((ViewRenderer<XamScheduler, SchedulerView>)Platform.GetRenderer(_scheduler)).Control;

        private List<Canvas.Op> Draw()
        {
            var canvas = new Canvas();
            _platform.RootView.Draw(canvas);
            return canvas.Ops;
        }

        private static Canvas.Op Text(List<Canvas.Op> ops, string text)
        {
            // Takes the first match and gives null when the text is not drawn; the NotNull
            // assertions depend on that null.
            return ops.FirstOrDefault(o => o.Kind == Canvas.OpKind.Text && o.Text == text);
        }

        private void Tap(string text)
        {
            var op = Text(Draw(), text);
            // Centre of the text's bounds: Left 100 and Right 140 give x = 120.
            float x = (op.Left + op.Right) / 2, y = (op.Top + op.Bottom) / 2;
            long now = SystemClock.UptimeMillis();
            // A down and an up at the same point 50 ms apart count as a tap. The looper then runs
            // so the event handlers fire before the test asserts.
            _platform.RootView.DispatchTouchEvent(MotionEvent.Obtain(now, now, MotionEventActions.Down, x, y, 0));
            _platform.RootView.DispatchTouchEvent(MotionEvent.Obtain(now, now + 50, MotionEventActions.Up, x, y, 0));
            Looper.RunUntilIdle();
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheDataSourcesAppointmentsAreDrawnWhetherSetBeforeOrAfterTheRendererAttaches(bool before)
        {
            // 3 March keeps the month view on March.
            _scheduler.SelectedDate = March.AddDays(2);
            // With true, the source is set before any renderer exists. With false, an empty
            // control is shown first and the source arrives later as a property change.
            if (before)
                _scheduler.DataSource = DataSource();
            Show();
            if (!before)
            {
                _scheduler.DataSource = DataSource();
                Show();
            }

            var ops = Draw();

            Assert.NotNull(Text(ops, "2026 March"));
            Assert.NotNull(Text(ops, "Riunione"));
            Assert.NotNull(Text(ops, "Intervento"));
        }

        [Fact]
        public void SelectedDateSetOnTheControlReachesTheCore()
        {
            Show();

            _scheduler.SelectedDate = new DateTime(2026, 7, 14);
            Show();

            // Checks that a change on the control reaches the core's Implementation after
            // relayout.
            Assert.Equal(new DateTime(2026, 7, 14), NativeView.Implementation.SelectedDate);
        }

        [Fact]
        public void ATappedDateComesBackToSelectedDateAndRaisesSelectedDateChanged()
        {
            _scheduler.SelectedDate = March.AddDays(2);
            _scheduler.DataSource = DataSource();
            Show();
            var changed = new List<(object, DateTime)>();
            _scheduler.SelectedDateChanged += (sender, e) => changed.Add((sender, e.SelectedDate));

            // "12" is the text of a day cell, which maps to March.AddDays(11).
            Tap("12");

            Assert.Equal(March.AddDays(11), _scheduler.SelectedDate);
            // Exactly one event is raised, with the control as sender and the tapped date.
            Assert.Equal(new[] { ((object)_scheduler, March.AddDays(11)) }, changed);
        }

        [Fact]
        public void ATappedAppointmentRaisesAppointmentClickedWithTheAppsOwnObject()
        {
            _scheduler.SelectedDate = March.AddDays(2);
            _scheduler.DataSource = DataSource();
            var clicked = new List<(object, Appointment)>();
            // The handler is subscribed before Show, so it is in place when the renderer attaches.
            _scheduler.AppointmentClicked += (sender, e) => clicked.Add((sender, e.ClickedAppointment));
            Show();

            Tap("Intervento");

            Assert.Single(clicked);
            Assert.Same(_scheduler, clicked[0].Item1);
            // The event must hand back the app's own Visit instance, not an object built by the
            // core. Tapping it also moves SelectedDate to 17 March.
            Assert.Same(_appointments[1], clicked[0].Item2);
            Assert.Equal(_appointments[1].Start.Date, _scheduler.SelectedDate);
        }

        [Fact]
        public void OnAttachTheControlTakesTheCoresSelectedDateWhenNoneWasSet()
        {
            // default(DateTime) stands for "no date set" on the control.
            Assert.Equal(default(DateTime), _scheduler.SelectedDate);

            Show();

            Assert.NotEqual(default(DateTime), _scheduler.SelectedDate);
            Assert.Equal(NativeView.Implementation.SelectedDate, _scheduler.SelectedDate);
        }

        [Fact]
        public void ABrushReachesTheNativeViewAndSoDoesALaterChangeOfItsColor()
        {
            var brush = new Infragistics.XamarinForms.SolidColorBrush(Xamarin.Forms.Color.Red);
            _scheduler.MonthViewBackgroundBrush = brush;
            Show();
            // ColorString is the ARGB hex of the brush's colour.
            Assert.Equal("#FFFF0000", NativeView.MonthViewBackgroundBrush.Color.ColorString);

            // No Show follows this line, so the native brush has to follow the Color change by
            // itself.
            brush.Color = Xamarin.Forms.Color.Blue;

            Assert.Equal("#FF0000FF", NativeView.MonthViewBackgroundBrush.Color.ColorString);
        }

        // Plain data objects of the app, read through a mapping set on the Xamarin.Forms data source.
        public class Job
        {
            /// <summary>
            /// Job has no Subject, so its Title is drawn only if a mapping points Subject at it.
            /// </summary>
            public string Id { get; set; }
            public string Title { get; set; }
            public DateTime Start { get; set; }
            public DateTime End { get; set; }
            public string ResourceId { get; set; }
        }

        private ScheduleListDataSource JobDataSource()
        {
            var dataSource = DataSource();
            // Replaces the appointments with one Job on 5 March 08:00–09:00.
            dataSource.AppointmentItemsSource = new List<Job> { new Job { Id = "7", Title = "Sopralluogo", Start = March.AddDays(4).AddHours(8), End = March.AddDays(4).AddHours(9), ResourceId = "r1" } };
            return dataSource;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AppointmentPropertyMappingsOfTheDataSourceReachTheCore(bool assignedCollection)
        {
            var dataSource = JobDataSource();
            var mapping = new Infragistics.XamarinForms.Controls.Scheduler.AppointmentPropertyMapping { Property = Infragistics.Scheduler.Data.AppointmentProperty.Subject, DataObjectPropertyName = "Title" };
            // Covers both a replaced mappings collection and Add on the existing one.
            if (assignedCollection)
                dataSource.AppointmentPropertyMappings = new AppointmentPropertyMappingsCollection { mapping };
            else
                dataSource.AppointmentPropertyMappings.Add(mapping);
            _scheduler.SelectedDate = March.AddDays(2);
            _scheduler.DataSource = dataSource;

            Show();

            Assert.NotNull(Text(Draw(), "Sopralluogo"));
        }

        [Fact]
        public void NamedFontSizesConvertInXaml()
        {
            // The string 'Large' must pass through the named font size conversion, not parse as a
            // number.
            _scheduler.LoadFromXaml("<ig:XamScheduler xmlns='http://xamarin.com/schemas/2014/forms' xmlns:ig='clr-namespace:Infragistics.XamarinForms.Controls.Scheduler;assembly=Infragistics.XF.Scheduler' MonthViewDayFontSize='Large' />");

            Assert.Equal(Device.GetNamedSize(NamedSize.Large, typeof(XamScheduler)), _scheduler.MonthViewDayFontSize);
        }

        [Fact]
        public void AMappingBindsAgainstTheBindingContextOfTheControl()
        {
            var dataSource = JobDataSource();
            var mapping = new Infragistics.XamarinForms.Controls.Scheduler.AppointmentPropertyMapping { Property = Infragistics.Scheduler.Data.AppointmentProperty.Subject };
            // The property name comes from a binding path, not a literal. It resolves only if the
            // mapping takes the control's BindingContext through the data source.
            mapping.SetBinding(SchedulePropertyMapping.DataObjectPropertyNameProperty, "SubjectField");
            dataSource.AppointmentPropertyMappings.Add(mapping);
            // SubjectField gives "Title", the Job property to use as the subject.
            _scheduler.BindingContext = new { SubjectField = "Title" };
            _scheduler.SelectedDate = March.AddDays(2);

            _scheduler.DataSource = dataSource;
            Show();

            // Confirms that the binding resolved before the drawn subject is checked.
            Assert.Equal("Title", mapping.DataObjectPropertyName);
            Assert.NotNull(Text(Draw(), "Sopralluogo"));
        }

        [Fact]
        public void TheDataSourceAnswersQueriesWithoutAControl()
        {
            // No control is shown and no renderer exists; the data source is queried directly.
            var resources = DataSource().GetResources();

            Assert.Equal(new[] { "r1" }, resources.Select(r => r.Id));
        }
    }
}
