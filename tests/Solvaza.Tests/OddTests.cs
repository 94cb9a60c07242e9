/*
 * Tests read the R2RH line of the sample race file and parse it with R5.SetData. They either check
 * the parsed tables directly or place the record in a TateOddWindow whose private fields are set
 * by reflection, then invoke its private table, combo and cell-text methods through Call. Because
 * Window bypasses the normal load, only the three fields it sets are in place. OddLoaderTests
 * loads the same race through OddLoader and checks the race, runners and odds together.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.Odd;
using Com.Solvaza.SearchCondition;
using DataFetch;
using Xunit;

namespace Solvaza.Tests
{
    /// <summary>Odds screen: the R2RH record, the rows the screen builds from it, the R2AL load.</summary>
    public class OddTests
    {
        /// <summary>The R2RH record of the sample race as the stand-in serves it, read as OddLoader reads it.</summary>
        internal static CommonOddData.R5 Sample([CallerFilePath] string self = "")
        {
            // Code page 932 is Shift_JIS, which is used both to read the file and to turn the line
            // back into bytes.
            Encoding sjis = Encoding.GetEncoding(932);
            // The CallerFilePath argument is the path of this source file, so the data is found
            // two folders up in the source tree, independent of the build output folder.
            string file = Path.Combine(Path.GetDirectoryName(self), "..", "..", "stubs", "DataServer", "data", "R2AL", "RaceId=202606050811.txt");
            CommonOddData.R5 r5 = new CommonOddData.R5();
            // SetData takes bytes, so the line is re-encoded with the same code page to keep the
            // byte positions of its fields.
            r5.SetData(sjis.GetBytes(File.ReadAllLines(file, sjis).First(l => l.StartsWith("R2RH"))));
            return r5;
        }

        /// <summary>
        /// Invokes a non-public instance method by name. If the method were overloaded, GetMethod
        /// would throw instead of choosing one.
        /// </summary>
        static object Call(object o, string name, params object[] args) =>
            typeof(TateOddWindow).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        [Fact]
        public void R2RH_FillsEveryBetTypeTableInRecordOrder()
        {
            CommonOddData.R5 o = Sample();
            // Index 3359 is the last trifecta entry for 16 runners (16 × 15 × 14 = 3360), which is
            // why its Kumiban is 161514.
            Assert.Equal("16 15:00 01 0025 01|01 0011-0018|11 00032|0102 000042|0102 00014-00021|0102 000084|010203 000186|010203 0000743 0001|161514 0217385|00001234567 00006543210",
                string.Join("|", o.SyussoTosu + " " + o.OfficialDateTime.Ji + ":" + o.OfficialDateTime.Fun + " " + o.TansyoOdds[0].Umaban + " " + o.TansyoOdds[0].Odds + " " + o.TansyoOdds[0].Ninki,
                    o.FukusyoOdds[0].Umaban + " " + o.FukusyoOdds[0].SaiteiOdds + "-" + o.FukusyoOdds[0].SaikoOdds,
                    o.WakurenOdds[0].Kumiban + " " + o.WakurenOdds[0].Odds, o.UmarenOdds[0].Kumiban + " " + o.UmarenOdds[0].Odds,
                    o.WideOdds[0].Kumiban + " " + o.WideOdds[0].SaiteiOdds + "-" + o.WideOdds[0].SaikoOdds, o.UmatanOdds[0].Kumiban + " " + o.UmatanOdds[0].Odds,
                    o.SanrenfukuOdds[0].Kumiban + " " + o.SanrenfukuOdds[0].Odds, o.SanrentanOdds[0].Kumiban + " " + o.SanrentanOdds[0].Odds + " " + o.SanrentanOdds[0].Ninki,
                    o.SanrentanOdds[3359].Kumiban + " " + o.SanrentanOdds[3359].Odds, o.TansyoHyosu + " " + o.SanrentanHyosu));
        }

        /// <summary>
        /// A non-empty TorokuTosu overwrites SyussoTosu, while an empty one leaves the 16 in place.
        /// </summary>
        [Theory]
        [InlineData("18", "18")]
        [InlineData("", "16")]
        public void SetDataClass_RegisteredCountReplacesRunnersOnlyWhenGiven(string toroku, string expected)
        {
            OddDataClass odd = new OddDataClass();
            odd.AllOddData = new CommonOddData.R5 { TorokuTosu = toroku, SyussoTosu = "16" };
            odd.SetDataClass(null);
            Assert.Equal(expected, odd.AllOddData.SyussoTosu);
        }

        static TateOddWindow Window(OddDataClass odd, ClassConst.SikibetuType shikibetu, OddConst.OddHousikiType type)
        {
            TateOddWindow window = new TateOddWindow();
            // Sets the odds data, bet type and display type that the private methods read.
            foreach (var f in new Dictionary<string, object> { { "m_Odd", odd }, { "m_dispShikibetu", shikibetu }, { "m_dispType", type } })
                typeof(TateOddWindow).GetField(f.Key, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, f.Value);
            return window;
        }

        [Fact]
        public void WinPopularityRows_SortedByRankWithCancelledAndExcludedHorsesLast()
        {
            CommonOddData.R5 r5 = Sample();
            // Horse 2 is marked **** and horse 3 ++++, so they drop out of the ranking.
            r5.TansyoOdds[1].Odds = "****";
            r5.TansyoOdds[2].Odds = "++++";
            OddDataClass odd = new OddDataClass { AllOddData = r5 };
            // Sixteen names, one per runner, so each row can pick up its HorseName.
            odd.HorseName.AddRange(Enumerable.Range(1, 16).Select(i => "馬" + i));
            TateOddWindow window = Window(odd, ClassConst.SikibetuType.win, OddConst.OddHousikiType.popularity);
            Call(window, "SetTable");
            List<OddDispContents> rows = InfoScreenTests.F<List<OddDispContents>>(window, "m_DispContentsList");
            // Win rows also carry the place range, here 0011 to 0018 for horse 1.
            Assert.Equal("01 0025 01 0011 0018 馬1", string.Join(" ", rows[0].Umakumi, rows[0].Odd, rows[0].Ninki, rows[0].LowOdd, rows[0].HighOdd, rows[0].HorseName));
            // After horse 1 come 04 and 05, because 02 and 03 are moved down.
            Assert.Equal(new[] { "01", "04", "05" }, rows.Take(3).Select(r => r.Umakumi));
            // The last two of 16 rows are the marked horses. Their order between themselves is not
            // checked, so the texts are sorted first.
            Assert.Equal(new[] { "02 取消 消", "03    " }, rows.Skip(14).Select(r => r.Umakumi + " " + r.Odd + " " + r.Ninki).OrderBy(s => s));
        }

        [Fact]
        public void TrioList_WithoutARunnerCountLeavesTheAxisComboEmpty()
        {
            // An empty runner count must not fill the axis combo with any number.
            OddDataClass odd = new OddDataClass { AllOddData = new CommonOddData.R5 { SyussoTosu = "" } };
            TateOddWindow window = Window(odd, ClassConst.SikibetuType.trio, OddConst.OddHousikiType.list);
            Call(window, "SetAxisNumberComboBox");
            Assert.Empty(InfoScreenTests.F<System.Windows.Forms.ComboBox>(window, "Cmb_NumberXY").Items);
        }

        /// <summary>
        /// createodds puts a decimal point before the last digit ("0025" becomes 2.5) and passes
        /// non-digits through. createsemiquote drops leading zeros and adds thousands separators,
        /// and trimtext only drops leading zeros.
        /// </summary>
        [Theory]
        [InlineData("createodds", "0025", "2.5")]
        [InlineData("createodds", "0000", "0.0")]
        [InlineData("createodds", "取消", "取消")]
        [InlineData("createsemiquote", "00001234567", "1,234,567")]
        [InlineData("trimtext", "003", "3")]
        public void CellTexts_OddsWithImpliedDecimalTotalsWithSeparatorsRanksWithoutZeros(string method, string raw, string shown)
        {
            Assert.Equal(shown, Call(new TateOddWindow(), method, raw));
        }
    }

    /// <summary>The odds screen's load (OddLoader, spec R2AL) against the stand-in.</summary>
    [Collection("DataServer")]
    public class OddLoaderTests
    {
        /// <summary>
        /// Taking DataServerFixture makes xUnit supply the collection's shared fixture. The body
        /// needs nothing from it.
        /// </summary>
        public OddLoaderTests(DataServerFixture server) { }

        [Fact]
        public void GetData_FillsRaceRunnersAndOddsOfTheRace()
        {
            RaceNameDataClass race = new RaceNameDataClass();
            RunHorseDataClass runners = new RunHorseDataClass();
            OddDataClass odd = new OddDataClass();
            Assert.Equal(0, new OddLoader(new OddSearchCondition("202606050811")).GetData(race, runners, odd));
            Assert.Equal(("202606050811", "1,2", 16, "マツカゼノウタ", "16", "0025"),
                (race.StRace.strRaceId, runners.WakuUmaban["1"], odd.HorseName.Count, odd.HorseName[0], odd.AllOddData.SyussoTosu, odd.AllOddData.TansyoOdds[0].Odds));
            // The odds data must carry the same race state as the race header.
            Assert.Equal(race.StRace.strRaceState, odd.raceState);
        }
    }
}
