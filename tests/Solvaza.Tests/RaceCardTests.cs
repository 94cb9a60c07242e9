/*
 * Checks how tab-separated race card records are parsed into the horse pillar and runner
 * structures, how the global navi splits runners into pages, and whether the horse pillar loader
 * fills all four panes from the shared data server. The parsing tests build records in memory and
 * call SetData directly. The navi test depends on static state in CMN and CreateHorsePillarWindow,
 * and it drives a private event handler through reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.DataClass;
using Com.Solvaza.GlobalNavi;
using Com.Solvaza.SearchCondition;
using DataFetch;
using Xunit;

namespace Solvaza.Tests
{
    /// <summary>Rules of the race card panes: horse pillar, runners, global navi.</summary>
    public class RaceCardTests
    {
        /// <summary>One past-race block of an R1RH record (83 fields).</summary>
        static string Block(string layout, string ijyo)
        {
            // Every field starts empty, so only the fields set here carry values: layout code,
            // past race ID, date, the two numeric fields 29 and 30, and the abnormal-finish code
            // in field 31.
            var f = Enumerable.Repeat("", 83).ToArray();
            f[0] = layout; f[1] = "202605040511"; f[5] = "2026/11/15"; f[29] = "5"; f[30] = "3"; f[31] = ijyo;
            return string.Join("\t", f);
        }

        /// <summary>
        /// Unknown layout "X" maps to LayoutType.None. Codes 1 and 3 force the Torikesi layout
        /// whatever the layout field says. Codes 4 and 7 keep the Nomal layout. Code 7 shows field
        /// 29 in the first slot and field 30 in the second, where a normal finish shows only field
        /// 30.
        /// </summary>
        [Theory]
        [InlineData("0", "0", CMN.LayoutType.Nomal, CMN.IjyoCD.Nomal, "3着", "")]
        [InlineData("1", "0", CMN.LayoutType.Kyuyou, CMN.IjyoCD.Nomal, "3着", "")]
        [InlineData("2", "0", CMN.LayoutType.Houboku, CMN.IjyoCD.Nomal, "3着", "")]
        [InlineData("X", "0", CMN.LayoutType.None, CMN.IjyoCD.Nomal, "3着", "")]
        [InlineData("0", "1", CMN.LayoutType.Torikesi, CMN.IjyoCD.Torikesi, "取消", "")]
        [InlineData("1", "3", CMN.LayoutType.Torikesi, CMN.IjyoCD.KyosoJyogai, "除外", "")]
        [InlineData("0", "4", CMN.LayoutType.Nomal, CMN.IjyoCD.Tyusi, "中止", "")]
        [InlineData("0", "7", CMN.LayoutType.Nomal, CMN.IjyoCD.Koutyaku, "5位", "降3")]
        public void HorsePillarRecord_R1RH_ReadsLayoutAndAbnormalFinish(string layout, string ijyo, CMN.LayoutType type, CMN.IjyoCD code, string jyuni0, string jyuni1)
        {
            var horse = new HorsePillarDataClass.StHorse();
            // Two whole blocks and a partial third one, which is ignored.
            horse.SetData("R1RH\t2023100000\t" + Block(layout, ijyo) + "\t" + Block("0", "0") + "\t0\t1\t2");

            Assert.Equal(2, horse.sensekiList.Count);
            var s = horse.sensekiList[0];
            Assert.Equal((type, code, jyuni0, jyuni1), (s.typeLayout, s.ijyoCD, s.strJyuniList[0], s.strJyuniList[1]));
            // The second entry reads the race ID from its own block, which shows the record is cut
            // into 83-field blocks after the two leading fields.
            Assert.Equal("202605040511", horse.sensekiList[1].strPastRaceID);
        }

        [Theory]
        [InlineData("0", CMN.IjyoCD.Nomal)]
        [InlineData("1", CMN.IjyoCD.Torikesi)]
        [InlineData("2", CMN.IjyoCD.HasoJyogai)]
        [InlineData("3", CMN.IjyoCD.KyosoJyogai)]
        public void RunnerRecord_00HN_ReadsRunnerAndScratchCode(string ijyo, CMN.IjyoCD code)
        {
            var h = new RunHorseDataClass.StHorse();
            // Twenty-six fields in 00HN order, with the abnormal code placed in the 23rd position.
            h.SetData(string.Join("\t", "00HN", "6", "12", "2023100011", "7-1", "クレナイノマイ", "父", "母父", "牡4", "0", "9",
                "55", "01003", "▲", "高橋誠", "0", "02003", "森厩舎", "美", "486", "0", "", ijyo, "", "5", "0"));

            // iHorseMKCD is a sequence, so it is joined with "-" to compare it against the "7-1"
            // field it was split from.
            Assert.Equal((6, 12, "7-1", -1), (h.iWakuNo, h.iHorseNo, string.Join("-", h.iHorseMKCD), h.iHorseAshiCD));
            // The weight "55" gains one decimal place, a weight change of "0" becomes "（±0）", and
            // empty odds stay empty.
            Assert.Equal(("55.0", "（±0）", "", 5), (h.strFutan, h.strWeightZougen, h.strOdds, h.iYosouCD));
            Assert.Equal(code, h.ijyoCD);
        }

        [Fact]
        public void GlobalNavi_OffersOnePagePer18Runners_AndReloadsTheChosenPage()
        {
            // The recording control collects the names of the methods the navi calls on it, which
            // the last assertion checks. Clearing GmemRaceId resets static state left by other
            // tests.
            var control = new DetailScreenTests.Control();
            CMN.GmemRaceId = "";
            using (var navi = new GlobalNavi(control.It))
            {
                var data = new GlobalNaviDataClass();
                var header = new GlobalNaviDataClass.StHeder();
                // The header gives 20 entered runners and display index 1.
                header.SetData("00RN\t20\t1");
                data.StHeader = header;
                navi.SetData(data);

                var pages = InfoScreenTests.F<CustomComboBox>(navi, "cmbPageInfo");
                // With 18 runners per page, 20 runners make two pages: 1–18 and 19–20.
                Assert.Equal(new[] { "1～18頭目", "19～20頭目" }, pages.Items.Cast<string>());
                // The selected page follows the header's display index of 1.
                Assert.Equal(1, pages.SelectedIndex);

                CMN.GmemCurrentMainDisplayType = DisplayType.HorsePillar;
                // A current horse pillar window must exist so the handler has a condition to
                // rebuild with the new page.
                CreateHorsePillarWindow.GetInstance(new HorsePillarSearchCondition("202606050811"));
                pages.SelectedIndex = 0;
                // SelectionChangeCommitted fires only on a user action, so setting SelectedIndex
                // alone does not run the handler; it is invoked by reflection.
                navi.GetType().GetMethod("comboBox1_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(navi, new object[] { pages, EventArgs.Empty });
                Assert.Contains("&PageIndex=0", CreateHorsePillarWindow.GetCurrentCondition().getCondition());
                Assert.Contains("CreateWindow", control.Calls);
            }
        }
    }

    /// <summary>
    /// xUnit injects the fixture through the constructor, which starts the data server before this
    /// test runs. The parameter itself is unused.
    /// </summary>
    [Collection("DataServer")]
    public class RaceCardLoaderTests
    {
        public RaceCardLoaderTests(DataServerFixture server) { }

        [Fact]
        public void HorsePillarLoader_FillsTheFourPanesFromTheServer()
        {
            var navi = new GlobalNaviDataClass();
            var name = new RaceNameDataClass();
            var runners = new RunHorseDataClass();
            var pillar = new HorsePillarDataClass();
            // A return value of 0 means the load succeeded.
            Assert.Equal(0, new HorsePillarLoader(new HorsePillarSearchCondition("202606050811")).GetData(navi, name, runners, pillar));

            Assert.Equal((16, 0), (navi.StHeader.EntryHorseCount, navi.StHeader.DisplayIndex));
            Assert.Equal(("202606050811", "06"), (name.StRace.strRaceId, name.StRace.strJyoId));
            Assert.Equal(new[] { "中山", "阪神" }, name.StKaisaiList.Select(k => k.JyoName));
            Assert.True(name.RaceLimit.Search("202606050801"));
            // WakuUmaban maps bracket "6" to the comma-joined horse numbers "11,12".
            Assert.Equal((16, "11,12", 8), (runners.StHorseList.Count, runners.WakuUmaban["6"], runners.StKisyaList.Count));
            // Index 11 is the twelfth runner, which the server data marks as scratched.
            Assert.Equal(CMN.IjyoCD.Torikesi, runners.StHorseList[11].ijyoCD);
            Assert.Equal((1, "10"), (runners.StSpecial.iSpecial, runners.StSpecial.sState));
            Assert.Equal(16, pillar.StHorseList.Count);
            Assert.Equal(CMN.LayoutType.Kyuyou, pillar.StHorseList[1].sensekiList[0].typeLayout);
        }
    }
}
