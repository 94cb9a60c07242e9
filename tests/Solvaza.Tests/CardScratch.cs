using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Xunit;
using Xunit.Abstractions;

namespace Solvaza.Tests
{
    class Ctl : DetailScreenTests.Control { LargeHorsePillarWindow w = new LargeHorsePillarWindow();
        public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg) {
            var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
            if (call.MethodName == "GetLargePillar") return new System.Runtime.Remoting.Messaging.ReturnMessage(w, null, 0, call.LogicalCallContext, call);
            return base.Invoke(msg); } }
    public class CardScratch
    {
        readonly ITestOutputHelper o; public CardScratch(ITestOutputHelper o) { this.o = o; }
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Panes(bool vertical)
        {
            var lines = File.ReadAllLines("/work/main/stubs/DataServer/data/R1AL/RaceId=202606050811.txt", Encoding.GetEncoding(932));
            var rn = new RaceNameDataClass { StKaisaiList = new List<CMN.StKaisai_Ex>() };
            var rh = new RunHorseDataClass { StHorseList = new List<RunHorseDataClass.StHorse>(), WakuUmaban = new Dictionary<string, string>(), StKisyaList = new List<RunHorseDataClass.StKisya>() };
            var hp = new HorsePillarDataClass { StHorseList = new List<HorsePillarDataClass.StHorse>() };
            var nv = new GlobalNaviDataClass();
            foreach (var l in lines)
            {
                if (l.StartsWith("00RN")) { var h = new GlobalNaviDataClass.StHeder(); h.SetData(l); nv.StHeader = h; }
                if (l.StartsWith("00R1")) { var h = new CMN.StRaceName(); h.SetData(l); rn.StRace = h; }
                if (l.StartsWith("00R2")) { var h = new CMN.StKaisai_Ex(); h.SetData(l); rn.StKaisaiList.Add(h); }
                if (l.StartsWith("00HN")) { var h = new RunHorseDataClass.StHorse(); h.SetData(l); rh.StHorseList.Add(h); }
                if (l.StartsWith("00YS")) { var h = new RunHorseDataClass.StKisya(); h.SetData(l); rh.StKisyaList.Add(h); }
                if (l.StartsWith("R1RH")) { var h = new HorsePillarDataClass.StHorse(); h.SetData(l); hp.StHorseList.Add(h); }
            }
            foreach (var h in rh.StHorseList) { var k = h.iWakuNo.ToString(); if (rh.WakuUmaban.ContainsKey(k)) rh.WakuUmaban[k] += "," + h.iHorseNo; else rh.WakuUmaban[k] = h.iHorseNo.ToString(); }
            o.WriteLine("horses " + rh.StHorseList.Count + " pillars " + hp.StHorseList.Count + " senseki0 " + hp.StHorseList[0].sensekiList.Count + " kaisai " + rn.StKaisaiList.Count);
            CMN.isVertical = vertical; Com.Solvaza.Common.SetUp.data.setDefault();
            CMN.GmemCurrentMainDisplayType = DisplayType.HorsePillar;
            CMN.GmemRaceId = "";
            var c = new Ctl();
            var run = new Com.Solvaza.RunHorse.RunHorseWindow(c.It); run.SetData(rh);
            var pil = new Com.Solvaza.HorsePillar.HorsePillarWindow(c.It); pil.SetData(hp);
            var name = new Com.Solvaza.RaceName.RaceNameWindow(c.It); name.SetData(rn);
            var nav = new Com.Solvaza.GlobalNavi.GlobalNavi(c.It); nav.SetData(nv);
            var inner = (System.Windows.Forms.Control)InfoScreenTests.F<object>(run, vertical ? "tateClass" : "yokoClass");
            ((System.Drawing.Image)InfoScreenTests.F<System.Windows.Forms.Panel>(inner, "m_pnlGridFront").BackgroundImage).Save("/tmp/card-run-" + vertical + ".png");
            InfoScreenTests.F<System.Windows.Forms.PictureBox>(inner, "picTitle").Image.Save("/tmp/card-title-" + vertical + ".png");
            var wk = InfoScreenTests.F<System.Windows.Forms.Panel>(inner, "pnlWaku"); wk.Controls[0].BackgroundImage.Save("/tmp/card-waku-" + vertical + ".png");
            pil.Visible = true; foreach (System.Windows.Forms.Control cc in pil.Controls) cc.Visible = true;
            var bmp2 = new System.Drawing.Bitmap(pil.Width, pil.Height); pil.DrawToBitmap(bmp2, new System.Drawing.Rectangle(0,0,pil.Width,pil.Height)); bmp2.Save("/tmp/card-pil-" + vertical + ".png");
            o.WriteLine(string.Join(",", c.Calls));
        }
    }
}
