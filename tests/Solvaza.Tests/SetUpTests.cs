/*
 * Drives the settings window and the training-time settings window by invoking their private OK
 * handlers through reflection. A RealProxy stub stands in for ITotalControl and its licence, and a
 * timer answers the modal message boxes the handlers open. The tests share static settings objects
 * and files in RaceDataGateway.MSavePath. For that reason each test resets or deletes what it
 * reads, and the DataServer collection keeps them from running in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Com.Solvaza.Common;
using Com.Solvaza.SetUp;
using Com.Solvaza.SokuhoSetUp;
using Com.Solvaza.TorrelinInterface;
using DataFetch;
using Xunit;

namespace Solvaza.Tests
{
    /// <summary>The settings window and the training-time settings window.</summary>
    [Collection("DataServer")]
    public class SetUpTests
    {
        /// <summary>ITotalControl and its licence: CanSettingSendServer answers <c>send</c>, other bools false, the rest null.</summary>
        class Stub : RealProxy
        {
            readonly bool send;
            /// <summary>
            /// Calls is static, so every stub instance writes to the same list, including the
            /// licence proxy. Tests clear it before the step they check.
            /// </summary>
            internal static readonly List<string> Calls = new List<string>();
            public Stub(Type t, bool send) : base(t) { this.send = send; }
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Calls.Add(call.MethodName);
                // get_License returns a nested stub for the licence with the same send flag. A
                // bool method returns true only when send is set and the method is
                // CanSettingSendServer.
                object ret = call.MethodName == "get_License" ? new Stub(typeof(ITorrelin36License), send).GetTransparentProxy()
                    : ((MethodInfo)call.MethodBase).ReturnType == typeof(bool) ? (object)(send && call.MethodName == "CanSettingSendServer") : null;
                // The reply carries no out arguments, so the out-argument count is zero.
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Casting the transparent proxy lets the windows call ITotalControl members, and each call
        /// goes through Invoke above.
        /// </summary>
        static ITotalControl Control(bool send) => (ITotalControl)new Stub(typeof(ITotalControl), send).GetTransparentProxy();

        static T F<T>(object o, string name) => InfoScreenTests.F<T>(o, name);

        /// <summary>Presses OK; a message box it shows is answered with <c>answer</c> and its text returned ("" when none).</summary>
        static string Ok(Form w, DialogResult answer = DialogResult.OK) =>
            Answered(() => w.GetType().GetMethod("okButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w, new object[] { null, EventArgs.Empty }), answer);

        /// <summary>Runs <c>act</c>; a message box it shows is answered with <c>answer</c> and its text returned ("" when none).</summary>
        internal static string Answered(Action act, DialogResult answer = DialogResult.OK)
        {
            string text = "";
            // This is a WinForms timer, so Tick runs on the UI thread. A modal message box opened
            // inside act() keeps pumping messages, which lets the timer find and close the box
            // while act() is still blocked.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The list is copied first because setting DialogResult closes the box and changes
                // Application.OpenForms during the loop. If several boxes are found, the last
                // one's text is returned.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    text = F<string>(box, "msgbox_text");
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            act();
            timer.Dispose();
            return text;
        }

        static string SettingFile => Path.Combine(RaceDataGateway.MSavePath, ClassConst.SETTING_LOCALFILE);

        [Fact]
        public void SetUpWindow_OkWritesChangedPanelsToTheLocalFileThatStartupReadsBack()
        {
            // Starting from default settings means every value read back after OK comes from the
            // two changes made below.
            Com.Solvaza.Common.SetUp.data.setDefault();
            using (var w = new SetUpWindow(Control(false)))
            {
                // Search index 2 is read back from the file as a searchResultCount of 100.
                F<ComboBox>(F<SetUpSearch>(w, "setUpSearch"), "searchComboBox").SelectedIndex = 2;
                F<RadioButton>(F<SetUpBachu01>(w, "setUpBachu01"), "bachuVHRadioButton02").Checked = true;
                Stub.Calls.Clear();
                Assert.Equal("", Ok(w));
            }
            Assert.False(CMN.isVertical);
            // The panes built portrait are freed before the open screen is rebuilt.
            Assert.Equal(new[] { "DisposeWindows", "CreateWindow" }, Stub.Calls.Where(c => c == "DisposeWindows" || c == "CreateWindow"));
            // The settings are reset before loading the file, so the assertions prove the values
            // came from the file and not from memory.
            Com.Solvaza.Common.SetUp.data.setDefault();
            CMN.SettingLoad(File.ReadAllText(SettingFile));
            Assert.Equal(100, Com.Solvaza.Common.SetUp.data.searchResultCount);
            Assert.False(Com.Solvaza.Common.SetUp.data.isVertical);
            Assert.Equal("堅", Com.Solvaza.Common.SetUp.data.CheckHorseStampColorList[1].stampMK);
            // The file is deleted because the server-send test asserts that no local settings file
            // exists.
            File.Delete(SettingFile);
        }

        [Fact]
        public void SetUpWindow_OkSendsTheSettingsToTheServerWhenTheLicenceAllowsIt()
        {
            // An empty cached file whose disappearance shows the cache was cleared.
            string cached = Path.Combine(RaceDataGateway.MSavePath, "old.nkr");
            File.WriteAllText(cached, "");
            using (var w = new SetUpWindow(Control(true)))
            {
                F<CheckBox>(F<SetUpBachu03>(w, "setUpBachu03"), "kyuyoCheckBox02").Checked = false;
                Assert.Equal("", Ok(w));
            }
            // EditDataFetcher clears the cache after a registration; no local file is written.
            Assert.False(File.Exists(cached));
            Assert.False(File.Exists(SettingFile));
        }

        [Fact]
        public void SetUpWindow_RefusedLicenceKeyShowsTheRegistrationErrorAndKeepsNoKey()
        {
            using (var w = new SetUpWindow(Control(true)))
            {
                // The server refuses this key and reports -301. The message box shows that code,
                // and the menu list moves to index 9.
                F<TextBox>(F<SetUpLicense>(w, "setUpLicense"), "licenseTextBox").Text = "ABCDEF123456";
                string message = Ok(w);
                Assert.Contains("ライセンスキーが間違っているか", message);
                Assert.Contains("(-301)", message);
                Assert.Equal(9, F<ListBox>(w, "menuListBox").SelectedIndex);
            }
            // A refused key leaves the service key at LICENSE_NOLICENSE, and the licence panel
            // returns an empty key.
            Assert.Equal(ClassConst.LICENSE_NOLICENSE, RaceDataGateway.MServiceKey);
            Assert.Equal("", new SetUpLicense().GetSetUpLicense());
        }

        [Fact]
        public void SokuhoSetUpWindow_OkWritesSokuhotimeXml_RittoRowsThreeAndFiveCrossed()
        {
            using (var w = new SokuhoSetUpWindow(Control(false)))
            {
                F<NumericUpDown[]>(F<setupTrainingTimePanel[]>(w, "updp_miho")[0], "time")[0].Value = 13.3M;
                F<NumericUpDown[]>(F<setupTrainingTimePanel[]>(w, "updp_ritto")[3], "time")[1].Value = 33.3M;
                // OK first asks for confirmation; answering Yes lets it write sokuhotime.xml.
                Assert.Equal("設定内容を反映しますか", Ok(w, DialogResult.Yes));
            }
            // Both the defaults and the data are reset before the file written by OK is loaded.
            SokuhoSetUp.defData.setDefault();
            SokuhoSetUp.data.resetData();
            SokuhoSetUp.data.loadData(RaceDataGateway.MSavePath + "\\sokuhotime.xml");
            Assert.Equal(13.3M, SokuhoSetUp.data.MihoList01[0].HalonTime);
            // The value entered in Ritto panel index 3 is saved into RittoList06.
            Assert.Equal(33.3M, SokuhoSetUp.data.RittoList06[1].HalonTime);
        }
    }
}
