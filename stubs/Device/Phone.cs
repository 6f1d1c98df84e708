// Stand-in for the phone and its user: it starts the app's Android head (MainActivity) on the
// Android and Xamarin.Forms platform stand-ins, shows the current screen as text and carries out
// the user's typed commands on it. Commands are listed in Help.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Device
{
    public class Phone
    {
        public const string Help =
@"show                     the current screen; [n] numbers the things one can act on
type N TEXT              type TEXT into entry/editor N (replacing its text)
tap N                    tap button, list row, toolbar item, tab or radio button N
toggle N                 toggle switch or checkbox N
pick N I                 pick item I (from 0) of picker N; a date/time picker takes yyyy-MM-dd or HH:mm
refresh N                pull list N to refresh
menu                     open the side menu
back                     the navigation bar's back arrow
answer TEXT              answer the open alert or prompt (ok, cancel, yes, no, or the text to enter)
calendar                 what the calendar draws: day numbers (with their appointments' colour squares),
                         headers, the selected day's appointments
tapcal N                 tap item N of the calendar listing
quit                     leave the app (it saves its properties) and end";

        readonly List<object> numbered = new List<object>();
        readonly Queue<string> lines = new Queue<string>();
        AlertArguments alert;
        Func<string, bool> pendingPrompt;
        string pendingPromptText;

        public Phone()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (p, a) => { alert = a; lines.Enqueue(AlertText()); });
            Acr.UserDialogs.UserDialogs.Presenter = new DialogPresenter(this);
            Host.Start();
        }

        public string Run(string command)
        {
            var parts = (command ?? "").Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return "";
            string result;
            Host.Enter();
            try
            {
                result = Execute(parts);
            }
            catch (Exception ex)
            {
                result = "error: " + ex.Message + Environment.NewLine;
            }
            Host.Settle();
            var sb = new StringBuilder(result);
            while (lines.Count > 0)
                sb.AppendLine(lines.Dequeue());
            return sb.ToString();
        }

        string Execute(string[] p)
        {
            int N() => int.Parse(p[1]);
            switch (p[0])
            {
                case "show": return Show();
                case "type": SetText(Numbered(N()), p.Length > 2 ? p[2] : ""); return "";
                case "tap": Tap(Numbered(N())); return "";
                case "toggle": Toggle(Numbered(N())); return "";
                case "pick": Pick(Numbered(N()), p[2]); return "";
                case "refresh": ((ListView)Numbered(N())).BeginRefresh(); return "";
                case "menu": if (Root is MasterDetailPage md) md.IsPresented = true; return "";
                case "back": Back(); return "";
                case "answer": Answer(p.Length > 1 ? string.Join(" ", p.Skip(1)) : ""); return "";
                case "calendar": return Calendar.Describe(CurrentPage);
                case "tapcal": Calendar.Tap(CurrentPage, N()); return "";
                case "help": return Help + Environment.NewLine;
                default: return "unknown command (help lists them)" + Environment.NewLine;
            }
        }

        // The numbers are those 'show' gives for the screen as it is now.
        object Numbered(int n) => Show() != null && n >= 0 && n < numbered.Count ? numbered[n] : throw new ArgumentException("no item " + n + " (show numbers them)");

        static Page Root => Application.Current.MainPage;

        public static Page CurrentPage
        {
            get
            {
                Page page = Root;
                if (page.Navigation.ModalStack.Count > 0)
                    page = page.Navigation.ModalStack.Last();
                while (true)
                {
                    if (page is MasterDetailPage md) page = md.IsPresented ? md.Master : md.Detail;
                    else if (page is NavigationPage nav) page = nav.CurrentPage;
                    else return page;
                }
            }
        }

        string Show()
        {
            numbered.Clear();
            var sb = new StringBuilder();
            Page page = CurrentPage;
            sb.AppendLine("== " + (page.Title ?? page.GetType().Name) + " ==");
            ContentPage content = page as ContentPage;
            if (page is TabbedPage tabs)
            {
                foreach (var child in tabs.Children)
                {
                    string badge = Plugin.Badge.Abstractions.TabBadge.GetBadgeText(child);
                    sb.AppendLine(Number(child) + " tab: " + child.Title + (string.IsNullOrEmpty(badge) ? "" : " (" + badge + ")") + (child == tabs.CurrentPage ? " *" : ""));
                }
                content = tabs.CurrentPage as ContentPage;
            }
            foreach (var item in page.ToolbarItems.Concat(content != page ? content?.ToolbarItems ?? Enumerable.Empty<ToolbarItem>() : Enumerable.Empty<ToolbarItem>()))
                sb.AppendLine(Number(item) + " toolbar: " + item.Text + (item.Order == ToolbarItemOrder.Secondary ? " (in the overflow menu)" : ""));
            if (content?.Content != null)
                Describe(content.Content, sb);
            if (alert != null)
                sb.AppendLine(AlertText());
            if (pendingPromptText != null)
                sb.AppendLine("prompt: " + pendingPromptText);
            return sb.ToString();
        }

        string AlertText() => "alert: " + alert.Title + Environment.NewLine + "  " + (alert.Message ?? "").Replace("\n", Environment.NewLine + "  ") + Environment.NewLine
            + "  [" + string.Join("/", new[] { alert.Accept, alert.Cancel }.Where(s => s != null)) + "] (answer)";

        // The user leaves the app: it goes to sleep, which saves Application.Properties.
        public void Quit()
        {
            Host.Enter();
            Application.Current.SendSleep();
            Host.Settle();
        }

        string Number(object o)
        {
            numbered.Add(o);
            return "[" + (numbered.Count - 1) + "]";
        }

        void Describe(Element element, StringBuilder sb)
        {
            if (element is VisualElement ve && !ve.IsVisible)
                return;
            switch (element)
            {
                case Label l when !string.IsNullOrEmpty(l.Text): sb.AppendLine("  " + l.Text); return;
                case Entry e: sb.AppendLine(Number(e) + " entry: " + (e.IsPassword && !string.IsNullOrEmpty(e.Text) ? "****" : e.Text) + (string.IsNullOrEmpty(e.Placeholder) ? "" : " (" + e.Placeholder + ")")); return;
                case Editor ed: sb.AppendLine(Number(ed) + " editor: " + ed.Text); return;
                case Button b: sb.AppendLine(Number(b) + " button: " + b.Text); return;
                case Switch s: sb.AppendLine(Number(s) + " switch: " + (s.IsToggled ? "on" : "off")); return;
                case CheckBox c: sb.AppendLine(Number(c) + " checkbox: " + (c.IsChecked ? "[x]" : "[ ]")); return;
                case Picker pk:
                    sb.AppendLine(Number(pk) + " picker: " + (pk.SelectedIndex >= 0 ? pk.Items[pk.SelectedIndex] : "(" + pk.Title + ")") + " of " + pk.Items.Count);
                    for (int i = 0; i < pk.Items.Count; i++)
                        sb.AppendLine("      " + i + ": " + pk.Items[i]);
                    return;
                case DatePicker dp: sb.AppendLine(Number(dp) + " date: " + dp.Date.ToString("yyyy-MM-dd")); return;
                case TimePicker tp: sb.AppendLine(Number(tp) + " time: " + tp.Time.ToString(@"hh\:mm")); return;
                case Plugin.InputKit.Shared.Controls.RadioButton r: sb.AppendLine(Number(r) + " radio: " + (r.IsChecked ? "(o) " : "( ) ") + r.Text); return;
                case ListView lv: DescribeList(lv, sb); return;
                case Infragistics.XamarinForms.Controls.Scheduler.XamScheduler: sb.AppendLine("  (calendar: say 'calendar')"); return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Describe(child, sb);
        }

        void DescribeList(ListView list, StringBuilder sb)
        {
            sb.AppendLine(Number(list) + " list" + (list.IsRefreshing ? " (refreshing)" : ""));
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            for (int i = 0; i < items.Count; i++)
            {
                var texts = new List<string>();
                Texts(items[i], texts);
                sb.AppendLine("  " + Number(new Row(list, i)) + " " + string.Join(" | ", texts));
            }
        }

        static void Texts(Element element, List<string> texts)
        {
            if (element is Label l && !string.IsNullOrEmpty(l.Text))
                texts.Add(l.Text + (l.Parent is Frame chip && chip.BackgroundColor != Color.Default ? " (on " + Calendar.Name(chip.BackgroundColor.ToAndroid()) + ")" : ""));
            else if (element is TextCell tc)
                texts.Add(tc.Text);
            else if (element is Image img && img.Source is FileImageSource file)
                texts.Add("<" + file.File + ">");
            foreach (var child in ((IElementController)element).LogicalChildren)
                Texts(child, texts);
        }

        class Row
        {
            public readonly ListView List; public readonly int Index;
            public Row(ListView list, int index) { List = list; Index = index; }
        }

        static void SetText(object o, string text)
        {
            if (o is Entry e) e.Text = text;
            else if (o is Editor ed) ed.Text = text;
            else throw new ArgumentException("not an entry");
        }

        void Tap(object o)
        {
            switch (o)
            {
                // Only Clicked is raised here. A real tap on an Android button also raises Pressed
                // and Released, so handlers on those two events do not run.
                case Button b: ((IButtonController)b).SendClicked(); break;
                case ToolbarItem t: ((IMenuItemController)t).Activate(); break;
                case Row r: r.List.NotifyRowTapped(r.Index, null); break;
                case Page tab when tab.Parent is TabbedPage tp: tp.CurrentPage = tab; break;
                case Plugin.InputKit.Shared.Controls.RadioButton radio: radio.IsChecked = true; break;
                default: throw new ArgumentException("nothing to tap");
            }
        }

        static void Toggle(object o)
        {
            if (o is Switch s) s.IsToggled = !s.IsToggled;
            else if (o is CheckBox c) c.IsChecked = !c.IsChecked;
            else throw new ArgumentException("not a switch or checkbox");
        }

        static void Pick(object o, string value)
        {
            switch (o)
            {
                case Picker p: p.SelectedIndex = int.Parse(value); break;
                case DatePicker d: d.Date = DateTime.Parse(value); break;
                case TimePicker t: t.Time = TimeSpan.Parse(value); break;
                default: throw new ArgumentException("not a picker");
            }
        }

        static void Back()
        {
            Page root = Root;
            if (root.Navigation.ModalStack.Count > 0) { root.Navigation.PopModalAsync(); return; }
            Page page = root is MasterDetailPage md ? md.Detail : root;
            if (page is NavigationPage nav && nav.StackDepth > 1) nav.PopAsync();
        }

        void Answer(string text)
        {
            if (alert != null)
            {
                var a = alert;
                alert = null;
                // Any answer other than no, cancel or the alert's own cancel text counts as
                // accepting, even text that names no button. A real alert can only be answered by
                // pressing one of its buttons.
                a.SetResult(!string.Equals(text, a.Cancel, StringComparison.OrdinalIgnoreCase) && !text.Equals("cancel", StringComparison.OrdinalIgnoreCase) && !text.Equals("no", StringComparison.OrdinalIgnoreCase));
            }
            else if (pendingPrompt != null)
            {
                var p = pendingPrompt;
                pendingPrompt = null;
                pendingPromptText = null;
                p(text);
            }
            else throw new InvalidOperationException("nothing to answer");
        }

        class DialogPresenter : Acr.UserDialogs.IDialogPresenter
        {
            readonly Phone phone;
            public DialogPresenter(Phone phone) { this.phone = phone; }
            public void Line(string text)
            {
                if (text.StartsWith("loading: ")) Host.Busy = true;
                // The error dialog takes the loading dialog's place.
                else if (text == "loading hidden" || text.StartsWith("error dialog: ")) Host.Busy = false;
                phone.lines.Enqueue(text);
            }
            public void Prompt(string text, Func<string, bool> answer) { phone.pendingPromptText = text; phone.pendingPrompt = answer; phone.lines.Enqueue("prompt: " + text); }
        }
    }
}
