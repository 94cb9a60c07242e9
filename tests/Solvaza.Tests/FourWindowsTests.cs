/*
 * Opens the top, prediction, horse detail and my page windows through their builders, with a proxy
 * as owner, and checks what each window shows. Panes extends the recording Control proxy. Any
 * Create... call hands out one window, which is kept and reused, and CreateWindow runs the given
 * builder's DispWindow with the proxy as owner. So each test gets back the window the builder
 * filled. The collection keeps these tests apart from others that share the server fixture and the
 * static CMN fields.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.DataClass;
using Com.Solvaza.Expect;
using Com.Solvaza.HorseDetail;
using Com.Solvaza.MyPage;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.Top;
using Com.Solvaza.TorrelinInterface;
using Xunit;

namespace Solvaza.Tests
{
    /// <summary>The top, prediction, horse detail and my page windows through their builders.</summary>
    [Collection("DataServer")]
    public class FourWindowsTests
    {
        static T F<T>(object o, string name) => InfoScreenTests.F<T>(o, name);

        // The builders run their loader on a thread with the culture Program.Main sets.
        public FourWindowsTests() { CMN.MyCulture = CMN.MyCulture ?? CultureInfo.InvariantCulture; }

        /// <summary>Hands out one window per Create call and runs the builders given to CreateWindow.</summary>
        internal class Panes : DetailScreenTests.Control
        {
            /// <summary>
            /// Set before a builder runs to hand it this window. If left null, the first Create
            /// call makes a window from the call's name and keeps it.
            /// </summary>
            public BaseInterface Window;
            /// <summary>
            /// When set, this answers get_License in place of the base proxy's licence.
            /// </summary>
            public ITorrelin36License License;
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if (call.MethodName == "get_License" && License != null)
                    return new ReturnMessage(License, null, 0, call.LogicalCallContext, call);
                // CreateWindow returns nothing, so after the builder runs, control falls to the
                // base proxy, which records the call.
                if (call.MethodName == "CreateWindow")
                    ((ICreateWindow)call.Args[0]).DispWindow(It);
                else if (call.MethodName.StartsWith("Create"))
                    return new ReturnMessage(Window = Window ?? Make(call.MethodName), null, 0, call.LogicalCallContext, call);
                return base.Invoke(msg);
            }
            /// <summary>
            /// Any name other than the top and my page calls gets a HorseDetailWindow.
            /// </summary>
            BaseInterface Make(string name) =>
                name == "CreateTopWindow" ? new TopWindow(It) : name == "CreateMyPageWindow" ? new MyPageWindow(It) : (BaseInterface)new HorseDetailWindow(It);
        }

        /// <summary>
        /// Reads the HTML held by the named browser control, which defaults to webBrowser.
        /// </summary>
        static string Shown(object w, string browser = "webBrowser") => F<CustomWebBrowser>(w, browser).CustomDocument;

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TopWindow_ListsTheMeetingDaysAndShowsTheTopicsUnlessSentBackFromALimitedRace(bool canGoNextPage)
        {
            var panes = new Panes();
            var builder = CreateTopWindow.GetInstance();
            // When this is false, the topics page is not shown and the document may be null. The
            // ?. and ?? in the last assert turn that case into false.
            builder.CanGotoNextPage = canGoNextPage;
            builder.DispWindow(panes.It);
            var dates = F<CustomComboBox>(panes.Window, "cmbKaisaiDate");
            // The combo holds DateTime items, and the later meeting day is the one selected.
            Assert.Equal(new[] { new DateTime(2026, 12, 12), new DateTime(2026, 12, 13) }, dates.Items.Cast<DateTime>());
            Assert.Equal(new DateTime(2026, 12, 13), dates.SelectedItem);
            Assert.Equal("2026年12月13日　出馬表", F<Label>(panes.Window, "lblTitle").Text);
            Assert.Equal(canGoNextPage, Shown(panes.Window)?.Contains("出馬表を掲載しました") ?? false);
        }

        [Fact]
        public void TopWindow_TheChosenMeetingDayLoadsItsOwnPage()
        {
            var panes = new Panes();
            CreateTopWindow.GetInstance().DispWindow(panes.It);
            // Choosing index 0 makes the window reload its title and page for that day.
            F<CustomComboBox>(panes.Window, "cmbKaisaiDate").SelectedIndex = 0;
            Assert.Equal("2026年12月12日　出馬表", F<Label>(panes.Window, "lblTitle").Text);
            Assert.Contains("12月12日（土）", Shown(panes.Window));
        }

        [Fact]
        public void ExpectWindow_ShowsThePredictionOfTheRaceAndItsState()
        {
            var builder = CreateExpectWindow.GetInstance(new ExpectSearchCondition("202606050811"));
            // GetData loads into the builder's private mExpectData without showing anything. The
            // test then hands that data to a window it owns.
            builder.GetData();
            using (var w = new ExpectWindow(new DetailScreenTests.Control().It))
            {
                w.SetData(F<ExpectDataClass>(builder, "mExpectData"));
                Assert.Contains("DispExpectColumnWindow('K002')", Shown(w, "webBrowser1"));
                Assert.Equal("（出馬表確定時点の予想）", F<Label>(w, "lblRaceState").Text);
            }
        }

        [Fact]
        public void HorseDetailWindow_ShowsTheRecordThenLoadsTheTrainingTabIntoTheSameHorse()
        {
            var panes = new Panes();
            panes.It.CreateWindow(CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition("2023100003")));
            var w = panes.Window;
            Assert.Equal("ホクトノヒカリ  牝芦毛  2023/04/04  ［美浦］", F<Label>(w, "lblTitle").Text);
            Assert.Equal("調教師：森厩舎", F<Label>(w, "lblTrainer").Text);
            Assert.Contains("HorseDetailKyori", Shown(w));

            ((HorseDetailWindow)w).DispHorseTrainingJyoken(null);
            Assert.Contains("66.5-51.8-38.0-12.4", Shown(w));
            Assert.Equal(4, F<HorseDetailDataClass>(w, "horse").HtmlList.Count);
        }

        [Fact]
        public void HorseDetailWindow_WithoutTheDetailLicenceTheTrainingTabLoadsNothing()
        {
            // A licence that expired at DateTime.MinValue is set so the training tab is refused.
            var panes = new Panes { License = new License.FullLicense(DateTime.MinValue) };
            panes.It.CreateWindow(CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition("2023100005")));
            F<CustomTabHeader>(panes.Window, "pageHeader").SelectedIdx = 2;
            // The private handler is invoked directly after the index is set.
            panes.Window.GetType().GetMethod("pageHeader_selectedPageIndexChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panes.Window, new object[] { null, null });
            // The page count stays at three, and the page shown before stays in the browser.
            Assert.Equal(3, F<HorseDetailDataClass>(panes.Window, "horse").HtmlList.Count);
            Assert.Contains("HorseDetailKyori", Shown(panes.Window));
        }

        [Fact]
        public void MyPageWindow_ListsTheDailyAndTotalProfitRowsAndOpensTheAskedPage()
        {
            var panes = new Panes();
            // The second argument names the page to open; Favorite leads to the favourite-horse
            // page.
            panes.It.CreateWindow(CreateMyPageWindow.GetInstance(new MyPageSyusiCondition("", "Favorite")));
            var grid = F<CustomGrid>(panes.Window, "grdSyusi");
            // Rows are read again on each call because switching lists refills the grid.
            Func<string[][]> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
            // The first daily row holds the date, then nine amounts formatted with thousands
            // separators.
            Assert.Equal(new[] { "12/06", "-1,200", "300", "-200", "0", "-500", "-300", "-400", "200", "-300" }, rows()[0]);
            Assert.Equal(2, rows().Length);
            Assert.Equal("2026年の収支", F<Label>(panes.Window, "lblTitle").Text);
            Assert.Contains("お気に入りの馬", Shown(panes.Window));

            // Index 3 switches to the monthly list, where the first cell is the month.
            F<CustomComboBox>(panes.Window, "cmbSyusiList").SelectedIndex = 3;
            Assert.Equal(new[] { "11月", "12月" }, rows().Select(r => r[0]));
            Assert.Equal("9,900", rows()[1][1]);
        }

        [Fact]
        public void MyPageSyusi_AnEntryWithoutTheLastSeriesLeavesTheNextEntryWhole()
        {
            var daily = new MyPageSyusiDataClass.StSyusiDailyList();
            // Each entry is a date followed by index/value pairs. The first entry gives only
            // series 0 and 4, so its Syusi[8] stays 0. The second date still starts a new entry
            // rather than being read as an index.
            daily.SetData("G5D1\t2026/12/05\t0\t-800\t4\t600\t2026/12/06\t0\t-1200\t8\t-300");
            Assert.Equal(new[] { "12/05 -800 0", "12/06 -1200 -300" }, daily.dailyList.Select(d => d.Date + " " + d.Syusi[0] + " " + d.Syusi[8]));
            var monthly = new MyPageSyusiDataClass.StSyusiMonghlyList();
            // Monthly entries follow the same layout: the month, then index/value pairs.
            monthly.SetData("G5D2\t2026/11\t0\t500\t2026/12\t0\t9900");
            Assert.Equal(new[] { "11 500", "12 9900" }, monthly.monthlyList.Select(m => m.Date + " " + m.Syusi[0]));
        }
    }
}
