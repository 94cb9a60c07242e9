using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.DataClass;
using Com.Solvaza.PastRace;
using Com.Solvaza.Search;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.TrainingSokuho;
using Xunit;

namespace Solvaza.Tests
{
    /// <summary>Rules of the race list and race information screens (issue 7).</summary>
    public class InfoScreenTests
    {
        internal static T F<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static List<CMN.StHtml> Page(string info, string html) =>
            new List<CMN.StHtml> { new CMN.StHtml { PageInfo = info, HtmlText = html } };

        [Theory]
        [InlineData("2007/01/13", false, true)]
        [InlineData("2016/06/05", true, true)]
        [InlineData("2026/12/13", true, false)]
        public void ThisWeekHeader_MonthLinksStopAtTheDataBounds(string selected, bool lastMonth, bool nextMonth)
        {
            var h = new ThisWeekDataClass.StHeder();
            h.SetData("G2RH\t2026/12/13 17:30\t2007/01/06\t2026/12/13\t" + selected + "\t" + selected);
            Assert.Equal((lastMonth, nextMonth), (h.UseLastMonth, h.UseNextMonth));
            Assert.Equal(new[] { selected }, h.KaisaiList);
        }

        [Fact]
        public void PastRaceWindow_ListsYearsSince2007AndSelectsTheRememberedVenue()
        {
            CreatePastRaceWindow.GetInstance(new PastRaceSearchCondition());
            var remembered = CreatePastRaceWindow.GetCurrentCondition();
            remembered.SaveCondition(new PastRaceSearchCondition("2025", "06"), remembered);
            var data = new PastRaceDataClass { HtmlList = Page("PastRaceList", "<p>中山</p>") };
            var server = new PastRaceDataClass.StServerInfo();
            server.SetData("0000\t2026/12/13");
            data.StServer = server;
            using (var w = new PastRaceWindow(null))
            {
                w.SetData(data);
                var years = F<CustomComboBox>(w, "cmbYear");
                Assert.Equal(20, years.Items.Count);
                Assert.Equal(2026, years.Items[0]);
                Assert.Equal(2025, years.SelectedItem);
                Assert.Equal("中山", F<CustomComboBox>(w, "cmbPlace").SelectedItem);
                Assert.Equal("<p>中山</p>", F<CustomWebBrowser>(w, "webBrowser1").CustomDocument);
            }
        }

        [Theory]
        [InlineData("2026/12/10", false, true)]
        [InlineData("2026/12/03", true, true)]
        [InlineData("2026/12/02", true, false)]
        public void TrainingSokuhoWindow_DayArrowsStopAtTheEndsOfTheDateList(string date, bool nextDay, bool lastDay)
        {
            var h = new TrainingSokuhoDataClass.StHeder();
            h.SetData("R6RH\t2026/12/13 12:00\t" + date + "\t2026/12/10\t2026/12/09\t2026/12/03\t2026/12/02");
            var data = new TrainingSokuhoDataClass { StHeader = h, HtmlList = Page("TrainingSokuho", "<p>速報</p>") };
            using (var w = new TrainingSokuhoWindow(null))
            {
                w.SetData(data);
                Assert.Equal((nextDay, lastDay), (F<Label>(w, "lblNextMonthButton").Enabled, F<Label>(w, "lblLastMonthButton").Enabled));
                Assert.Equal(4, F<CustomComboBox>(w, "cmbKaisaiDate").Items.Count);
            }
        }

        [Fact]
        public void SearchWindow_TabsFollowThePageShown()
        {
            using (var w = new SearchWindow(null))
            {
                var tabs = F<CustomTabHeader>(w, "_customTabHeader");
                w.SetData(new SearchDataClass { HtmlList = Page("SearchJockeyKana", "<p>騎手</p>") });
                Assert.Equal(new[] { "SearchJockeyLeading", "SearchJockeyKana" }, new[] { tabs.GetPageTag(0), tabs.GetPageTag(1) });
                Assert.Equal(1, tabs.SelectedIdx);
                Assert.Equal("検索条件を指定してください", F<Label>(w, "lblTitle").Text);

                w.SetData(new SearchDataClass { HtmlList = Page("SearchHorse", "<p>馬</p>") });
                Assert.Equal("", tabs.GetPageTag(0));
                Assert.False(tabs.VisibleButton);
                Assert.Equal("競走馬が検索できます", F<Label>(w, "lblTitle").Text);
            }
        }
    }
}
