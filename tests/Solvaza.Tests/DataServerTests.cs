/*
 * Checks that logging in fills the shared CMN settings and that the top-page fetcher reads data,
 * misses data and uses its cache. The xUnit collection gives every test one shared
 * DataServerFixture and runs the tests one after another. This matters because they all read and
 * write the same static CMN fields and the same save path.
 */
using System;
using System.IO;
using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using DataFetch;
using Xunit;

namespace Solvaza.Tests
{
    [Collection("DataServer")]
    public class DataServerTests
    {
        private readonly DataServerFixture server;

        public DataServerTests(DataServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void LoginThenTopPageFilledFromServer()
        {
            Assert.True(server.LoginOk);
            Assert.Equal("ゲスト", CMN.nickName);
            Assert.Equal("中山", CMN.GmemKaisaiJyoName[0]);
            Assert.Contains("border-collapse", CMN.basic_css);

            TopDataClass top = new TopDataClass();
            // GetData returns 0 once it has filled the data class. The asserts after it check the
            // header, race limit and first page it parsed.
            Assert.Equal(0, new TopDataFetcher(new TopSearchCondition()).GetData(top));
            Assert.Equal("2026/12/13", top.StHeader.SelectedDate);
            Assert.True(top.RaceLimit.Search("202606050811"));
            Assert.Equal("TopTopics", top.HtmlList[0].PageInfo);
        }

        [Fact]
        public void MissingDataFileGivesNoData()
        {
            TopSearchCondition condition = new TopSearchCondition { Date = "2026/12/20" };
            // A date with no data file makes GetData return -1, and the same code is left in
            // FetchState.lastErrCD.
            Assert.Equal(-1, new TopDataFetcher(condition).GetData(new TopDataClass()));
            Assert.Equal(-1, FetchState.lastErrCD);
        }

        [Fact]
        public void SecondOpenOfSameKeyReadFromCache()
        {
            // The first fetch makes sure the cache file exists before its time is changed.
            Assert.Equal(0, new TopDataFetcher(new TopSearchCondition()).GetData(new TopDataClass()));
            string cache = Path.Combine(RaceDataGateway.MSavePath, "cache", "G1RC20060101.nkr");
            // Backdating the write time by an hour lets the second fetch prove it only read the
            // cache. A rewrite would move the time to now and fail the last assert.
            DateTime written = DateTime.Now.AddHours(-1);
            File.SetLastWriteTime(cache, written);

            TopDataClass top = new TopDataClass();
            Assert.Equal(0, new TopDataFetcher(new TopSearchCondition()).GetData(top));
            Assert.Equal("2026/12/13", top.StHeader.SelectedDate);
            Assert.Equal(written, File.GetLastWriteTime(cache));
        }
    }
}
