using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Odd.Properties;

namespace Com.Solvaza.Odd
{
    /// <summary>
    /// 縦オッズ表示画面
    /// </summary>
    public partial class TateOddWindow : UserControl, BaseInterface
    {
        #region ---------- プライベートメソッド ----------

        /// <summary>
        /// SyussoTosuから馬データを作成する
        /// 単勝
        /// </summary>
        private void createTanHorseData ()
        {
            // One entry is made per runner, from index 0 up to the parsed runner count.
            // TansyoOdds, FukusyoOdds and HorseName must each hold at least that many entries, or
            // the indexing throws.
            if ( al == ClassConst.SikibetuType.Tansho )
            {
                aw = new List<OddDispContents>();

                // If SyussoTosu does not parse, the method returns with aw already reset to an
                // empty list, so the panel shows no rows instead of stale ones.
                int _syussoTosu = 0;
                //出走頭数が取れなければ処理を抜ける
                if ( !int.TryParse( ag.AllOddData.SyussoTosu, out _syussoTosu ) )
                {
                    return;
                }
                // The checks run in a fixed order: blank odds, then cancelled, then excluded, then
                // excluded place odds. A row that is both cancelled and has "++++" place odds
                // still shows as cancelled.
                for ( int i = 0; i < _syussoTosu; i++ )
                {
                    //出走馬の場合入る
                    if ( (ag.AllOddData.TansyoOdds[i].Odds != null) && (!ag.AllOddData.TansyoOdds[i].Odds.Equals( "    " )) )
                    {
                        //単勝オッズの値が取消と入っている場合全ての値を取消にする
                        if ( ag.AllOddData.TansyoOdds[i].Odds.Equals( "****" ) )
                        {
                            // int.Parse throws on a non-numeric Umaban. Formatting with "00" turns
                            // 3 into "03", which matches the two-digit horse numbers used in the
                            // combination keys.
                            aw.Add(new OddDispContents( 
                                int.Parse( ag.AllOddData.TansyoOdds[i].Umaban ).ToString( "00" ), 
                                "取消", "消", "取消", "取消", ag.HorseName[i] ));
                        }
                        //登録抹消馬の場合入る
                        else if ( ag.AllOddData.TansyoOdds[i].Odds.Equals( "++++" ) )
                        {
                            // An excluded horse keeps its number and name, but every odds and
                            // popularity cell is a single space, so the row stays in place with
                            // empty cells.
                            aw.Add(new OddDispContents( 
                                int.Parse( ag.AllOddData.TansyoOdds[i].Umaban ).ToString( "00" ), 
                                " ", " ", " ", " ", ag.HorseName[i] ));
                        }
                        //複勝が取消・除外の場合は単勝の値だけ表示する
                        else if ( 
                            ag.AllOddData.FukusyoOdds[i].SaikoOdds.Equals( "++++" ) ||
                            ag.AllOddData.FukusyoOdds[i].SaiteiOdds.Equals( "++++" ) )
                        {
                            // If either place odds value carries the exclusion marker, both place
                            // cells are blanked and only the win odds and popularity are shown.
                            aw.Add(new OddDispContents( 
                                int.Parse( ag.AllOddData.TansyoOdds[i].Umaban ).ToString( "00" ), 
                                ag.AllOddData.TansyoOdds[i].Odds, 
                                ag.AllOddData.TansyoOdds[i].Ninki, " ", " ", ag.HorseName[i] ));
                        }
                        else
                        {
                            aw.Add(new OddDispContents(
                                int.Parse( ag.AllOddData.TansyoOdds[i].Umaban ).ToString( "00" ), 
                                ag.AllOddData.TansyoOdds[i].Odds, 
                                ag.AllOddData.TansyoOdds[i].Ninki, 
                                ag.AllOddData.FukusyoOdds[i].SaikoOdds, 
                                ag.AllOddData.FukusyoOdds[i].SaiteiOdds, 
                                ag.HorseName[i] ));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SyussoTosuから馬データを作成する
        /// 枠連
        /// </summary>
        private void createWakurenPairData ()
        {
            // Only the bracket-quinella type builds here. Every other type leaves aw untouched.
            if ( al == ClassConst.SikibetuType.Wakuren )
            {
                aw = new List<OddDispContents>();

                // List and popularity modes show every combination. Any other mode shows only the
                // combinations held in av.
                if ( ((an == OddConst.OddHousikiType.list) ||
                     (an == OddConst.OddHousikiType.popularity)) )
                {
                    // Only rows with real odds are counted. Cancelled rows are listed but not
                    // counted, and excluded rows are skipped entirely.
                    int _count = 0;

                    for ( int i = 0; i < ag.AllOddData.WakurenOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (ag.AllOddData.WakurenOdds[i].Odds != null) &&
                            (!ag.AllOddData.WakurenOdds[i].Odds.Equals( "     " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( ag.AllOddData.WakurenOdds[i].Odds.Equals( "*****" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.WakurenOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( ag.AllOddData.WakurenOdds[i].Odds.Equals( "+++++" ) )
                            {
                                // In list and popularity modes an excluded bracket pair gets no
                                // row at all. The selection branch below adds a blank row for it
                                // instead.
                                continue;
                            }
                            else
                            {
                                aw.Add(new OddDispContents(
                                    ag.AllOddData.WakurenOdds[i].Kumiban,
                                    ag.AllOddData.WakurenOdds[i].Odds,
                                    ag.AllOddData.WakurenOdds[i].Ninki ));
                                _count++;
                            }
                        }
                    }
                    // The count written to ca here is the number of live bracket pairs, not a
                    // formula on the runner count. ChangeDispContents leaves ca alone for this bet
                    // type.
                    this.ca.Text = _count.ToString();
                }
                //選択数のリスト
                else
                {
                    for ( int i = 0; i < ag.AllOddData.WakurenOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (ag.AllOddData.WakurenOdds[i].Odds != null) &&
                             ( this.av.Contains(ag.AllOddData.WakurenOdds[i].Kumiban) ) &&
                             (!ag.AllOddData.WakurenOdds[i].Odds.Equals( "     " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( ag.AllOddData.WakurenOdds[i].Odds.Equals( "*****" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.WakurenOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( ag.AllOddData.WakurenOdds[i].Odds.Equals( "+++++" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.WakurenOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                aw.Add(new OddDispContents(
                                    ag.AllOddData.WakurenOdds[i].Kumiban, 
                                    ag.AllOddData.WakurenOdds[i].Odds, 
                                    ag.AllOddData.WakurenOdds[i].Ninki ));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SyussoTosuから馬データを作成する
        /// 馬連
        /// </summary>
        private void createUmarenPairData ()
        {
            if ( al == ClassConst.SikibetuType.Umaren )
            {
                aw = new List<OddDispContents>();

                // This has the same structure as the bracket case, except that excluded pairs keep
                // a blank row in both modes.
                if ( ((an == OddConst.OddHousikiType.list) ||
                     (an == OddConst.OddHousikiType.popularity)) )
                {
                    for ( int i = 0; i < ag.AllOddData.UmarenOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (ag.AllOddData.UmarenOdds[i].Odds != null) &&
                            (!ag.AllOddData.UmarenOdds[i].Odds.Equals( "      " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( ag.AllOddData.UmarenOdds[i].Odds.Equals( "******" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.UmarenOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( ag.AllOddData.UmarenOdds[i].Odds.Equals( "++++++" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.UmarenOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                aw.Add(new OddDispContents(
                                    ag.AllOddData.UmarenOdds[i].Kumiban, 
                                    ag.AllOddData.UmarenOdds[i].Odds, 
                                    ag.AllOddData.UmarenOdds[i].Ninki ));
                            }
                        }
                    }
                }
                //選択数のリスト
                else
                {
                    for ( int i = 0; i < ag.AllOddData.UmarenOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (ag.AllOddData.UmarenOdds[i].Odds != null) &&
                             ( this.av.Contains(ag.AllOddData.UmarenOdds[i].Kumiban) ) &&
                             (!ag.AllOddData.UmarenOdds[i].Odds.Equals( "      " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( ag.AllOddData.UmarenOdds[i].Odds.Equals( "******" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.UmarenOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( ag.AllOddData.UmarenOdds[i].Odds.Equals( "++++++" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.UmarenOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                aw.Add(new OddDispContents(
                                    ag.AllOddData.UmarenOdds[i].Kumiban, 
                                    ag.AllOddData.UmarenOdds[i].Odds, 
                                    ag.AllOddData.UmarenOdds[i].Ninki ));
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// SyussoTosuから馬データを作成する
        /// ワイド
        /// </summary>
        private void createWidePairData ()
        {
            if ( al == ClassConst.SikibetuType.Wide )
            {
                aw = new List<OddDispContents>();

                if ( ((an == OddConst.OddHousikiType.list) ||
                     (an == OddConst.OddHousikiType.popularity)) )
                {
                    for ( int i = 0; i < ag.AllOddData.WideOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (ag.AllOddData.WideOdds[i].SaiteiOdds != null) &&
                            (!ag.AllOddData.WideOdds[i].SaiteiOdds.Equals( "     " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( ag.AllOddData.WideOdds[i].SaiteiOdds.Equals( "*****" ) )
                            {
                                // The wide constructor takes Kumiban, popularity, high odds, then
                                // low odds. That is why "消" comes first here, unlike the two-value
                                // rows of the other bet types.
                                aw.Add(new OddDispContents( ag.AllOddData.WideOdds[i].Kumiban, "消", "取消", "取消" ));
                            }
                            //除外馬の場合入る
                            else if ( ag.AllOddData.WideOdds[i].SaiteiOdds.Equals( "+++++" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.WideOdds[i].Kumiban, " ", " ", " " ));
                            }
                            else
                            {
                                // The argument order must stay as Ninki, SaikoOdds, SaiteiOdds to
                                // match the four-argument constructor used above.
                                aw.Add(new OddDispContents(
                                    ag.AllOddData.WideOdds[i].Kumiban, 
                                    ag.AllOddData.WideOdds[i].Ninki, 
                                    ag.AllOddData.WideOdds[i].SaikoOdds, 
                                    ag.AllOddData.WideOdds[i].SaiteiOdds ));
                            }
                        }
                    }
                }
                //選択数のリスト
                else
                {
                    for ( int i = 0; i < ag.AllOddData.WideOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (ag.AllOddData.WideOdds[i].SaiteiOdds != null) &&
                             (this.av.Contains(ag.AllOddData.WideOdds[i].Kumiban)) &&
                             (!ag.AllOddData.WideOdds[i].SaiteiOdds.Equals( "     " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( ag.AllOddData.WideOdds[i].SaiteiOdds.Equals( "*****" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.WideOdds[i].Kumiban, "消", "取消", "取消" ));
                            }
                            //除外馬の場合入る
                            else if ( ag.AllOddData.WideOdds[i].SaiteiOdds.Equals( "+++++" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.WideOdds[i].Kumiban, " ", " ", " " ));
                            }
                            else
                            {
                                aw.Add(new OddDispContents(
                                    ag.AllOddData.WideOdds[i].Kumiban, 
                                    ag.AllOddData.WideOdds[i].Ninki, 
                                    ag.AllOddData.WideOdds[i].SaikoOdds, 
                                    ag.AllOddData.WideOdds[i].SaiteiOdds ));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SyussoTosuから馬データを作成する
        /// 馬単
        /// </summary>
        private void createUmatanPairData ()
        {
            if ( al == ClassConst.SikibetuType.Umatan )
            {
                aw = new List<OddDispContents>();

                if ( ((an == OddConst.OddHousikiType.list) ||
                     (an == OddConst.OddHousikiType.popularity)) )
                {
                    for ( int i = 0; i < ag.AllOddData.UmatanOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (ag.AllOddData.UmatanOdds[i].Odds != null) &&
                            (!ag.AllOddData.UmatanOdds[i].Odds.Equals( "      " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( ag.AllOddData.UmatanOdds[i].Odds.Equals( "******" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.UmatanOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( ag.AllOddData.UmatanOdds[i].Odds.Equals( "++++++" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.UmatanOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                aw.Add(new OddDispContents(
                                    ag.AllOddData.UmatanOdds[i].Kumiban, 
                                    ag.AllOddData.UmatanOdds[i].Odds, 
                                    ag.AllOddData.UmatanOdds[i].Ninki ));
                            }
                        }
                    }
                }
                //選択数のリスト
                else
                {
                    for ( int i = 0; i < ag.AllOddData.UmatanOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (ag.AllOddData.UmatanOdds[i].Odds != null) &&
                             (this.av.Contains(ag.AllOddData.UmatanOdds[i].Kumiban)) &&
                             (!ag.AllOddData.UmatanOdds[i].Odds.Equals( "      " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( ag.AllOddData.UmatanOdds[i].Odds.Equals( "******" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.UmatanOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( ag.AllOddData.UmatanOdds[i].Odds.Equals( "++++++" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.UmatanOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                aw.Add(new OddDispContents(
                                    ag.AllOddData.UmatanOdds[i].Kumiban, 
                                    ag.AllOddData.UmatanOdds[i].Odds, 
                                    ag.AllOddData.UmatanOdds[i].Ninki ));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SyussoTosuから馬データを作成する
        /// 3連複
        /// </summary>
        private void createSanrenfukuPairData ()
        {
            if ( al == ClassConst.SikibetuType.Sanrenpuku )
            {
                aw = new List<OddDispContents>();

                if ( ((an == OddConst.OddHousikiType.list) ||
                     (an == OddConst.OddHousikiType.popularity)) )
                {
                    for ( int i = 0; i < ag.AllOddData.SanrenfukuOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (ag.AllOddData.SanrenfukuOdds[i].Odds != null) &&
                            (!ag.AllOddData.SanrenfukuOdds[i].Odds.Equals( "      " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( ag.AllOddData.SanrenfukuOdds[i].Odds.Equals( "******" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.SanrenfukuOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( ag.AllOddData.SanrenfukuOdds[i].Odds.Equals( "++++++" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.SanrenfukuOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                aw.Add(new OddDispContents(
                                    ag.AllOddData.SanrenfukuOdds[i].Kumiban, 
                                    ag.AllOddData.SanrenfukuOdds[i].Odds, 
                                    ag.AllOddData.SanrenfukuOdds[i].Ninki ));
                            }
                        }
                    }
                }
                //選択数のリスト
                else
                {
                    for ( int i = 0; i < ag.AllOddData.SanrenfukuOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (ag.AllOddData.SanrenfukuOdds[i].Odds != null) &&
                             (this.av.Contains(ag.AllOddData.SanrenfukuOdds[i].Kumiban)) &&
                             (!ag.AllOddData.SanrenfukuOdds[i].Odds.Equals( "      " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( ag.AllOddData.SanrenfukuOdds[i].Odds.Equals( "******" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.SanrenfukuOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( ag.AllOddData.SanrenfukuOdds[i].Odds.Equals( "++++++" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.SanrenfukuOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                aw.Add(new OddDispContents(
                                    ag.AllOddData.SanrenfukuOdds[i].Kumiban, 
                                    ag.AllOddData.SanrenfukuOdds[i].Odds, 
                                    ag.AllOddData.SanrenfukuOdds[i].Ninki ));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SyussoTosuから馬データを作成する
        /// 3連単
        /// </summary>
        private void createSanrentanPairData ()
        {
            if ( al == ClassConst.SikibetuType.Sanrentan )
            {
                aw = new List<OddDispContents>();

                if ( ((an == OddConst.OddHousikiType.list) ||
                     (an == OddConst.OddHousikiType.popularity)) )
                {
                    for ( int i = 0; i < ag.AllOddData.SanrentanOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (ag.AllOddData.SanrentanOdds[i].Odds != null) &&
                            (!ag.AllOddData.SanrentanOdds[i].Odds.Equals( "       " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( ag.AllOddData.SanrentanOdds[i].Odds.Equals( "*******" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.SanrentanOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( ag.AllOddData.SanrentanOdds[i].Odds.Equals( "+++++++" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.SanrentanOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                aw.Add(new OddDispContents(
                                    ag.AllOddData.SanrentanOdds[i].Kumiban, 
                                    ag.AllOddData.SanrentanOdds[i].Odds, 
                                    ag.AllOddData.SanrentanOdds[i].Ninki ));
                            }
                        }
                    }
                }
                //選択数のリスト
                else
                {
                    for ( int i = 0; i < ag.AllOddData.SanrentanOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (ag.AllOddData.SanrentanOdds[i].Odds != null) &&
                             (this.av.Contains(ag.AllOddData.SanrentanOdds[i].Kumiban)) &&
                             (!ag.AllOddData.SanrentanOdds[i].Odds.Equals( "       " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( ag.AllOddData.SanrentanOdds[i].Odds.Equals( "*******" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.SanrentanOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( ag.AllOddData.SanrentanOdds[i].Odds.Equals( "+++++++" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.SanrentanOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                aw.Add(new OddDispContents(
                                    ag.AllOddData.SanrentanOdds[i].Kumiban, 
                                    ag.AllOddData.SanrentanOdds[i].Odds, 
                                    ag.AllOddData.SanrentanOdds[i].Ninki ));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 式別ごとのオッズ表示データを作成する
        /// 人気順の場合は並び替える
        /// </summary>
        private void createOddDispData ()
        {
            // Each create method checks the current bet type itself, so only one of these calls
            // builds a list and the others return at once. If no bet type matches, aw keeps
            // whatever list it held before.
            createTanHorseData();
            createWakurenPairData();
            createUmarenPairData();
            createWidePairData();
            createUmatanPairData();
            createSanrenfukuPairData();
            createSanrentanPairData();

            //人気順に並び替える
            if ( an == OddConst.OddHousikiType.popularity )
            {
                // The comparer orders rows by the popularity field. Cancelled rows carry "消" and
                // excluded rows carry a blank in that field, so where they land depends on how the
                // comparer treats non-numeric text.
                OddDispContentsComparerNinki _comparer = new OddDispContentsComparerNinki();
                aw.Sort( _comparer );
            }
        }

        /// <summary>
        /// 3連複の軸馬指定後の値を作成する
        /// ex)10を軸馬にすると、この後のオッズ表示に‘010305’や‘010607’は出てこない
        /// </summary>
        /// <param name="selected">選択中の馬番</param>
        private void createSanrenfukuJikuData ( int selected )
        {
            // The axis filter applies only to trio in list mode. In any other state the method
            // returns without touching aw.
            if ( (al == ClassConst.SikibetuType.Sanrenpuku) && (an == OddConst.OddHousikiType.list) )
            {
                aw = new List<OddDispContents>();

                // The selected horse is padded to two digits, so 1 becomes "01" and can be
                // compared with each two-character slot of the key.
                string _selected = selected.ToString( "00" );

                for ( int i = 0; i < ag.AllOddData.SanrenfukuOdds.Length; i++ )
                {
                    //出走馬の場合入る
                    if ( (ag.AllOddData.SanrenfukuOdds[i].Odds != null) &&
                         (!ag.AllOddData.SanrenfukuOdds[i].Odds.Equals( "      " )) )
                    {
                        //対象の馬番かどうか
                        if ( (ag.AllOddData.SanrenfukuOdds[i].Kumiban.Substring( 0, 2 ).Equals( _selected )) ||
                            (ag.AllOddData.SanrenfukuOdds[i].Kumiban.Substring( 2, 2 ).Equals( _selected )) ||
                            (ag.AllOddData.SanrenfukuOdds[i].Kumiban.Substring( 4, 2 ).Equals( _selected )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( ag.AllOddData.SanrenfukuOdds[i].Odds.Equals( "******" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.SanrenfukuOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( ag.AllOddData.SanrenfukuOdds[i].Odds.Equals( "++++++" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.SanrenfukuOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                aw.Add(new OddDispContents(
                                    ag.AllOddData.SanrenfukuOdds[i].Kumiban,
                                    ag.AllOddData.SanrenfukuOdds[i].Odds,
                                    ag.AllOddData.SanrenfukuOdds[i].Ninki ));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 3連単の軸馬指定後の値を作成する
        /// ex)3---は3着軸を指定しているので3着が3番のものだけしか表示されない
        /// </summary>
        /// <param name="selected">選択中の馬番</param>
        /// <param name="houkou">選択中の軸馬の場所</param>
        private void createSanrentanJikuData ( int selected, int houkou )
        {
            // The axis filter applies only to trifecta in list mode.
            if ( (al == ClassConst.SikibetuType.Sanrentan) && (an == OddConst.OddHousikiType.list) )
            {
                aw = new List<OddDispContents>();

                string _selected = selected.ToString( "00" );

                //検索する位置
                int _houkouValue = 0;

                // houkou selects the finishing position: 1 maps to offset 0, 2 to offset 2, and 3
                // to offset 4. Any other value leaves the offset at 0, so the axis is treated as
                // first place.
                if ( houkou == 1 )
                {
                    _houkouValue = 0;
                }
                else if ( houkou == 2 )
                {
                    _houkouValue = 2;
                }
                else if ( houkou == 3 )
                {
                    _houkouValue = 4;
                }

                for ( int i = 0; i < ag.AllOddData.SanrentanOdds.Length; i++ )
                {
                    //出走馬の場合入る
                    if ( (ag.AllOddData.SanrentanOdds[i].Odds != null) &&
                         (!ag.AllOddData.SanrentanOdds[i].Odds.Equals( "       " )) )
                    {
                        //対象の馬番かどうか
                        if ( (ag.AllOddData.SanrentanOdds[i].Kumiban.Substring( _houkouValue, 2 ).Equals( _selected )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( ag.AllOddData.SanrentanOdds[i].Odds.Equals( "*******" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.SanrentanOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( ag.AllOddData.SanrentanOdds[i].Odds.Equals( "+++++++" ) )
                            {
                                aw.Add(new OddDispContents( ag.AllOddData.SanrentanOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                aw.Add(new OddDispContents(
                                    ag.AllOddData.SanrentanOdds[i].Kumiban, 
                                    ag.AllOddData.SanrentanOdds[i].Odds, 
                                    ag.AllOddData.SanrentanOdds[i].Ninki ));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// WebBraoserを初回データありの状態に変更
        /// </summary>
        /// <returns>戻り値はbool</returns>
        private bool changeWebBrowserFirstDataExists ()
        {
            // The template depends on bet type and mode. Win with no odds data gets an empty
            // document instead of a template.
            if ( al == ClassConst.SikibetuType.Tansho )
            {
                if ( ag.AllOddData.Tansyo == null )
                {
                    bz.webBrowser.DocumentText = "";
                }
                else if ( an == OddConst.OddHousikiType.list )
                {
                    bz.webBrowser.DocumentText = Resources.odds_tanhuku_ichiran;
                }
                else
                {
                    bz.webBrowser.DocumentText = Resources.odds_tanhuku_ninki;
                }
            }
            else if ( al == ClassConst.SikibetuType.Wakuren )
            {
                if ( an == OddConst.OddHousikiType.list )
                {
                    // Bracket, quinella, exacta, trio and trifecta all share the same list
                    // template. Wide has its own, because its rows hold two odds values.
                    bz.webBrowser.DocumentText = Resources.odds_umaren_index;
                }
                else
                {
                    bz.webBrowser.DocumentText = Resources.odds_ninki;
                }
            }
            else if ( al == ClassConst.SikibetuType.Umaren )
            {
                if ( an == OddConst.OddHousikiType.list )
                {
                    bz.webBrowser.DocumentText = Resources.odds_umaren_index;
                }
                else
                {
                    bz.webBrowser.DocumentText = Resources.odds_ninki;
                }
            }
            else if ( al == ClassConst.SikibetuType.Wide )
            {
                if ( an == OddConst.OddHousikiType.list )
                {
                    bz.webBrowser.DocumentText = Resources.odds_wide_index;
                }
                else
                {
                    bz.webBrowser.DocumentText = Resources.odds_ninki;
                }
            }
            else if ( al == ClassConst.SikibetuType.Umatan )
            {
                if ( an == OddConst.OddHousikiType.list )
                {
                    bz.webBrowser.DocumentText = Resources.odds_umaren_index;
                }
                else
                {
                    bz.webBrowser.DocumentText = Resources.odds_ninki;
                }
            }
            else if ( al == ClassConst.SikibetuType.Sanrenpuku )
            {
                if ( an == OddConst.OddHousikiType.list )
                {
                    bz.webBrowser.DocumentText = Resources.odds_umaren_index;
                }
                else
                {
                    bz.webBrowser.DocumentText = Resources.odds_ninki;
                }
            }
            else if ( al == ClassConst.SikibetuType.Sanrentan )
            {
                if ( an == OddConst.OddHousikiType.list )
                {
                    bz.webBrowser.DocumentText = Resources.odds_umaren_index;
                }
                else
                {
                    bz.webBrowser.DocumentText = Resources.odds_ninki;
                }
            }

            // Every path resets az after loading a document. The method always returns true, so
            // callers cannot use the result to tell whether anything changed.
            az = false;
            return true;
        }

        /// <summary>
        /// 押したボタンの方式から、表示するHtmlを切り替える
        /// </summary>
        /// <param name="before">変更前の方式</param>
        /// <param name="after">変更後の方式</param>
        /// <returns>表示を切り替えた場合はTrue</returns>
        private bool getHtmlNameHoushiiki ( OddConst.OddHousikiType before, OddConst.OddHousikiType after )
        {
            // The result is false only when the mode does not change between list and popularity,
            // or when it moves from selection to selection. True means a new document was loaded,
            // so the caller has to refill it.
            if ( before == OddConst.OddHousikiType.list )
            {
                if ( after == OddConst.OddHousikiType.list )
                {
                    // Returning false here avoids reloading the browser when the mode has not
                    // changed.
                    return false;
                }
                else if ( after == OddConst.OddHousikiType.popularity )
                {
                    // Win uses its own popularity template because its rows also carry place odds.
                    // Every other bet type shares one popularity template.
                    if ( al == ClassConst.SikibetuType.Tansho )
                    {
                        bz.webBrowser.DocumentText = Resources.odds_tanhuku_ninki;
                    }
                    else
                    {
                        bz.webBrowser.DocumentText = Resources.odds_ninki;
                    }
                    az = false;
                    return true;
                }
                //選択数
                else
                {
                    // Selection mode always loads the generic popularity template, for win as well
                    // as the rest.
                    bz.webBrowser.DocumentText = Resources.odds_ninki;
                    az = false;
                    return true;
                }
            }
            else if ( before == OddConst.OddHousikiType.popularity )
            {
                if ( after == OddConst.OddHousikiType.list )
                {
                    // Going back to list mode picks the template through the same per-type choice
                    // used on first display, including the empty document for win without data.
                    changeWebBrowserFirstDataExists();
                    az = false;
                    return true;
                }
                else if ( after == OddConst.OddHousikiType.popularity )
                {
                    return false;
                }
                //選択数
                else
                {
                    bz.webBrowser.DocumentText = Resources.odds_ninki;
                    az = false;
                    return true;
                }
            }
            //選択数
            else
            {
                if ( after == OddConst.OddHousikiType.list )
                {
                    changeWebBrowserFirstDataExists();
                    az = false;
                    return true;
                }
                else if ( after == OddConst.OddHousikiType.popularity )
                {
                    if ( al == ClassConst.SikibetuType.Tansho )
                    {
                        bz.webBrowser.DocumentText = Resources.odds_tanhuku_ninki;
                    }
                    else
                    {
                        bz.webBrowser.DocumentText = Resources.odds_ninki;
                    }
                    az = false;
                    return true;
                }
            }
            // This line is reached when the mode moves from selection to selection, and possibly
            // when after holds some other value. The document is left as it is.
            return false;
        }

        #endregion



        #region ---------- 公開メソッド ----------

        /// <summary>
        /// オッズの表示内容変更処理
        /// </summary>
        public virtual void ChangeDispContents ()
        {
            //出走頭数を取得
            int _syussoTosu = 0;
            // A failed parse leaves the runner count at 0, so every combination count below comes
            // out as 0.
            int.TryParse( ag.AllOddData.SyussoTosu, out _syussoTosu );

            if ( al == ClassConst.SikibetuType.Tansho )
            {
                this.AxisRankSetVisible( false, false );
                // bs shows the win vote total and bt shows the place vote total. For multi-horse
                // bet types only one of the two labels is used.
                bs.Text = "単勝投票数合計：" + changeVoteCountValue( ag.AllOddData.TansyoHyosu );
                bt.Text = "複勝投票数合計：" + changeVoteCountValue( ag.AllOddData.FukusyoHyosu );
                bs.Visible = true;
                bt.Visible = true;
                // For win, the count in ca is simply the number of runners.
                ca.Text = _syussoTosu.ToString();
                this.ChangeWebbrowserPoint( true );
                bq.Visible = false;
            }
            else if ( ((al == ClassConst.SikibetuType.Wakuren) && (an == OddConst.OddHousikiType.list)) ||
               ((al == ClassConst.SikibetuType.Wakuren) && (an == OddConst.OddHousikiType.popularity)) )
            {
                this.AxisRankSetVisible( false, false );
                bs.Text = "枠連投票数合計：" + changeVoteCountValue( ag.AllOddData.WakurenHyosu );
                bs.Visible = true;
                bt.Visible = false;
                this.ChangeWebbrowserPoint( true );
                bq.Visible = false;
            }
            else if ( ((al == ClassConst.SikibetuType.Umaren) && (an == OddConst.OddHousikiType.list)) ||
               ((al == ClassConst.SikibetuType.Umaren) && (an == OddConst.OddHousikiType.popularity)) )
            {
                this.AxisRankSetVisible( false, false );
                bs.Text = "馬連投票数合計：" + changeVoteCountValue( ag.AllOddData.UmarenHyosu );
                bs.Visible = true;
                bt.Visible = false;
                // Quinella and wide are unordered pairs, so the count is n(n-1)/2. For 18 runners
                // that is 18*17/2 = 153. The multiplication happens before the division, so the
                // result is exact.
                ca.Text = ((_syussoTosu * ((_syussoTosu - 1)) / 2)).ToString();
                this.ChangeWebbrowserPoint( true );
                bq.Visible = false;
            }
            else if ( ((al == ClassConst.SikibetuType.Wide) && (an == OddConst.OddHousikiType.list)) ||
                    ((al == ClassConst.SikibetuType.Wide) && (an == OddConst.OddHousikiType.popularity)) )
            {
                this.AxisRankSetVisible( false, false );
                bs.Text = "ワイド投票数合計：" + changeVoteCountValue( ag.AllOddData.WideHyosu );
                bs.Visible = true;
                bt.Visible = false;
                ca.Text = ((_syussoTosu * ((_syussoTosu - 1)) / 2)).ToString();
                this.ChangeWebbrowserPoint( true );
                bq.Visible = false;
            }
            else if ( ((al == ClassConst.SikibetuType.Umatan) && (an == OddConst.OddHousikiType.list)) ||
                    ((al == ClassConst.SikibetuType.Umatan) && (an == OddConst.OddHousikiType.popularity)) )
            {
                this.AxisRankSetVisible( false, false );
                bs.Text = "馬単投票数合計：" + changeVoteCountValue( ag.AllOddData.UmatanHyosu );
                bs.Visible = true;
                bt.Visible = false;
                // Exacta is an ordered pair, so the count is n(n-1). For 18 runners that is 306.
                ca.Text = ((_syussoTosu * ((_syussoTosu - 1)))).ToString();
                this.ChangeWebbrowserPoint( true );
                bq.Visible = false;
            }
            else if ( ((al == ClassConst.SikibetuType.Sanrenpuku) && (an == OddConst.OddHousikiType.list)) ||
                    ((al == ClassConst.SikibetuType.Sanrenpuku) && (an == OddConst.OddHousikiType.popularity)) )
            {
                // Trio uses bt, not bs, for its vote total, because bs is hidden in this layout.
                bt.Text = "3連複投票数合計：" + changeVoteCountValue( ag.AllOddData.SanrenfukuHyosu );
                bs.Visible = false;
                bt.Visible = true;
                // Trio shows the axis control without rank positions. Only trifecta list mode
                // passes true for both.
                this.AxisRankSetVisible( true, false );
                changeAxisLabelValue();
                // Trio is an unordered triple, so the count is n(n-1)(n-2)/6. For 18 runners that
                // is 4896/6 = 816. With fewer than 3 runners one factor is 0, so the result is 0.
                ca.Text = ((_syussoTosu * ((_syussoTosu - 1)) * ((_syussoTosu - 2)) / 6)).ToString();
                this.ChangeWebbrowserPoint( true );
                bq.Visible = false;
            }
            else if ( (al == ClassConst.SikibetuType.Sanrentan) && (an == OddConst.OddHousikiType.list) )
            {
                bt.Text = "3連単投票数合計：" + changeVoteCountValue( ag.AllOddData.SanrentanHyosu );
                bs.Visible = false;
                bt.Visible = true;
                this.AxisRankSetVisible( true, true );
                changeAxisLabelValue();
                // Trifecta is an ordered triple, so the count is n(n-1)(n-2). For 18 runners that
                // is 4896.
                ca.Text = ((_syussoTosu * ((_syussoTosu - 1)) * ((_syussoTosu - 2)) )).ToString();
                this.ChangeWebbrowserPoint( true );
                bq.Visible = false;
            }
            else if ( (al == ClassConst.SikibetuType.Sanrentan) && (an == OddConst.OddHousikiType.popularity) )
            {
                bt.Text = "3連単投票数合計：" + changeVoteCountValue( ag.AllOddData.SanrentanHyosu );
                bs.Visible = false;
                bt.Visible = true;
                this.AxisRankSetVisible( true, false );
                changeAxisLabelValue();
                ca.Text = ((_syussoTosu * ((_syussoTosu - 1)) * ((_syussoTosu - 2)))).ToString();
                this.ChangeWebbrowserPoint( true );
                bq.Visible = false;
            }
            else
            {
                // Any state not matched above is treated as selection mode. The vote total for the
                // current type goes into bs, and no count is shown until numbers are chosen.
                if ( al == ClassConst.SikibetuType.Wakuren )
                {
                    bs.Text = "枠連投票数合計：" + changeVoteCountValue( ag.AllOddData.WakurenHyosu );
                }
                else if ( al == ClassConst.SikibetuType.Umaren )
                {
                    bs.Text = "馬連投票数合計：" + changeVoteCountValue( ag.AllOddData.UmarenHyosu );
                }
                else if ( al == ClassConst.SikibetuType.Wide )
                {
                    bs.Text = "ワイド投票数合計：" + changeVoteCountValue( ag.AllOddData.WideHyosu );
                }
                else if ( al == ClassConst.SikibetuType.Umatan )
                {
                    bs.Text = "馬単投票数合計：" + changeVoteCountValue( ag.AllOddData.UmatanHyosu );
                }
                else if ( al == ClassConst.SikibetuType.Sanrenpuku )
                {
                    bs.Text = "3連複投票数合計：" + changeVoteCountValue( ag.AllOddData.SanrenfukuHyosu );
                }
                else if ( al == ClassConst.SikibetuType.Sanrentan )
                {
                    bs.Text = "3連単投票数合計：" + changeVoteCountValue( ag.AllOddData.SanrentanHyosu );
                }
                bt.Text = "";
                bs.Visible = true;
                bt.Visible = false;
                this.AxisRankSetVisible( false, false );
                // Selection mode uses the alternate browser position to make room for the number
                // buttons.
                this.ChangeWebbrowserPoint( false );
                ca.Text = "0";

                //要求されている式別と方式
                ClassConst.HousikiType _housikiVersion = getHousikiTypeVersion( this.HoushikiValue );

                //数字ボタンを可視状態にする
                bq.Visible = true;

                // The number buttons are built from the runner count and the horses in
                // ag.canselHorse and ag.markHorse. With a count of 0 there are no horses to build
                // buttons from.
                bq.SetPattern( this.ShikibetuValue, _housikiVersion, this.NagashiValue, this.bc.Checked, _syussoTosu, ag.canselHorse, ag.markHorse );
            }

            // Menus, colours and X() run after the labels and layout are set, in every mode.
            changeMenuItemSetting();

            this.feildColorSetting();

            X();

            // Without win odds data, bd and be are disabled and given their disabled images.
            if ( ag.AllOddData.Tansyo == null )
            {
                this.bd.Enabled = false;
                this.bd.BackgroundImage = bd.DisableBackImage;
                this.be.Enabled = false;
                this.be.BackgroundImage = be.DisableBackImage;
            }
            else
            {
                this.bd.Enabled = true;
                this.be.Enabled = true;
            }
        }

        /// <summary>
        /// WebBrowserの座標変更
        /// </summary>
        /// <param name="isNormal">正常のポイントならTrue</param>
        public virtual void ChangeWebbrowserPoint ( bool isNormal )
        {
            // ca and br are hidden while they are moved and are shown again at the end, in both
            // branches.
            ca.Visible = false;
            br.Visible = false;

            if ( isNormal == true )
            {
                //正常位置
                bz.Location = OddConst.TateWebBrowserPoint1;

                //WebBrowserの高さを計算する
                int _oddWebBrowserHeight = this.Size.Height - bz.Location.Y - 3;
                bz.Height = _oddWebBrowserHeight;

                ca.Location = OddConst.TateSelectNumberBoxPoint1;
                br.Location = OddConst.TateSelectNumberLabelPoint1;
            }
            else
            {
                //特殊位置
                bz.Location = OddConst.TateWebBrowserPoint2;

                //WebBrowserの高さを計算する
                int _oddWebBrowserHeight = this.Size.Height - bz.Location.Y - 3;
                bz.Height = _oddWebBrowserHeight;

                // Trio and trifecta use a third position for the count box and its label in
                // selection mode, separate from the other bet types.
                if ( (al == ClassConst.SikibetuType.Sanrenpuku) || (al == ClassConst.SikibetuType.Sanrentan) )
                {
                    ca.Location = OddConst.TateSelectNumberBoxPoint3;
                    br.Location = OddConst.TateSelectNumberLabelPoint3;
                }
                else
                {
                    ca.Location = OddConst.TateSelectNumberBoxPoint2;
                    br.Location = OddConst.TateSelectNumberLabelPoint2;
                }
            }
ca.Visible = true;
br.Visible = true;
        }
        #endregion
    }
}
