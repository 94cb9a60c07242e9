using System;
using Com.Solvaza.Result;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.ExpectColumn;
using Com.Solvaza.TrainerDetail;
using DataFetch;
using Xunit;
namespace Solvaza.Tests
{
    [Collection("DataServer")]
    public class DetailScratch
    {
        public DetailScratch(DataServerFixture s) { }
        [Fact] public void Result() {
            try { using (var w = new ResultWindow(new DetailScreenTests.Control().It)) { Console.WriteLine("RESULT built"); } }
            catch (Exception e) { Console.WriteLine("RESULT " + e); }
        }
        [Fact] public void Expect() {
            var sc = new ExpectColumnSearchCondition("202606050811", "K002");
            CreateExpectColumnWindow.GetInstance(sc);
            var d = new ExpectColumnDataClass();
            new ExpectColumnFetcher(sc).GetData(d);
            using (var w = new ExpectColumnWindow(new DetailScreenTests.Control().It)) { w.SetData(d); Console.WriteLine("EXPECT ok " + w.Visible); }
        }
        [Fact] public void Trainer() {
            var d = new TrainerDetailDataClass();
            new TrainerDetailDataFetcher(new TrainerDetailSearchCondition("02000")).GetData(d);
            try { using (var w = new TrainerDetailWindow(new DetailScreenTests.Control().It)) { w.SetData(d); Console.WriteLine("TRAINER ok"); } }
            catch (Exception e) { Console.WriteLine("TRAINER " + e.GetType() + e.StackTrace.Substring(0, 400)); }
        }
    }
}
