/*
 * Builds MainForm and TotalControl the way start-up does, then checks the licence mode, the home
 * screen, a result window opened on its own, the race card and how the navigation buttons unlock.
 * Licensed writes a plan licence into MainForm's private licence field, so the tests can open
 * licence-checked screens. Every test disposes the form it builds. The tests share static CMN
 * fields, so they run in the DataServer collection.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Com.Solvaza;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.GlobalNavi;
using Com.Solvaza.SearchCondition;
using Launcher;
using License;
using Microsoft.Win32;
using Xunit;
using GlobalNaviType = Com.Solvaza.GlobalNavi.GlobalNaviConst.GlobalNaviType;

namespace Solvaza.Tests
{
    /// <summary>
    /// 030 の起動：Program.Main が組み立てる MainForm と TotalControl をスタンドインに対して動かす
    /// </summary>
    [Collection("DataServer")]
    public class LauncherTests
    {
        public LauncherTests(DataServerFixture fixture)
        {
            // Program.Main が MainForm の前に設定するカルチャ
            CMN.MyCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
        }

        [Fact]
        public void MainForm_StartsWithoutLicenceType_AndPlacesTheHomeScreen()
        {
            using (MainForm form = new MainForm())
            {
                // スタンドインはライセンス種別を与えない：制限モードのまま、起動の進捗は完了する
                Assert.IsType<RestrictedLicense>(form.CurrentLicense);
                // startProgress reaches 100 once start-up has finished, even in restricted mode.
                Assert.Equal(100, CMN.startProgress);
                // The home screen is a TopWindow control placed on the form.
                Assert.Contains(form.Controls.Cast<Control>(), c => c is Com.Solvaza.Top.TopWindow);
            }
        }

        [Fact]
        public void MainForm_StaysRestricted_WhenTheRegistryHoldsAHandSetLicenceType()
        {
            // 利用者が手で書いたライセンス種別はライセンスを与えない
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Solvaza\uid_pass"))
            {
                key.SetValue("licensetype", "0");
            }
            using (MainForm form = new MainForm())
            {
                Assert.IsType<RestrictedLicense>(form.CurrentLicense);
            }
        }

        [Fact]
        public void ResultWindow_OpensAsItsOwnWindow_WithoutWin32HotKeys()
        {
            using (MainForm form = new MainForm())
            {
                // isAnotherWindowAlive checks by name that the result screen is open as a window
                // of its own.
                TotalControl control = new TotalControl(form);
                control.CreateWindow(CreateResultWindow.GetInstance(new ResultSearchCondition("202606050811")));
                Assert.True(control.isAnotherWindowAlive("Result"));
            }
        }

        [Fact]
        public void RaceCard_OpensBehindTheLicenceCheck_WhenTheTestGivesALicence()
        {
            using (MainForm form = new MainForm())
            {
                TotalControl control = Licensed(form);
                // Opening the race card sets the current display type and race id in CMN and shows
                // the race card on the form.
                control.CreateWindow(CreateHorsePillarWindow.GetInstance(new HorsePillarSearchCondition("202606050811")));

                Assert.Equal(DisplayType.HorsePillar, CMN.GmemCurrentMainDisplayType);
                Assert.Equal("202606050811", CMN.GmemRaceId);
                Assert.Contains(form.Controls.Cast<Control>(), c => c is Com.Solvaza.HorsePillar.HorsePillarWindow && c.Visible);
            }
        }

        [Fact]
        public void RaceCard_NaviUnlocksByTheRaceStateFeed_OddsBeforeTheRace_ResultAfterIt()
        {
            using (MainForm form = new MainForm())
            {
                TotalControl control = Licensed(form);
                // The navi is created first so it is already there as each race card opens.
                GlobalNavi navi = (GlobalNavi)control.CreateGlobalNavi();
                // スタンドインの Torrelin36RSS：811 は出馬表確定(40)、801 は結果確定(50)
                control.CreateWindow(CreateHorsePillarWindow.GetInstance(new HorsePillarSearchCondition("202606050811")));
                // A none entry in ButtonLockFlag at a button's index means the button is unlocked.
                Assert.Equal(GlobalNaviType.none, InfoScreenTests.F<GlobalNaviType[]>(navi, "ButtonLockFlag")[(int)GlobalNaviType.oddsImage]);
                control.CreateWindow(CreateHorsePillarWindow.GetInstance(new HorsePillarSearchCondition("202606050801")));
                Assert.Equal(GlobalNaviType.none, InfoScreenTests.F<GlobalNaviType[]>(navi, "ButtonLockFlag")[(int)GlobalNaviType.resultImage]);
            }
        }

        [Fact]
        public void HomeRaceLink_OpensTheRaceCardOfThatRace()
        {
            using (MainForm form = new MainForm())
            {
                TotalControl control = Licensed(form);
                control.CreateWindow(CreateTopWindow.GetInstance());
                // CreateTopWindow returns the home screen opened above. Its tab page 1 holds the
                // race links, and the regex takes the race id from the first link.
                var top = (Com.Solvaza.Top.TopWindow)control.CreateTopWindow();
                string page = InfoScreenTests.F<CustomTabHeader>(top, "customTabHeader1").GetPageTag(1);
                string race = Regex.Match(page, @"DispHorsePillerWindow\('(\d+)'\)").Groups[1].Value;
                Assert.Equal("202606050801", race);

                // Following the link behaves like a click on it in the home page.
                top.DispHorsePillerWindow(race);

                Assert.Equal((race, DisplayType.HorsePillar), (CMN.GmemRaceId, CMN.GmemCurrentMainDisplayType));
            }
        }

        /// <summary>テスト自身の呼び出しでライセンスオブジェクトを与える（スタンドインは与えない）</summary>
        static TotalControl Licensed(MainForm form)
        {
            // MainForm keeps its licence in a private field, so reflection sets it to a plan
            // licence that runs thirty days from now and carries CMN's key.
            typeof(MainForm).GetField("m_licenseBase", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(form, new LicensePlan2(DateTime.Now.AddDays(30)) { LicenseKey = CMN.GmemLicenseKey });
            return new TotalControl(form);
        }
    }
}
