/*
 * Tests build the race list and race information data classes by hand, hand them to each window's
 * SetData, and read the window's private controls back through F. The loader tests call each
 * fetcher or loader against the DataServer collection and check the page infos and headers it
 * fills. Page turns alternating page-info and HTML strings into page entries. Some tests assign
 * static flags on CMN before building a window. The last test depends on the current condition
 * that CreateCommentWindow keeps between GetInstance calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.Solvaza.ColumnList;
using Com.Solvaza.Comment;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.DataClass;
using Com.Solvaza.PastRace;
using Com.Solvaza.Search;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.ThisWeekRace;
using Com.Solvaza.Training;
using Com.Solvaza.TrainingSokuho;
using DataFetch;
using Xunit;

namespace Solvaza.Tests
{
    /// <summary>Rules of the race list and race information screens.</summary>
    public class InfoScreenTests
    {
        /// <summary>
        /// Reads a non-public instance field by name. If the field is renamed, GetField returns
        /// null and the call throws, so the test fails here instead of at the assertion. A field of
        /// another type fails the cast. It is internal because the odds tests reuse it.
        /// </summary>
        internal static T F<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Even arguments become PageInfo and odd ones HtmlText, so Page("A","x","B","y") gives two
        /// entries. A trailing unpaired argument is dropped because Length / 2 rounds down.
        /// </summary>
        static List<CMN.StHtml> Page(params string[] infoHtml) =>
            Enumerable.Range(0, infoHtml.Length / 2).Select(i => new CMN.StHtml { PageInfo = infoHtml[2 * i], HtmlText = infoHtml[2 * i + 1] }).ToList();

        /// <summary>
        /// The header carries the range 2007/01/06 to 2026/12/13. Selecting a date in January 2007
        /// should leave only the next-month link usable, and selecting one in December 2026 only
        /// the last-month link.
        /// </summary>
        [Theory]
        [InlineData("2007/01/13", false, true)]
        [InlineData("2026/12/13", true, false)]
        public void ThisWeekHeader_MonthLinksStopAtTheDataBounds(string selected, bool lastMonth, bool nextMonth)
        {
            var h = new ThisWeekDataClass.StHeder();
            // SetData takes one tab-separated line, and the selected date fills the last two
            // fields here.
            h.SetData("G2RH\t2026/12/13 17:30\t2007/01/06\t2026/12/13\t" + selected + "\t" + selected);
            Assert.Equal((lastMonth, nextMonth), (h.UseLastMonth, h.UseNextMonth));
        }

        [Fact]
        public void ThisWeekRaceWindow_MonthTagsTabsAndMovieIconsFollowTheData()
        {
            var h = new ThisWeekDataClass.StHeder();
            // Unlike the line above, this record ends with 2026/12/12 and 2026/12/13 after the
            // selected 2026/12/13, so the date combo is expected at index 1.
            h.SetData("G2RH\t2026/12/13 17:30\t2007/01/06\t2026/12/13\t2026/12/13\t2026/12/12\t2026/12/13");
            var data = new ThisWeekDataClass { StHeader = h, HtmlList = Page("PastRaceList", "<img src=\"icon_movie.gif\">", "PastPayOut", "全場", "PastPayOut06", "中山") };
            CMN.MoreCourseUser = false;
            using (var w = new ThisWeekRaceWindow(new DetailScreenTests.Control().It))
            {
                w.SetData(data);
                // The month tags sit one month either side of 2026/12, and the next one rolls over
                // to 2027/01.
                Assert.Equal(("2026/11", "2027/01"), ((string)F<Label>(w, "lblLastMonthButton").Tag, (string)F<Label>(w, "lblNextMonthButton").Tag));
                Assert.Equal(1, F<CustomComboBox>(w, "cmbKaisaiDate").SelectedIndex);
                var tabs = F<CustomTabHeader>(w, "customTabHeader1");
                // The list page's icon_movie.gif is expected to appear in its _none form as the
                // first tag. The second tag stays empty and the third takes the PastPayOut page
                // text.
                Assert.Equal(new[] { "<img src=\"icon_movie_none.gif\">", "", "全場" }, new[] { tabs.GetPageTag(0), tabs.GetPageTag(1), tabs.GetPageTag(2) });
                Assert.Equal("2026年12月13日のレース一覧", F<Label>(w, "lblTitle").Text);
                // Switches the browser to the page whose PageInfo matches, here the payout page
                // ending in 06.
                w.DispOtherJyokenPage("PastPayOut06");
                Assert.Equal("中山", F<CustomWebBrowser>(w, "webBrowser").CustomDocument);
            }
        }

        [Fact]
        public void TrainingWindow_FirstTimePageFillsTheFirstTabAndTheOthersStayReachable()
        {
            CMN.LightUser = false;
            // The pages arrive as ThisWeekBest, Chukan, Tanpyo, yet the first tab is expected to
            // hold the Chukan page and the second the ThisWeekBest page.
            var data = new TrainingDataClass { HtmlList = Page("ChokyoThisWeekBest", "一番時計", "ChokyoChukan", "中間", "ChokyoTanpyo", "短評") };
            using (var w = new TrainingWindow(new DetailScreenTests.Control().It))
            {
                w.SetData(data);
                var tabs = F<CustomTabHeader>(w, "TabHeader");
                Assert.Equal(("中間", "一番時計"), (tabs.GetPageTag(0), tabs.GetPageTag(1)));
                Assert.Equal("中間", F<CustomWebBrowser>(w, "webBrowser1").CustomDocument);
                // Tanpyo has no tab checked here, but it must still open by its page info.
                w.DispOtherJyokenPage("ChokyoTanpyo");
                Assert.Equal("短評", F<CustomWebBrowser>(w, "webBrowser1").CustomDocument);
            }
        }

        [Fact]
        public void CommentWindow_ReporterTabOnlyWithAReporterPage()
        {
            CMN.LightUser = false;
            using (var w = new CommentWindow(null))
            {
                // The title array is fetched once and checked after both SetData calls. This only
                // holds if the window writes into that same array instead of replacing it.
                var titles = F<string[]>(F<CustomTabHeader>(w, "CTB_CommentType"), "pageTitles");
                w.SetData(new CommentDataClass { HtmlList = Page("CommentConcerned", "関係者の声", "CommentWriter", "記者の声") });
                Assert.Equal(new[] { "関係者", "記者" }, titles);
                Assert.Equal("関係者の声", F<CustomWebBrowser>(w, "WB_Comment").CustomDocument);
                // Without a CommentWriter page the second title becomes empty.
                w.SetData(new CommentDataClass { HtmlList = Page("CommentConcerned", "関係者の声") });
                Assert.Equal(new[] { "関係者", "" }, titles);
            }
        }

        [Fact]
        public void PastRaceWindow_ListsYearsSince2007AndSelectsTheRememberedYearAndVenue()
        {
            // GetInstance runs first so that GetCurrentCondition has a stored condition to save
            // into.
            CreatePastRaceWindow.GetInstance(new PastRaceSearchCondition());
            var remembered = CreatePastRaceWindow.GetCurrentCondition();
            // Remembers year 2025 and venue 06 for the window to select.
            remembered.SaveCondition(new PastRaceSearchCondition("2025", "06"), remembered);
            var data = new PastRaceDataClass { HtmlList = Page("PastRaceList", "<p>中山</p>") };
            var server = new PastRaceDataClass.StServerInfo();
            server.SetData("0000\t2026/12/13");
            data.StServer = server;
            using (var w = new PastRaceWindow(null))
            {
                w.SetData(data);
                var years = F<CustomComboBox>(w, "cmbYear");
                // The years run newest first from the server year 2026 down to 2007, which is 2026
                // - 2007 + 1 = 20 items. The remembered 2025 is selected.
                Assert.Equal((20, 2026, 2007, 2025), (years.Items.Count, (int)years.Items[0], (int)years.Items[19], (int)years.SelectedItem));
                Assert.Equal("中山", F<CustomComboBox>(w, "cmbPlace").SelectedItem);
                Assert.Equal("<p>中山</p>", F<CustomWebBrowser>(w, "webBrowser1").CustomDocument);
            }
        }

        [Theory]
        [InlineData("2026/12/10", false, true)]
        [InlineData("2026/12/02", true, false)]
        public void TrainingSokuhoWindow_DayArrowsStopAtTheEndsOfTheDateList(string date, bool nextDay, bool lastDay)
        {
            var h = new TrainingSokuhoDataClass.StHeder();
            // The date list is 12/10, 12/09, 12/03, 12/02. The newest date should disable only the
            // next-day arrow and the oldest only the last-day arrow. The arrows reuse the month
            // button fields.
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
                // A jockey kana page is expected to show the leading and kana tabs with kana
                // selected.
                Assert.Equal(new[] { "SearchJockeyLeading", "SearchJockeyKana" }, new[] { tabs.GetPageTag(0), tabs.GetPageTag(1) });
                Assert.Equal(1, tabs.SelectedIdx);
                Assert.Equal("検索条件を指定してください", F<Label>(w, "lblTitle").Text);

                w.SetData(new SearchDataClass { HtmlList = Page("SearchHorse", "<p>馬</p>") });
                // A horse search page clears the first tag and hides the tab button.
                Assert.Equal("", tabs.GetPageTag(0));
                Assert.False(tabs.VisibleButton);
                Assert.Equal("競走馬が検索できます", F<Label>(w, "lblTitle").Text);
            }
        }
    }

    /// <summary>The loaders of the race list and race information screens against the data server stand-in.</summary>
    [Collection("DataServer")]
    public class InfoLoaderTests
    {
        /// <summary>
        /// Collects the page infos in load order so the whole sequence can be compared.
        /// </summary>
        static string[] Infos(List<CMN.StHtml> pages) => pages.Select(p => p.PageInfo).ToArray();

        [Fact]
        public void RaceListLoaders_FillPagesAndHeaders()
        {
            var week = new ThisWeekDataClass();
            // Each loader returns 0 when it has filled the data class.
            Assert.Equal(0, new ThisWeekRaceDataFetcher(new ThisWeekRaceSearchCondition()).GetData(week));
            Assert.Equal(new[] { "PastRaceList", "PastChange", "PastPayOut", "PastPayOut06", "PastPayOut09" }, Infos(week.HtmlList));
            // The list HTML must contain the call that opens the race 202606050811.
            Assert.Contains("DispHorsePillerWindow('202606050811')", week.HtmlList[0].HtmlText);
            Assert.Equal(("2026/12/13", 4), (week.StHeader.SelectedDate, week.StHeader.KaisaiList.Count));

            var past = new PastRaceDataClass();
            Assert.Equal(0, new PastRaceLoader(new PastRaceSearchCondition("2026", "06")).GetData(past));
            Assert.Equal("2026/12/13", past.StServer.ServerDate);
            Assert.Contains("中山のバックナンバー", past.HtmlList.Single().HtmlText);

            var columns = new ColumnListDataClass();
            // An empty condition string still loads the three column list pages.
            Assert.Equal(0, new ColumnListFetcher(new ColumnListSearchCondition("")).GetData(columns));
            Assert.Equal(new[] { "ColumnListYoso", "ColumnListData", "ColumnListGenba" }, Infos(columns.HtmlList));
            using (var w = new ColumnListWindow(null))
            {
                w.SetData(columns);
                Assert.Equal(columns.HtmlList[0].HtmlText, InfoScreenTests.F<CustomWebBrowser>(w, "webBrowser1").CustomDocument);
            }

            var search = new SearchDataClass();
            Assert.Equal(0, new SearchLoader(new SearchSearchCondition(SearchSearchCondition.PageInfoType.SearchTrainerKana)).GetData(search));
            Assert.Equal(new[] { "SearchTrainerKana" }, Infos(search.HtmlList));

            var sokuho = new TrainingSokuhoDataClass();
            Assert.Equal(0, new TrainingSokuhoDataFetcher(new TrainingSokuhoSearchCondition()).GetData(sokuho));
            Assert.Equal(("2026/12/10", 4), (sokuho.StHeader.Date, sokuho.StHeader.DateList.Count));
            Assert.Equal(new[] { "TrainingSokuho" }, Infos(sokuho.HtmlList));
        }

        [Fact]
        public void RaceInfoLoaders_FillRaceHeaderRunnersAndPages()
        {
            var race = new RaceNameDataClass();
            var comment = new CommentDataClass();
            // CommentFetcher fills the race header as well as the comment data.
            Assert.Equal(0, new CommentFetcher(new CommentSearchCondition("202606050811")).GetData(comment, race));
            Assert.Equal(("202606050811", "冬至ステークス", 1), (race.StRace.strRaceId, race.StRace.strRaceName, comment.StSpecial.iSpecial));
            Assert.Equal(new[] { "06", "09" }, race.StKaisaiList.Select(k => k.JyoCD));
            // RaceLimit is expected to accept race 01 of the same meeting.
            Assert.True(race.RaceLimit.Search("202606050801"));
            Assert.Equal(new[] { "CommentConcerned", "CommentWriter" }, Infos(comment.HtmlList));

            var horses = new RunHorseDataClass();
            var data = new DataDataClass();
            Assert.Equal(0, new RaceDataFetcher(new DataSearchCondition("202606050811")).GetData(new RaceNameDataClass(), horses, data));
            // 16 runners, with frame 8 holding horses 15 and 16.
            Assert.Equal((16, "15,16"), (horses.StHorseList.Count, horses.WakuUmaban["8"]));
            Assert.Equal(new[] { "Data" }, Infos(data.HtmlList));

            var training = new TrainingDataClass();
            Assert.Equal(0, new RaceTrainingDataFetcher(new TrainingSearchCondition("202606050801")).GetData(new RaceNameDataClass(), training));
            Assert.Equal(new[] { "ChokyoChokuzen", "ChokyoChukan", "ChokyoTanpyo", "ChokyoThisWeekBest" }, Infos(training.HtmlList));

            var none = new CommentDataClass();
            // Race 12 fails with -1 and leaves HtmlList empty instead of null.
            Assert.Equal(-1, new CommentFetcher(new CommentSearchCondition("202606050812")).GetData(none, new RaceNameDataClass()));
            Assert.Empty(none.HtmlList);
        }

        [Fact]
        public void CommentRefresh_ReloadsTheLastRaceThatLoadedAndNotOneThatFailed()
        {
            // Race 11 loads and race 12 fails, so the stored condition must stay at race 11.
            CreateCommentWindow.GetInstance(new CommentSearchCondition("202606050811")).GetData();
            CreateCommentWindow.GetInstance(new CommentSearchCondition("202606050812")).GetData();
            Assert.Equal("202606050811", CreateCommentWindow.GetCurrentCondition().RaceID);
        }
    }
}
