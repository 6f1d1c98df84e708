/*
 * Drives the calls page (TestCall) through the shared AppHost helpers and checks what it shows
 * against the same calls endpoint, read directly with Get. Calls supplies the expected calls for a
 * technician and tab title. Badge recomputes the badge text, Items reads the rows a tab's ListView
 * shows, and Tab finds a child page by its title. A test reaches the page by logging in or by
 * constructing it, then changes one thing: the current tab, a tap, a pull to refresh, or a toolbar
 * filter answered through PromptAnswers. It then compares ids, colours, texts and badges with the
 * service data.
 */
using System.Collections.Generic;
using System.Linq;
using Plugin.Badge.Abstractions;
using TestInfragistics.JSONData;
using TestInfragistics.Menu;
using TestInfragistics.Model;
using TestInfragistics.Views;
using Xamarin.Forms;
using Xunit;
using static App.Tests.AppHost;

namespace App.Tests
{
    // Calls in tabs with badges, coloured status, details, refresh and filters.
    public class CallsTests
    {
        /// <summary>
        /// The tab title doubles as the tipologia value. Expected lists therefore follow whatever
        /// the service currently returns for that technician and tab, not fixed data.
        /// </summary>
        static List<Call> Calls(int technician, string tipologia) =>
            Get<JSONChiamata>("http://services.example/api/Chiamate/GetChiamate?idAssegnatario=" + technician + "&tipologia=" + tipologia).chiamata;

        /// <summary>
        /// Badge rule: zero gives null (no badge), anything above 999 is capped, and other counts
        /// print as is. For example 0 gives null, 42 gives "42" and 1000 gives "999+".
        /// </summary>
        static string Badge(int count) => count == 0 ? null : count > 999 ? "999+" : count.ToString();

        /// <summary>
        /// Casts every row to ListViewModelCall, so a list bound to another item type throws here
        /// instead of comparing wrongly.
        /// </summary>
        static List<ListViewModelCall> Items(TestCall page, string list) => page.FindByName<ListView>(list).ItemsSource.Cast<ListViewModelCall>().ToList();

        /// <summary>
        /// First throws when no child has that title, so a missing tab fails the test at this
        /// point.
        /// </summary>
        static Page Tab(TestCall page, string title) => page.Children.First(c => c.Title == title);

        [Fact]
        public void Calls_FromMenu_ShowThePersonalCallsWithBadges()
        {
            var menu = LogIn("mario.rossi", "rossi2026");

            Tap(menu.FindByName<ListView>("ListMenu"), m => ((MasterMenu.Menu)m).Title == "Chiamate");

            // The menu tap navigates asynchronously, so WaitFor polls the detail NavigationPage
            // until its current page is a TestCall.
            var page = WaitFor(() => ((NavigationPage)menu.Detail).CurrentPage as TestCall);
            var personal = Calls(101, "Personale");
            // Sequence equality compares ids position by position, so the list must keep the order
            // the service returns.
            Assert.Equal(personal.Select(c => c.Id), Items(page, "ListPersonale").Select(c => c.Id));
            Assert.Equal(Badge(personal.Count), TabBadge.GetBadgeText(Tab(page, "Personale")));
        }

        [Theory]
        [InlineData("mario.rossi", "rossi2026", "Personale,Settore")]
        [InlineData("luca.bianchi", "bianchi2026", "Personale,Settore,Totali")]
        [InlineData("anna.verdi", "verdi2026", "Personale,Totali")]
        public void Calls_TabsByRole_WithCountBadges(string user, string password, string tabs)
        {
            var ut = User(user, password);

            // The second argument is the initial tab title. Which tabs appear depends on the user,
            // and the InlineData rows give them in display order.
            var page = new TestCall(ut, "Personale");

            Assert.Equal(tabs, string.Join(",", page.Children.Select(c => c.Title)));
            // Each visible tab's badge must match the count the service returns when that tab's
            // title is used as tipologia.
            foreach (var tab in page.Children)
                Assert.Equal(Badge(Calls(ut.ute_samIdTecnico, tab.Title).Count), TabBadge.GetBadgeText(tab));
        }

        [Fact]
        public void Calls_OverNineHundredNinetyNine_ShowNineHundredNinetyNinePlus()
        {
            // Only the capped text is checked, so this relies on the service returning more than
            // 999 personal calls for this user.
            var page = new TestCall(User("anna.verdi", "verdi2026"), "Personale");

            Assert.Equal("999+", TabBadge.GetBadgeText(Tab(page, "Personale")));
        }

        [Fact]
        public void Calls_Cards_ColouredByStatusWithTrimmedTexts()
        {
            var page = new TestCall(User("mario.rossi", "rossi2026"), "Personale");

            var calls = Calls(101, "Personale").ToDictionary(c => c.Id);
            // Requires at least one call with IdStato 2, so that the orange branch below is
            // actually exercised.
            Assert.Contains(calls.Values, c => c.IdStato == 2);
            foreach (var item in Items(page, "ListPersonale"))
            {
                var call = calls[item.Id];
                // Status 2 maps to orange and every other status to green. Both sides are compared
                // as ARGB integers.
                Assert.Equal(call.IdStato == 2 ? System.Drawing.Color.Orange.ToArgb() : System.Drawing.Color.Green.ToArgb(), item.Color.ToArgb());
                // Card texts are normalised: the client is upper-cased, and the requester and
                // description are trimmed. Padded raw values therefore still match.
                Assert.Equal(call.Cliente.ToUpper(), item.Ente);
                Assert.Equal(call.Richiedente.Trim(), item.Richiedente);
                Assert.Equal(call.Descrizione.Trim(), item.Descrizione);
            }
        }

