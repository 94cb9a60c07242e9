/*
 * Exercises the purchase screen's bet rules. It covers building bets from picks for each bet type
 * and method, turning column tickets into bets, spreading an amount, pad clicks, the send records,
 * and saving bets per race. Open loads the sample race with PurchaseLoader and builds a window
 * owned by a recording proxy. Set drives the control's private handlers the way a user fills in a
 * bet, and Answer closes the message box an action raises and returns its text. Bets reads the
 * grid's BindingSource, so each test sees the bets as the control holds them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
    /// <summary>Bet rules of the purchase screen.</summary>
    [Collection("DataServer")]
    public class PurchaseTests
    {
        /// <summary>
        /// The race every test opens.
        /// </summary>
        const string Race = "202606050811";

        static T F<T>(object o, string name) => InfoScreenTests.F<T>(o, name);

        /// <summary>
        /// Invokes a private event handler with a null sender and empty event args.
        /// </summary>
        static void Call(PurchaseUserControl uc, string handler) =>
            typeof(PurchaseUserControl).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uc, new object[] { null, EventArgs.Empty });

        static PurchaseUserControl Uc(PurchaseWindow w) => F<PurchaseUserControl>(w, "_purchaseUserControl");

        /// <summary>
        /// The BetData items behind the grid's private BindingSource, in grid order.
        /// </summary>
        static IEnumerable<BetData> Bets(PurchaseUserControl uc) => F<BindingSource>(uc, "bs").Cast<BetData>();

        /// <summary>Makes the picks ("row|row", horse numbers) on the pad.</summary>
        static void Pick(NumberButtons pad, string picks)
        {
            // buttonStates is indexed as [row, horse number - 1]. Marking cells here runs no click
            // handler.
            var state = F<NumberButtons.ButtonStatesType[,]>(pad, "buttonStates");
            var rows = picks.Split('|');
            for (int r = 0; r < rows.Length; r++)
                foreach (var h in rows[r].Split(','))
                    state[r, int.Parse(h) - 1] = NumberButtons.ButtonStatesType.active;
        }

        /// <summary>Opens the purchase screen of the sample race with the data PurchaseLoader gets, as CreatePurchaseWindow does.</summary>
        static PurchaseWindow Open(Action<PurchaseDataClass> edit = null, bool keep = false)
        {
            // Unless keep is set, files named after the race with an extension of zero or one
            // character are deleted, so bets saved by an earlier test do not come back.
            if (!keep)
                foreach (var f in Directory.GetFiles(RaceDataGateway.MSavePath, Race + ".?", SearchOption.AllDirectories))
                    File.Delete(f);
            var data = new PurchaseDataClass();
            var name = new RaceNameDataClass();
            Assert.Equal(0, new PurchaseLoader(new PurchaseSearchCondition(Race)).GetData(data, name));
            // The race name is attached and the edit hook runs before SetData, so the window sees
            // any edited data from the start.
            data.RaceNameData = name;
            edit?.Invoke(data);
            var w = new PurchaseWindow(new DetailScreenTests.Control().It);
            w.SetData(data);
            return w;
        }

        /// <summary>Picks, enters the amount in 100 yen and presses セット with the allocation chosen.</summary>
        static void Set(PurchaseUserControl uc, string type, int method, string picks, string amount, string allocation = "allocateOnly")
        {
            // Starts from the all-clear state. Bets set earlier stay in the grid, as the three-bet
            // send test shows.
            Call(uc, "AllClearButtonClickedEventHandler");
            var kind = F<CustomComboBox>(uc, "sikibetuComboBox");
            // The bet type is chosen by its displayed text, for example 馬連.
            kind.SelectedItem = kind.Items.Cast<object>().First(i => i.ToString() == type);
            F<CustomComboBox>(uc, "methodComboBox").SelectedIndex = method;
            var pad = F<NumberButtons>(uc, "umakumiControl");
            Pick(pad, picks);
            pad.SetMulti(false);
            // The amount is typed in units of 100 yen, so "3" becomes 300 yen a ticket.
            F<TextBox>(F<InputNumber>(uc, "inputNumber"), "kingaku").Text = amount;
            F<RadioButton>(uc, allocation).Checked = true;
            Call(uc, "SetKaimeClickedEventHandler");
        }

        /// <summary>Runs the action, closes the message box it shows and returns the box's text.</summary>
        static string Answer(Action action)
        {
            string text = null;
            using (var timer = new Timer { Interval = 100 })
            {
                // A WinForms timer ticks through the message loop, and a modal box pumps that
                // loop. So the tick runs while the box is open, reads its private text and closes
                // it. If no box appears, text stays null.
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.GetType().Name == "MessageBoxForm")
                        {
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
            // Builds the bet type class by reflection from its name in the Sikibetu namespace, for
            // example Umaren.
            var s = (Sikibetu)Activator.CreateInstance(typeof(Sikibetu).Assembly.GetType("Com.Solvaza.Purchase.Sikibetu." + type));
            var m = s.GetMethod()[method];
            var pad = new NumberButtons(false);
            // Sets the pad for the chosen type and method with 16 horses, passing two all-false
            // arrays.
            pad.SetPattern(s.SikibetuType, m.HousikiType, m.NagasiType, false, 16, new bool[18], new bool[18]);
            Pick(pad, picks);
            int count = 0;
            // The handler is hooked before SetMulti so that a count the pad reports is caught and
            // used for GetBetData.
            pad.ShowMessage = n => count = n;
            pad.SetMulti(multi);
            // Builds the bets at 100 yen a ticket from the pad's states and combination number.
            var bets = ((IBetMethod)m).GetBetData(1, pad.GetButtonState(), 100, pad.GetCombNumber(), count, multi);
            return count + ":" + string.Join(";", bets.Select(b => $"{b.ColSikibetu} {b.ColHousiki} {b.Umakumi} {b.ColKumisu} {b.Goukei} [{string.Join(",", b.Child.Select(c => c.Umakumi))}]"));
        }

        /// <summary>
        /// A normal method gives one record with no children, and other methods give one parent bet
        /// whose children are the tickets. For example, Umatan axis 3 with 1,5 gives 0301 and 0305
        /// for 200 yen. As a multi bet it also adds the reverse order, giving four tickets for 400
        /// yen.
        /// </summary>
        [Theory]
        [InlineData("Umaren", 0, false, "1,2", "1:馬連 -- 0102 1 100 []")]
        [InlineData("Umaren", 1, false, "1|2,3", "2:馬連 1軸ながし 01** 2 200 [0102,0103]")]
        [InlineData("Umaren", 2, false, "1,2,3", "3:馬連 ボックス  3 300 [0102,0103,0203]")]
        [InlineData("Wide", 1, false, "3|1,5", "2:ワイド 1軸ながし 03** 2 200 [0103,0305]")]
        [InlineData("Umatan", 1, false, "3|1,5", "2:馬単 1着ながし 03** 2 200 [0301,0305]")]
        [InlineData("Umatan", 1, true, "3|1,5", "4:馬単 1軸マルチ 03** 4 400 [0103,0301,0305,0503]")]
        [InlineData("Umatan", 2, false, "3|1,5", "2:馬単 2着ながし **03 2 200 [0103,0503]")]
        [InlineData("Umatan", 4, false, "1,2|2,3", "3:馬単 フォーメーション  3 300 [0102,0103,0203]")]
        [InlineData("Sanren", 1, false, "1|2,3,4", "3:3連複 1軸ながし 01**** 3 300 [010203,010204,010304]")]
        [InlineData("Sanren", 2, false, "1,2|3,4", "2:3連複 2軸ながし 0102** 2 200 [010203,010204]")]
        [InlineData("Sanren", 3, false, "1,2,3,4", "4:3連複 ボックス  4 400 [010203,010204,010304,020304]")]
        [InlineData("Sanren", 4, false, "1|2|3,4", "2:3連複 フォーメーション  2 200 [010203,010204]")]
        [InlineData("Santan", 0, false, "1|2|3", "1:3連単 -- 010203 1 100 []")]
        [InlineData("Santan", 1, false, "1|2,3", "2:3連単 1着ながし 01**** 2 200 [010203,010302]")]
        [InlineData("Santan", 1, true, "1|2,3", "6:3連単 1軸マルチ 01**** 6 600 [010203,010302,020103,020301,030102,030201]")]
        [InlineData("Santan", 4, true, "1|2|3", "6:3連単 2軸マルチ 0102** 6 600 [010203,010302,020103,020301,030102,030201]")]
        [InlineData("Santan", 6, false, "1,4|2|3", "2:3連単 2,3着ながし **0203 2 200 [010203,040203]")]
        [InlineData("Santan", 8, false, "1,2|1,2|3", "2:3連単 フォーメーション  2 200 [010203,020103]")]
        public void GetBetData_OneRecordPerTicketOrOneParentPerMethod(string type, int method, bool multi, string picks, string expected)
        {
            Assert.Equal(expected, Bet(type, method, multi, picks));
        }

        /// <summary>
        /// A column ticket set before SetData becomes one parent bet. Its children are sorted
        /// combinations: 04 first with 06,01,10 gives 0401,0406,0410.
        /// </summary>
        [Theory]
        [InlineData(ClassConst.SikibetuType.exacta, ClassConst.HousikiType.nagasi, ClassConst.NagasiType.first, "04|06,01,10", "馬単 1着ながし 04** [0401,0406,0410]")]
        [InlineData(ClassConst.SikibetuType.trio, ClassConst.HousikiType.nagasi, ClassConst.NagasiType.axisTwo, "04,06|01,02", "3連複 2軸ながし 0406** [010406,020406]")]
        [InlineData(ClassConst.SikibetuType.trifecta, ClassConst.HousikiType.nagasi, ClassConst.NagasiType.place1_2, "04|06|01,02", "3連単 1,2着ながし 0406** [040601,040602]")]
        public void SetData_TheExpectColumnsTicketsBecomeBets(ClassConst.SikibetuType type, ClassConst.HousikiType method, ClassConst.NagasiType nagasi, string picks, string expected)
        {
            // Pads the pick groups with nulls up to the three groups the ticket holds.
            var kaime = new CommonKaimeData(type, method, nagasi, picks.Split('|').Select(r => r.Split(',').ToList()).Concat(new List<string>[2]).Take(3).ToArray());
            using (var w = Open(d => d.Kaime = new List<CommonKaimeData> { kaime }))
            {
                Assert.Equal(expected, string.Join(";", Bets(Uc(w)).Select(b => $"{b.ColSikibetu} {b.ColHousiki} {b.Umakumi} [{string.Join(",", b.Child.Select(c => c.Umakumi))}]")));
            }
        }

        /// <summary>
        /// With 100 units, that is 10,000 yen, on a quinella box of three, the payback split gives
        /// 4200, 3300 and 2300 yen. These are multiples of 100 that total 9,800, and each pays
        /// about 41,000 to 42,000 yen. With the profit split at 1 unit, each ticket still gets 100
        /// yen. Zero odds on any ticket refuse the split and leave no bets.
        /// </summary>
        [Theory]
        [InlineData("allocateByPayback", "100", false, "02－03 9.9 4200,02－04 12.8 3300,03－04 17.9 2300")]
        [InlineData("allocateByProfit", "100", false, "02－03 9.9 1100,02－04 12.8 800,03－04 17.9 500")]
        [InlineData("allocateByProfit", "1", false, "02－03 9.9 100,02－04 12.8 100,03－04 17.9 100")]
        [InlineData("allocateByPayback", "100", true, "「同じ払戻金額になるよう配分」は出来ません")]
        [InlineData("allocateByProfit", "100", true, "「同じ利益になるように配分」は出来ません")]
        public void Allocation_FloorsTo100YenAndRefusesAZeroOdds(string allocation, string amount, bool zeroOdds, string expected)
        {
            // 16 = 02-04 in the quinella table
            using (var w = Open(d => { if (zeroOdds) d.OddData.UmarenOdds[16].Odds = "000000"; }))
            {
                var uc = Uc(w);
                // Picks 2, 3 and 4 as a quinella box, which makes three tickets.
                string message = Answer(() => Set(uc, "馬連", 2, "2,3,4", amount, allocation));
                // When no box appeared, message is null and the bets themselves are compared.
                Assert.Contains(expected, message ?? string.Join(",", Bets(uc).Select(b => $"{b.ColUmakumi} {b.ColOdds} {b.Kingaku}")));
                Assert.Equal(zeroOdds ? 0 : 3, Bets(uc).Count());
            }
        }

        [Fact]
        public void SetBet_APadClickUnderAHorsesNumberShowsItsBetInTheGrid()
        {
            using (var w = Open())
            {
                var uc = Uc(w);
                var kind = F<CustomComboBox>(uc, "sikibetuComboBox");
                kind.SelectedItem = kind.Items.Cast<object>().First(i => i.ToString() == "単勝");
                F<CustomComboBox>(uc, "methodComboBox").SelectedIndex = 0;
                // the middle of horse 3's cell in the number header (x 184 + 30 * 2), on the pad's first row
                var pad = F<NumberButtons>(uc, "umakumiControl");
                // Subtracting pad.Left turns the header x into a position inside the pad.
                var press = new MouseEventArgs(MouseButtons.Left, 1, 184 + 30 * 2 + 15 - pad.Left, 10, 0);
                // Down then up make one click on the pad.
                foreach (var handler in new[] { "NumberButtons_MouseDown", "NumberButtons_MouseUp" })
                    typeof(NumberButtons).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pad, new object[] { pad, press });
                F<TextBox>(F<InputNumber>(uc, "inputNumber"), "kingaku").Text = "3";
                Call(uc, "SetKaimeClickedEventHandler");
                var cells = uc.BetDataGridView.Rows[0].Cells;
                // 3 units gives 300 yen on horse 3 at its win odds.
                Assert.Equal("単勝 03 5.9 300円", $"{cells["sikibetu"].Value} {cells["umakumi"].Value} {cells["odds"].Value} {cells["kingaku"].Value}");
            }
        }

        [Fact]
        public void MakeSendIPATData_OneRecordPerUnsentBetWithAnAmount()
        {
            using (var w = Open())
            {
                var uc = Uc(w);
                // The three bets are 300 yen on one quinella, a quinella with no amount, and a
                // trio two-axis bet at 100 yen a ticket.
                Set(uc, "馬連", 0, "1,2", "3");
                Set(uc, "馬連", 0, "3,4", "");
                Set(uc, "3連複", 2, "1,2|3,4", "1");
                var make = typeof(PurchaseUserControl).GetMethod("MakeSendIPATData", BindingFlags.NonPublic | BindingFlags.Instance);
                var flag = new object[1];
                var send = F<List<int>>(uc, "sendIPATList");
                // Marks all three grid rows for sending.
                send.AddRange(new[] { 0, 1, 2 });
                // The method's output flag is written back into the args array, so it is read from
                // flag[0].
                var records = (string[])make.Invoke(uc, flag);
                // 1, number, venue 6, race B, Sunday 1, method+type, picks as bits, amount in 100 yen
                Assert.Equal("10006B104800010000000000003" + "10016B167800010000300000001" + new string('0', 27 * 253), records[0]);
                // Each send record is 27 characters, and the block is padded with zeros to 255
                // records. The bet with no amount adds no record.
                Assert.Equal("00010002" + new string('0', 4 * 253), records[1]);
                // The bet with no amount raises the NOMONEY1 flag.
                Assert.Equal("NOMONEY1", flag[0].ToString());
                send.Clear();
                send.Add(1);
                // With only that bet marked, nothing can be sent and the method returns null.
                Assert.Null(make.Invoke(uc, flag));
            }
        }

        [Fact]
        public void SaveKaime_TheRaceBetsComeBackWithTheSentOnesFirst()
        {
            using (var w = Open())
            {
                var uc = Uc(w);
                Set(uc, "馬連", 0, "1,2", "3");
                Set(uc, "3連複", 2, "1,2|3,4", "1");
                // The trio bet is marked as sent before the window is disposed, and the reopened
                // window below shows what was saved.
                Bets(uc).Last().IsIPAT = true;
            }
            // keep: true skips the deletion so the saved bets load again.
            using (var w = Open(keep: true))
            {
                // The sent bet comes first, marked 済+ with its method, then the unsent quinella
                // with its horses and amount.
                Assert.Equal("済+ 3連複 2軸ながし 200,1 馬連 01－02 300",
                    string.Join(",", Bets(Uc(w)).Select(b => $"{b.ColKensu} {b.ColSikibetu} {(b.Child.Count > 0 ? b.ColHousiki : b.ColUmakumi)} {b.Goukei}")));
            }
        }
    }
}
