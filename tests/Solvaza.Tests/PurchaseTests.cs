using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.DataClass;
using Com.Solvaza.Purchase;
using Com.Solvaza.Purchase.Bet;
using Com.Solvaza.Purchase.Method;
using Com.Solvaza.Purchase.Sikibetu;
using Com.Solvaza.SearchCondition;
using DataFetch;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Solvaza.Tests
{
    /// <summary>Bet rules of the purchase screen (issue 6).</summary>
    [Collection("DataServer")]
    public class PurchaseTests
    {
        const string Race = "202606050811";

        static T F<T>(object o, string name) => InfoScreenTests.F<T>(o, name);

        /// <summary>Makes the picks ("row|row", horse numbers) on the pad.</summary>
        static void Pick(NumberButtons pad, string picks)
        {
            var state = F<NumberButtons.ButtonStatesType[,]>(pad, "buttonStates");
            var rows = picks.Split('|');
            for (int r = 0; r < rows.Length; r++)
                foreach (var h in rows[r].Split(','))
                    state[r, int.Parse(h) - 1] = NumberButtons.ButtonStatesType.active;
        }

        /// <summary>Opens the purchase screen of the sample race with the data PurchaseLoader gets, as CreatePurchaseWindow does.</summary>
        static PurchaseWindow Open(Action<PurchaseDataClass> edit = null)
        {
            var data = new PurchaseDataClass();
            var name = new RaceNameDataClass();
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ja-JP");
            Assert.Equal(0, new PurchaseLoader(new PurchaseSearchCondition(Race)).GetData(data, name));
            Thread.CurrentThread.CurrentCulture = culture;
            data.RaceNameData = name;
            edit?.Invoke(data);
            var w = new PurchaseWindow(new DetailScreenTests.Control().It);
            w.SetData(data);
            return w;
        }

        /// <summary>Picks, enters the amount in 100 yen and presses セット with the allocation chosen.</summary>
        static void Set(PurchaseUserControl uc, string type, int method, string picks, string amount, string allocation = "allocateOnly")
        {
            var kind = F<CustomComboBox>(uc, "sikibetuComboBox");
            kind.SelectedItem = kind.Items.Cast<object>().First(i => i.ToString() == type);
            F<CustomComboBox>(uc, "methodComboBox").SelectedIndex = method;
            var pad = F<NumberButtons>(uc, "umakumiControl");
            Pick(pad, picks);
            pad.SetMulti(false);
            F<TextBox>(F<InputNumber>(uc, "inputNumber"), "kingaku").Text = amount;
            F<RadioButton>(uc, allocation).Checked = true;
            uc.GetType().GetMethod("SetKaimeClickedEventHandler", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uc, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs the action, closes the message box it shows and returns the box's text.</summary>
        static string Answer(Action action)
        {
            string text = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            foreach (var fi in f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)) Console.WriteLine("FIELD " + fi.Name + "=" + fi.GetValue(f));
                            text = F<string>(f, "msgbox_text");
                            f.Close();
                            return;
                        }
                };
                timer.Start();
                action();
            }
            return text;
        }

        /// <summary>Picks horses on the pad as the screen does and builds the bets of one method at 100 yen.</summary>
        static string Bet(string type, int method, bool multi, string picks)
        {
            var s = (Sikibetu)Activator.CreateInstance(typeof(Sikibetu).Assembly.GetType("Com.Solvaza.Purchase.Sikibetu." + type));
            var m = s.GetMethod()[method];
            var pad = new NumberButtons(false);
            pad.SetPattern(s.SikibetuType, m.HousikiType, m.NagasiType, false, 16, new bool[18], new bool[18]);
            Pick(pad, picks);
            int count = 0;
            pad.ShowMessage = n => count = n;
            pad.SetMulti(multi);
            var bets = ((IBetMethod)m).GetBetData(1, pad.GetButtonState(), 100, pad.GetCombNumber(), count, multi);
            return count + ":" + string.Join(";", bets.Select(b => $"{b.ColSikibetu} {b.ColHousiki} {b.Umakumi} {b.ColKumisu} {b.Goukei} [{string.Join(",", b.Child.Select(c => c.Umakumi))}]"));
        }

        [Theory]
        [InlineData("Umaren", 0, false, "1,2", "1:馬連 -- 0102 1 100 []")]
        [InlineData("Umaren", 1, false, "1|2,3", "2:馬連 1軸ながし 01** 2 200 [0102,0103]")]
        [InlineData("Umaren", 2, false, "1,2,3", "3:馬連 ボックス  3 300 [0102,0103,0203]")]
        [InlineData("Umaren", 3, false, "1,2|2,3", "3:馬連 フォーメーション  3 300 [0102,0103,0203]")]
        [InlineData("Wide", 1, false, "3|1,5", "2:ワイド 1軸ながし 03** 2 200 [0103,0305]")]
        [InlineData("Umatan", 0, false, "1|2", "1:馬単 -- 0102 1 100 []")]
        [InlineData("Umatan", 1, false, "3|1,5", "2:馬単 1着ながし 03** 2 200 [0301,0305]")]
        [InlineData("Umatan", 1, true, "3|1,5", "4:馬単 1軸マルチ 03** 4 400 [0103,0301,0305,0503]")]
        [InlineData("Umatan", 2, false, "3|1,5", "2:馬単 2着ながし **03 2 200 [0103,0503]")]
        [InlineData("Umatan", 3, false, "1,2,3", "6:馬単 ボックス  6 600 [0102,0103,0201,0203,0301,0302]")]
        [InlineData("Umatan", 4, false, "1,2|2,3", "3:馬単 フォーメーション  3 300 [0102,0103,0203]")]
        [InlineData("Sanren", 0, false, "1,2,3", "1:3連複 -- 010203 1 100 []")]
        [InlineData("Sanren", 1, false, "1|2,3,4", "3:3連複 1軸ながし 01**** 3 300 [010203,010204,010304]")]
        [InlineData("Sanren", 2, false, "1,2|3,4", "2:3連複 2軸ながし 0102** 2 200 [010203,010204]")]
        [InlineData("Sanren", 3, false, "1,2,3,4", "4:3連複 ボックス  4 400 [010203,010204,010304,020304]")]
        [InlineData("Sanren", 4, false, "1|2|3,4", "2:3連複 フォーメーション  2 200 [010203,010204]")]
        [InlineData("Santan", 0, false, "1|2|3", "1:3連単 -- 010203 1 100 []")]
        [InlineData("Santan", 1, false, "1|2,3", "2:3連単 1着ながし 01**** 2 200 [010203,010302]")]
        [InlineData("Santan", 1, true, "1|2,3", "6:3連単 1軸マルチ 01**** 6 600 [010203,010302,020103,020301,030102,030201]")]
        [InlineData("Santan", 4, true, "1|2|3", "6:3連単 2軸マルチ 0102** 6 600 [010203,010302,020103,020301,030102,030201]")]
        [InlineData("Santan", 6, false, "1,4|2|3", "2:3連単 2,3着ながし **0203 2 200 [010203,040203]")]
        [InlineData("Santan", 7, false, "1,2,3", "6:3連単 ボックス  6 600 [010203,010302,020103,020301,030102,030201]")]
        [InlineData("Santan", 8, false, "1,2|1,2|3", "2:3連単 フォーメーション  2 200 [010203,020103]")]
        public void GetBetData_OneRecordPerTicketOrOneParentPerMethod(string type, int method, bool multi, string picks, string expected)
        {
            Assert.Equal(expected, Bet(type, method, multi, picks));
        }

        [Fact]
        public void Explore()
        {
            Console.WriteLine("plain=" + Answer(() => MessageBox.Show("hello", "cap")));
            using (var w = Open(d => d.OddData.UmarenOdds[0].Odds = "000000"))
            {
                var uc = F<PurchaseUserControl>(w, "_purchaseUserControl");
                var bs = F<BindingSource>(uc, "bs");
                Console.WriteLine("odds0=" + F<PurchaseDataClass>(uc, "_purchaseData").OddData.UmarenOdds[0].Odds + " rel=" + F<bool>(uc, "isOddsRelease"));
                void Walk(Control c, string ind) { foreach (Control k in c.Controls) { if (k is Label l) { try { using (var bmp = new System.Drawing.Bitmap(Math.Max(1,l.Width), Math.Max(1,l.Height))) l.DrawToBitmap(bmp, new System.Drawing.Rectangle(0,0,bmp.Width,bmp.Height)); } catch (Exception e) { Console.WriteLine("BAD " + l.Name + " " + l.Text + " img=" + l.Image + " il=" + l.ImageList + " back=" + l.BackColor + " parent=" + l.Parent.Name + " pbg=" + l.Parent.BackgroundImage + " " + e.GetType().Name); } } Walk(k, ind + " "); } }
                Walk(w, "");
                uc.BackgroundImage = new System.Drawing.Bitmap(1024, 256); Console.WriteLine("fresh bitmap:"); Walk(w, "");
                uc.BackgroundImage = null; Console.WriteLine("no bg:"); Walk(w, "");
                try { Console.WriteLine("msg=" + Answer(() => Set(uc, "馬連", 2, "1,2,3", "100", "allocateByPayback"))); } catch (Exception e) { Console.WriteLine("E1 " + e.InnerException?.GetType() + e.InnerException?.StackTrace?.Split('\n')[0]); }
                Console.WriteLine("bs=" + bs.Count + " rows=" + uc.BetDataGridView.Rows.Count + " kumi=" + F<int>(uc, "_kumiCount"));
                foreach (BetData b in bs) Console.WriteLine(b.ColSikibetu + " " + b.ColHousiki + " " + b.ColUmakumi + " " + b.ColOdds + " " + b.Kingaku + " " + b.Goukei);
            }
        }
    }
}
