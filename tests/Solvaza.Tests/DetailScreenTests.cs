/*
 * Drives the expect-column, print and jockey detail windows directly, and checks what the loaders
 * behind the column, result, print, jockey and trainer screens build. Private members are reached
 * through Call and the shared F helper. A RealProxy serves as the ITotalControl the windows are
 * built with: it records every call and answers only the licence getter. The loader tests sit in
 * the DataServer collection, so they run one at a time with the other tests that share the server
 * fixture and the static CMN fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.DataClass;
using Com.Solvaza.ExpectColumn;
using Com.Solvaza.JockeyDetail;
using Com.Solvaza.Print;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.TorrelinInterface;
using DataFetch;
using Xunit;

namespace Solvaza.Tests
{
    /// <summary>Rules of the column, result, jockey/trainer and print screens.</summary>
    public class DetailScreenTests
    {
        /// <summary>
        /// Forwards to InfoScreenTests.F so every test class here uses one helper.
        /// </summary>
        static T F<T>(object o, string name) => InfoScreenTests.F<T>(o, name);

        /// <summary>
        /// Invokes a private instance method by name. Exceptions thrown by the target come back
        /// wrapped in TargetInvocationException, and a name with overloads makes GetMethod throw
        /// AmbiguousMatchException.
        /// </summary>
        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>ITotalControl whose licence is a live full one; every other call is only recorded.</summary>
        internal class Control : RealProxy
        {
            /// <summary>
            /// Method names in the order they were called, including property getters such as
            /// get_License.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            readonly ITorrelin36License license;
            public Control() : this(DateTime.Now.AddDays(7)) { }
            /// <summary>
            /// The expiry given to FullLicense sets how long the licence lasts. The print test
            /// passes one a day in the past.
            /// </summary>
            public Control(DateTime expiry) : base(typeof(ITotalControl)) { license = new License.FullLicense(expiry); }
            /// <summary>
            /// GetTransparentProxy returns an object that sends every ITotalControl call through
            /// Invoke below.
            /// </summary>
            public ITotalControl It => (ITotalControl)GetTransparentProxy();
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Calls.Add(call.MethodName);
                // Any call other than get_License returns null, so a window asking its owner for
                // an object gets nothing back.
                return new ReturnMessage(call.MethodName == "get_License" ? license : null, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Each row passes the four arguments of a column purchase link to SetCommonKaimeData. The
        /// expected string lists each ticket as type/method/nagasi, then its three horse groups,
        /// with - for an empty group. For example, "0501" with "6-4,1-4" gives two quinella
        /// tickets, 04|06 and 01|04.
        /// </summary>
        [Theory]
        [InlineData("0101", "4", "", "", "win/normal/none:04|-|-")]
        [InlineData("0501", "6-4,1-4", "", "", "quinella/normal/none:04|06|- quinella/normal/none:01|04|-")]
        [InlineData("0610", "4", "6,1,10", "", "exacta/nagasi/first:04|01,06,10|-")]
        [InlineData("0702", "4,6", "1,2,8,10", "", "trio/nagasi/axisTwo:04,06|01,02,08,10|00")]
        [InlineData("0404", "6,4,1", "", "", "quiPlace/box/none:01,04,06|-|-")]
        [InlineData("0814", "4,6", "1,2", "", "trifecta/nagasi/place1_2:04|06|01,02")]
        public void ExpectColumn_BetCodesBecomeThePurchaseTickets(string housiki, string k1, string k2, string k3, string expected)
        {
            // A null owner is enough because only the private parser is called.
            using (var w = new ExpectColumnWindow(null))
            {
                var kaime = (List<CommonKaimeData>)Call(w, "SetCommonKaimeData", housiki, k1, k2, k3);
                // Horse numbers are printed as two digits, and each group comes back sorted:
                // "6,1,10" becomes 01,06,10.
                Assert.Equal(expected, string.Join(" ", kaime.Select(k => k.Sikibetu + "/" + k.Housiki + "/" + k.Nagasi + ":" +
                    string.Join("|", k.Umakumi.Select(u => u == null ? "-" : string.Join(",", u))))));
            }
        }

        /// <summary>
        /// Builds one meeting day and its races from tab-separated records. It sets CMN.GmemRaceId
        /// so the window starts with that race already chosen.
        /// </summary>
        static PrintDataClass PrintData()
        {
            var data = new PrintDataClass();
            var day = new PrintDataClass.StKaisaiDate();
            day.SetData("R9D1\t2026/12/13\t5\t8\t中山");
            var races = new PrintDataClass.StPrintRaceInfo();
            races.SetData("R9D2\t202606050801\t２歳未勝利\t202606050805\t5R一般\t202606050811\t冬至ステークス\t");
            data.StKaisaiDateList.Add(day);
            data.StPrintRaceInfoList.Add(races);
            CMN.GmemRaceId = "202606050811";
            return data;
        }

        [Fact]
        public void PrintWindow_ListsMeetingsAndKeepsPrintedRacesInRaceOrder()
        {
            var data = PrintData();
            using (var w = new PrintWindow(new Control().It))
            {
                w.SetData(data);
                var all = F<TreeView>(w, "treeView1");
                var chosen = F<TreeView>(w, "treeView2");
                Assert.Equal("2026/12/13 5回中山8日目", all.Nodes[0].Text);
                Assert.Equal(new[] { "01Ｒ ２歳未勝利", "05Ｒ 5R一般", "11Ｒ 冬至ステークス" }, all.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The race held in CMN.GmemRaceId is the only race in the chosen tree before any
                // clicks.
                Assert.Equal(new[] { "202606050811" }, chosen.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name));

                // Adding index 1, then 0, then 1 again checks two things: the duplicate is not
                // added twice, and the chosen list ends in race-id order rather than click order.
                foreach (int i in new[] { 1, 0, 1 })
                {
                    all.SelectedNode = all.Nodes[0].Nodes[i];
                    Call(w, "addButton_Click", null, EventArgs.Empty);
                }
                Assert.Equal(new[] { "202606050801", "202606050805", "202606050811" }, chosen.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name));
            }
        }

        [Fact]
        public void PrintWindow_WhenTheRaceLimitLeavesOutEveryChosenRaceItAsksForARace()
        {
            var data = PrintData();
            var limit = new CMN.StRaceLimit();
            // A race limit holding only a date leaves every chosen race out of what may be
            // printed.
            limit.SetData("00RL\t2026/12/01\t");
            data.RaceLimit = limit;
            // This window is built with a licence that has already expired.
            using (var w = new PrintWindow(new Control(DateTime.Now.AddDays(-1)).It))
            {
                w.SetData(data);
                F<CheckBox>(w, "dataCheckBox").Checked = true;
                // With data printing checked and no race left to print, the click ends in a
                // request to choose a race.
                Assert.Equal("レースを選択して下さい", SetUpTests.Answered(() => Call(w, "printButton_Click", null, EventArgs.Empty)));
            }
        }

        [Fact]
        public void JockeyDetailWindow_FirstPageOfEachGroupFillsItsTab()
        {
            var head = new JockeyDetailDataClass.StHeder();
            // The header fields become the title, joined by two spaces, with the last field in
            // full-width brackets.
            head.SetData("A2RH\t2026年12月13日\t高橋誠\tタカハシマコト\t1988年4月13日\t美浦");
            // Two page groups: the first page of each group fills a tab, and the others are shown
            // only on request.
            var pages = new[] { "JockeySeiseki1", "JockeySeiseki2", "JockeyDetailYear", "JockeyDetailKyori" };
            var data = new JockeyDetailDataClass
            {
                StHeader = head,
                HtmlList = pages.Select(p => new CMN.StHtml { PageInfo = p, HtmlText = "<p>" + p + "</p>" }).ToList()
            };
            using (var w = new JockeyDetailWindow(new Control().It))
            {
                w.SetData(data);
                var tabs = F<CustomTabHeader>(w, "tabHeader");
                Assert.Equal("高橋誠  タカハシマコト  1988年4月13日  ［美浦］", F<Label>(w, "lblTitle").Text);
                Assert.Equal(new[] { "<p>JockeySeiseki1</p>", "<p>JockeyDetailYear</p>" }, new[] { tabs.GetPageTag(0), tabs.GetPageTag(1) });
                // DispOtherJyokenPage finds a page by its PageInfo and puts its HTML into the
                // window browser instead of a tab.
                w.DispOtherJyokenPage("JockeyDetailKyori");
                Assert.Equal("<p>JockeyDetailKyori</p>", F<CustomWebBrowser>(w, "windowBrowser").CustomDocument);
            }
        }
    }

    /// <summary>The loaders of these screens fill their data classes from the data server stand-in.</summary>
    [Collection("DataServer")]
    public class DetailLoaderTests
    {
        [Fact]
        public void JockeyAndExpectColumnWindows_ShowOnceTheirBuildersRan()
        {
            // The ?? keeps any culture an earlier test has set.
            CMN.MyCulture = CMN.MyCulture ?? CultureInfo.InvariantCulture;
            // Each Panes proxy already holds the window it will hand out. CreateWindow on the
            // proxy runs the builder's DispWindow with the proxy as owner.
            var panes = new FourWindowsTests.Panes();
            panes.Window = new JockeyDetailWindow(panes.It);
            panes.It.CreateWindow(CreateJockeyDetailWindow.GetInstance(new JockeyDetailSearchCondition("01003")));
            var column = new FourWindowsTests.Panes();
            column.Window = new ExpectColumnWindow(column.It);
            column.It.CreateWindow(CreateExpectColumnWindow.GetInstance(new ExpectColumnSearchCondition("202606050811", "K002")));
            // Both forms are disposed once their visibility has been read.
            using (Form jockey = (Form)panes.Window, expect = (Form)column.Window)
                Assert.Equal((true, true), (jockey.Visible, expect.Visible));
        }

        [Fact]
        public void ExpectColumnFetcher_ReadsTheColumnOrItsBackNumbers()
        {
            var column = new ExpectColumnDataClass();
            // A column id on its own loads the current column: three pages and two meetings.
            Assert.Equal(0, new ExpectColumnFetcher(new ExpectColumnSearchCondition("202606050811", "K002")).GetData(column));
            Assert.Equal(("K002", 3, 2), (column.StHeader.KisyaId, column.HtmlList.Count, column.StKaisaiList.Count));
            Assert.Equal("ColumnK002", column.HtmlList[0].PageInfo);
            // This is the same purchase link the column parser test turns into a trio ticket.
            Assert.Contains("DispPurchaseWindow('0702','4,6','1,2,8,10','')", column.HtmlList[0].HtmlText);

            var back = new ExpectColumnDataClass();
            // The third argument asks for a back number, which yields a single page of that
            // column.
            Assert.Equal(0, new ExpectColumnFetcher(new ExpectColumnSearchCondition("202606050811", "K003", "2026-11")).GetData(back));
            Assert.Equal(new[] { "ColumnK003" }, back.HtmlList.Select(h => h.PageInfo));
        }

        [Fact]
        public void ResultLoader_FillsHeaderPagesAndRaceName()
        {
            var result = new ResultDataClass();
            var raceName = new RaceNameDataClass();
            // One call fills both the result data and the race name data.
            Assert.Equal(0, new ResultLoader(new ResultSearchCondition("202606050811")).GetData(result, raceName));
            Assert.EndsWith("id=202606050811", result.StHeader.EizouUrl);
            Assert.Equal(new[] { "ResultSeiseki", "ResultSyutuba", "ResultComment", "ResultSeisekiDetail" }, result.HtmlList.Select(h => h.PageInfo));
            Assert.Contains("<tr><th>3連単</th><td>4→6→1</td><td>38,470円</td></tr>", result.HtmlList[0].HtmlText);
            Assert.Equal(("冬至ステークス", 2), (raceName.StRace.strRaceName, raceName.StKaisaiList.Count));
            Assert.True(raceName.RaceLimit.Search("202606050801"));
        }

        [Fact]
        public void PrintLoader_ListsMeetingsAndTheirRaces()
        {
            var print = new PrintDataClass();
            Assert.Equal(0, new PrintLoader(new PrintSearchCondition()).GetData(print));
            Assert.Equal(new[] { "中山", "阪神" }, print.StKaisaiDateList.Select(d => d.strPlace));
            // Each meeting lists twelve race ids, so index 10 holds the eleventh race's name.
            Assert.Equal(new[] { 12, 12 }, print.StPrintRaceInfoList.Select(r => r.strRaceIDList.Count));
            Assert.Equal("冬至ステークス", print.StPrintRaceInfoList[0].strRaceNameList[10]);
            Assert.True(print.RaceLimit.Search("202606050811"));
        }

        [Fact]
        public void JockeyAndTrainerLoaders_FillHeaderAndPages()
        {
            var jockey = new JockeyDetailDataClass();
            Assert.Equal(0, new JockeyDetailLoader(new JockeyDetailSearchCondition("01003")).GetData(jockey));
            // The jockey's affiliation comes back already in brackets, and the trainer's does not.
            Assert.Equal(("高橋誠", "［美浦］", 9), (jockey.StHeader.JockeyName, jockey.StHeader.Syozoku, jockey.HtmlList.Count));

            var trainer = new TrainerDetailDataClass();
            Assert.Equal(0, new TrainerDetailDataFetcher(new TrainerDetailSearchCondition("02000")).GetData(trainer));
            Assert.Equal(("木村厩", "栗東", "TrainerSeiseki1"), (trainer.StHeader.TrainerName, trainer.StHeader.Syozoku, trainer.HtmlList[0].PageInfo));
        }
    }
}
