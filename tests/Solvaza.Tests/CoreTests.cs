/*
 * Checks the parsing and formatting rules of the shared CMN helpers and of a search condition
 * against fixed inputs. Each test builds its own objects. HorsePillarCondition changes two global
 * settings and restores them in finally, so later tests see the original values. With parallel
 * test runs turned off, no other test observes those settings while they are changed.
 */
using Com.Solvaza.Common;
using Com.Solvaza.SearchCondition;
using Xunit;

// Windows Forms under Mono (one X11 driver) is not safe for controls built on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Solvaza.Tests
{
    /// <summary>
    /// 011 CMN / 003 の規則（各ローダが使う）
    /// </summary>
    public class CoreTests
    {
        [Fact]
        public void RaceNameRecord_00R1_FillsHeaderFields()
        {
            // 00R1 RaceId Date Cond1 Cond2 Start Name Course (skip) Jyoken Prize*5 RecordRace*4 RecordHorse*4 Pace CommentKind Comment State KisyaGroup
            string line = string.Join("\t", new[] {
                "00R1", "202606050811", "2026/12/13", "⑥", "サラ系３歳以上", "15:25", "有馬記念", "2500", "x", "定量",
                "1着", "2着", "3着", "4着", "5着",
                "", "", "", "",
                "馬()", "x", "2:30.0", "",
                "M", "1", "コメント", "40", "2" });
            CMN.StRaceName st = new CMN.StRaceName();
            st.SetData(line);

            // Expected values: strJyoId 06 matches characters 5–6 of the RaceId 202606050811, and
            // the course 2500 gains an m suffix. The five prize fields split into a group of three
            // and a group of two, joined by spaces, with the second ending in 万円.
            Assert.Equal("06", st.strJyoId);
            Assert.Equal("⑥：サラ系３歳以上", st.strCondition);
            Assert.Equal("2500m", st.strCourse);
            Assert.Equal("定量", st.strJyoken);
            Assert.Equal("1着 2着 3着", st.strPrize1);
            Assert.Equal("4着 5着万円", st.strPrize2);
            Assert.Equal("", st.strRecordRace);
            // The four empty RecordRace fields give an empty strRecordRace. The record horse '馬()'
            // loses its empty brackets and is joined to the time by two spaces.
            Assert.Equal("馬  2:30.0", st.strRecordHorse);
            Assert.Equal("Ｍ", st.strPace);
            Assert.Equal(1, st.iCommentKind);
            Assert.Equal("40", st.strRaceState);
            // SetData also sets the static CMN.GmemKisyaGroup; the last field, 2, is expected to
            // map to West.
            Assert.Equal(ClassConst.KisyaGroupType.West, CMN.GmemKisyaGroup);
        }

        [Fact]
        public void RaceLimit_00RL_AllowsOnlyListedRaces_AndAllWithoutRecord()
        {
            CMN.StRaceLimit none = new CMN.StRaceLimit();
            // A limit with no 00RL record loaded allows any race.
            Assert.True(none.Search("202606050811"));

            CMN.StRaceLimit limit = new CMN.StRaceLimit();
            limit.SetData("00RL\t2026/12/13\t202606050811\t202609040811");
            Assert.Equal(new System.DateTime(2026, 12, 13), limit.StartDate);
            Assert.True(limit.Search("202609040811"));
            // After loading, only the race ids listed in the record pass: 202606050801 differs
            // from the listed 202606050811 in its last digits and fails.
            Assert.False(limit.Search("202606050801"));
        }

        [Fact]
        public void HorsePillarCondition_AddsDisplayFlagsFromSettings()
        {
            HorsePillarSearchCondition cond = new HorsePillarSearchCondition("202606050811");
            cond.PageIndex = "1";
            bool local = SetUp.data.isDisplayCoutryResult, rest = SetUp.data.isDisplayAfterRest;
            try
            {
                SetUp.data.isDisplayCoutryResult = false;
                SetUp.data.isDisplayAfterRest = true;
                // Expected order is RaceId, PageIndex, then Local and Rest, each appended as =1
                // only when its setting is on.
                Assert.Equal("RaceId=202606050811&PageIndex=1&Rest=1", cond.getCondition());
                SetUp.data.isDisplayCoutryResult = true;
                Assert.Equal("RaceId=202606050811&PageIndex=1&Local=1&Rest=1", cond.getCondition());
            }
            finally
            {
                SetUp.data.isDisplayCoutryResult = local;
                SetUp.data.isDisplayAfterRest = rest;
            }
        }

        [Fact]
        public void LoaderStringHelpers_CheckDigitsAndCutToLimits()
        {
            Assert.True(CMN.vrIsNumeric("0123"));
            Assert.False(CMN.vrIsNumeric(""));
            // Only ASCII digits count: full-width digits fail, a minus sign fails, and so does the
            // empty string.
            Assert.False(CMN.vrIsNumeric("１２"));
            Assert.False(CMN.vrIsNumeric("-1"));
            Assert.Equal("ab", CMN.SetLimitString("abc", 2));
            Assert.Equal("abc", CMN.SetLimitString("abc", 5));
            // With a limit of 2, 'ｱア' is cut to 'ｱ', while SetLimitString with 2 keeps the first
            // two characters of 'abc'.
            Assert.Equal("ｱ", CMN.SetLimitByte("ｱア", 2));
        }
    }
}