        [Theory]
        [InlineData("Personale", "ListPersonale", false)]
        [InlineData("Settore", "ListSettore", true)]
        public void Calls_TapOnCard_ShowsItsDetails(string tab, string list, bool withAssignee)
        {
            var page = new TestCall(User("luca.bianchi", "bianchi2026"), "Personale");
            Enable(page);
            // Setting CurrentPage makes the tab load its list, so Items reads the chosen tab
            // afterwards.
            page.CurrentPage = Tab(page, tab);
            var call = Items(page, list)[0];

            // The predicate compares by reference, so exactly the first row read above is tapped.
            Tap(page.FindByName<ListView>(list), c => c == (object)call);

            var alert = WaitAlert();
            Assert.Equal(call.Ente, alert.Title);
            // The alert message opens with labelled lines for the ticket id and then the request
            // text. The assignee line (technician first name, then surname) is present only for
            // Settore cards, as withAssignee states.
            Assert.StartsWith("ID TICKET: \n" + call.Id + "\nRICHIESTA: \n" + call.Descrizione, alert.Message);
            Assert.Equal(withAssignee, alert.Message.Contains("ASSEGNATARIO: \n" + call.NomeTecnico + " " + call.CognomeTecnico));
        }

        [Fact]
        public void Calls_SwitchingTab_LoadsThatTabAndItsToolbar()
        {
            var page = new TestCall(User("luca.bianchi", "bianchi2026"), "Personale");

            page.CurrentPage = Tab(page, "Settore");
            // Settore adds no toolbar items. Totali adds three secondary filter items, and
            // switching back to Personale removes them again.
            Assert.Equal(Calls(102, "Settore").Select(c => c.Id), Items(page, "ListSettore").Select(c => c.Id));
            Assert.Empty(page.ToolbarItems);

            page.CurrentPage = Tab(page, "Totali");
            // Totali is compared by row count only, not by ids or order.
            Assert.Equal(Calls(102, "Totali").Count, Items(page, "ListTotali").Count);
            Assert.Equal(new[] { "Filtra per ente", "Filtra per richiedente", "Filtra per oggetto chiamata" }, page.ToolbarItems.Select(t => t.Text));
            Assert.All(page.ToolbarItems, t => Assert.Equal(ToolbarItemOrder.Secondary, t.Order));

            page.CurrentPage = Tab(page, "Personale");
            Assert.Empty(page.ToolbarItems);
        }

        [Fact]
        public void Calls_PullToRefresh_ReloadsTheList()
        {
            var page = new TestCall(User("mario.rossi", "rossi2026"), "Personale");
            var list = page.FindByName<ListView>("ListPersonale");
            // A refresh must install a new ItemsSource instance, so NotSame detects a reload even
            // when the data is unchanged.
            var before = list.ItemsSource;

            list.BeginRefresh();

            Assert.NotSame(before, list.ItemsSource);
            Assert.Equal(Calls(101, "Personale").Select(c => c.Id), Items(page, "ListPersonale").Select(c => c.Id));
            // IsRefreshing being false shows that the refresh was ended after the reload.
            Assert.False(list.IsRefreshing);
        }

        [Theory]
        [InlineData("Filtra per ente", "valverde", 0)]
        [InlineData("Filtra per richiedente", "GRECO", 1)]
        [InlineData("Filtra per oggetto chiamata", "rete", 2)]
        public void Calls_Totali_FilterThroughAPrompt(string filter, string text, int field)
        {
            var page = new TestCall(User("luca.bianchi", "bianchi2026"), "Personale");
            page.CurrentPage = Tab(page, "Totali");
            // The answer is queued before the toolbar item is activated, because the filter takes
            // its text from the host's prompt queue.
            PromptAnswers.Enqueue(text);

            ((IMenuItemController)page.ToolbarItems.First(t => t.Text == filter)).Activate();

            // field picks the text that is matched: 0 is the client, 1 the requester, 2 the
            // description. Matching is a case-insensitive substring test, so an upper-case answer
            // still finds lower-case or mixed-case data.
            var expected = Calls(102, "Totali").Where(c => new[] { c.Cliente, c.Richiedente, c.Descrizione }[field].ToLower().Contains(text.ToLower())).Select(c => c.Id).ToList();
            // A non-empty expected list proves the filter text matches something, so the test
            // cannot pass on two empty lists.
            Assert.NotEmpty(expected);
            Assert.Equal(expected, Items(page, "ListTotali").Select(c => c.Id));
            // After filtering, the Totali badge shows the filtered count rather than the service
            // total. It is compared with plain ToString, which agrees with Badge only for counts
            // from 1 to 999.
            Assert.Equal(expected.Count.ToString(), TabBadge.GetBadgeText(Tab(page, "Totali")));
        }

        [Theory]
        [InlineData("Annulla")]
        [InlineData("  ")]
        public void Calls_Totali_CancelledOrBlankFilter_KeepsTheList(string answer)
        {
            var page = new TestCall(User("luca.bianchi", "bianchi2026"), "Personale");
            page.CurrentPage = Tab(page, "Totali");
            var before = page.FindByName<ListView>("ListTotali").ItemsSource;
            PromptAnswers.Enqueue(answer);

            ((IMenuItemController)page.ToolbarItems.First(t => t.Text == "Filtra per ente")).Activate();

            // Both a cancel reply and a whitespace-only answer must leave the very same
            // ItemsSource instance, meaning no filtering and no reload happened.
            Assert.Same(before, page.FindByName<ListView>("ListTotali").ItemsSource);
        }
    }
}
