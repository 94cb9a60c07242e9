/*
 * Turns the odds arrays in m_Odd.AllOddData into rows of OddDispContents for one bet type at a
 * time, picks which HTML resource the embedded WebBrowser shows, and lays out the vote-total
 * labels, combination count, axis controls and number buttons around it. SetTable calls all seven
 * create methods; each is gated on m_dispShikibetu, so only the one for the current bet type
 * rebuilds m_DispContentsList, which is then sorted in popularity mode. SetSanrenpukuTable and
 * SetSanrentanTable rebuild the same list for trio and trifecta in list mode, keeping only
 * combinations that contain a chosen horse number. CheckHousiki and
 * changeWebBrowserFirstDataExists load the page resources and set m_isTimerStop to false.
 * ChangeDispContents fills the labels and counts, then calls ChangeWebbrowserPoint to place the
 * browser and count box.
 */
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
            // Runs only for the win type. Each runner index i reads TansyoOdds[i], FukusyoOdds[i]
            // and HorseName[i] together, so the three arrays are assumed to line up by index.
            if ( m_dispShikibetu == ClassConst.SikibetuType.win )
            {
                // A new list is made on every call, so rows from an earlier refresh or another bet
                // type never pile up in it.
                m_DispContentsList = new List<OddDispContents>();

                // If SyussoTosu does not parse, the method returns with m_DispContentsList already reset to an
                // empty list, so the panel shows no rows instead of stale ones.
                int _syussoTosu = 0;
                //出走頭数が取れなければ処理を抜ける
                if ( !int.TryParse( m_Odd.AllOddData.SyussoTosu, out _syussoTosu ) )
                {
                    return;
                }
                // The loop bound is the parsed runner count, not the array length. With SyussoTosu
                // "12", i runs from 0 to 11. An entry whose odds are null or four spaces adds no
                // row at all.
                for ( int i = 0; i < _syussoTosu; i++ )
                {
                    //出走馬の場合入る
                    if ( (m_Odd.AllOddData.TansyoOdds[i].Odds != null) && (!m_Odd.AllOddData.TansyoOdds[i].Odds.Equals( "    " )) )
                    {
                        //単勝オッズの値が取消と入っている場合全ての値を取消にする
                        if ( m_Odd.AllOddData.TansyoOdds[i].Odds.Equals( "****" ) )
                        {
                            // Four asterisks in the win odds mark the horse as cancelled, per the
                            // comment above. The row carries "取消" in the odds and both place
                            // fields and "消" as popularity. The horse number goes through
                            // int.Parse and the "00" format, so "3" becomes "03".
                            m_DispContentsList.Add(new OddDispContents( 
                                int.Parse( m_Odd.AllOddData.TansyoOdds[i].Umaban ).ToString( "00" ), 
                                "取消", "消", "取消", "取消", m_Odd.HorseName[i] ));
                        }
                        //登録抹消馬の場合入る
                        else if ( m_Odd.AllOddData.TansyoOdds[i].Odds.Equals( "++++" ) )
                        {
                            // A "++++" win entry still adds a row with the number and the name,
                            // but all four odds fields are a single space, so the horse stays
                            // listed with no figures.
                            m_DispContentsList.Add(new OddDispContents( 
                                int.Parse( m_Odd.AllOddData.TansyoOdds[i].Umaban ).ToString( "00" ), 
                                " ", " ", " ", " ", m_Odd.HorseName[i] ));
                        }
                        //複勝が取消・除外の場合は単勝の値だけ表示する
                        else if ( 
                            m_Odd.AllOddData.FukusyoOdds[i].SaikoOdds.Equals( "++++" ) ||
                            m_Odd.AllOddData.FukusyoOdds[i].SaiteiOdds.Equals( "++++" ) )
                        {
                            // If either place bound is "++++", the row keeps the win odds and
                            // popularity and blanks both place fields. The place bounds are read
                            // only after the win value has passed the cancel and removal checks.
                            m_DispContentsList.Add(new OddDispContents( 
                                int.Parse( m_Odd.AllOddData.TansyoOdds[i].Umaban ).ToString( "00" ), 
                                m_Odd.AllOddData.TansyoOdds[i].Odds, 
                                m_Odd.AllOddData.TansyoOdds[i].Ninki, " ", " ", m_Odd.HorseName[i] ));
                        }
                        else
                        {
                            // This is the normal case. The six-argument constructor takes the
                            // number, win odds, popularity, high place odds, low place odds and
                            // horse name, in that order.
                            m_DispContentsList.Add(new OddDispContents(
                                int.Parse( m_Odd.AllOddData.TansyoOdds[i].Umaban ).ToString( "00" ), 
                                m_Odd.AllOddData.TansyoOdds[i].Odds, 
                                m_Odd.AllOddData.TansyoOdds[i].Ninki, 
                                m_Odd.AllOddData.FukusyoOdds[i].SaikoOdds, 
                                m_Odd.AllOddData.FukusyoOdds[i].SaiteiOdds, 
                                m_Odd.HorseName[i] ));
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
            // Only the bracket-quinella type builds here. Every other type leaves m_DispContentsList untouched.
            if ( m_dispShikibetu == ClassConst.SikibetuType.bracket )
            {
                // The bracket list has no early return. The loop runs over the whole WakurenOdds
                // array by its Length, not over the runner count.
                m_DispContentsList = new List<OddDispContents>();

                // List and popularity modes show every combination. Any other mode shows only the
                // combinations held in m_CombinationWide.
                if ( ((m_dispType == OddConst.OddHousikiType.list) ||
                     (m_dispType == OddConst.OddHousikiType.popularity)) )
                {
                    // _count counts only rows with real odds. Cancelled pairs get a row but are
                    // not counted, and "+++++" pairs are skipped. For example, 36 entries with 8
                    // blank, 2 cancelled and 1 "+++++" give 27 rows and a count of 25.
                    int _count = 0;

                    for ( int i = 0; i < m_Odd.AllOddData.WakurenOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (m_Odd.AllOddData.WakurenOdds[i].Odds != null) &&
                            (!m_Odd.AllOddData.WakurenOdds[i].Odds.Equals( "     " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( m_Odd.AllOddData.WakurenOdds[i].Odds.Equals( "*****" ) )
                            {
                                // The three-argument constructor takes the combination, the odds
                                // and the popularity. A cancelled pair therefore shows "取消" as
                                // odds and "消" as popularity.
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.WakurenOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( m_Odd.AllOddData.WakurenOdds[i].Odds.Equals( "+++++" ) )
                            {
                                // In list and popularity mode an excluded bracket pair adds no
                                // row. The selection branch below adds a blank row for the same
                                // value instead.
                                continue;
                            }
                            else
                            {
                                m_DispContentsList.Add(new OddDispContents(
                                    m_Odd.AllOddData.WakurenOdds[i].Kumiban,
                                    m_Odd.AllOddData.WakurenOdds[i].Odds,
                                    m_Odd.AllOddData.WakurenOdds[i].Ninki ));
                                _count++;
                            }
                        }
                    }
                    // The count written to selectNumberBox here is the number of live bracket pairs, not a
                    // formula on the runner count. ChangeDispContents leaves selectNumberBox alone for this bet
                    // type.
                    this.selectNumberBox.Text = _count.ToString();
                }
                //選択数のリスト
                else
                {
                    // In selection mode only pairs whose Kumiban is found in m_CombinationWide are
                    // kept, and they stay in array order, not in the order of the selection set.
                    // selectNumberBox is not touched in this branch.
                    for ( int i = 0; i < m_Odd.AllOddData.WakurenOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (m_Odd.AllOddData.WakurenOdds[i].Odds != null) &&
                             ( this.m_CombinationWide.Contains(m_Odd.AllOddData.WakurenOdds[i].Kumiban) ) &&
                             (!m_Odd.AllOddData.WakurenOdds[i].Odds.Equals( "     " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( m_Odd.AllOddData.WakurenOdds[i].Odds.Equals( "*****" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.WakurenOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( m_Odd.AllOddData.WakurenOdds[i].Odds.Equals( "+++++" ) )
                            {
                                // A blank row keeps a chosen but excluded pair visible in the
                                // list, with empty odds and popularity.
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.WakurenOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                m_DispContentsList.Add(new OddDispContents(
                                    m_Odd.AllOddData.WakurenOdds[i].Kumiban, 
                                    m_Odd.AllOddData.WakurenOdds[i].Odds, 
                                    m_Odd.AllOddData.WakurenOdds[i].Ninki ));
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
            // Quinella follows the same pattern as bracket, but its placeholders are six
            // characters wide. Blank, "******" and "++++++" are the markers checked.
            if ( m_dispShikibetu == ClassConst.SikibetuType.quinella )
            {
                m_DispContentsList = new List<OddDispContents>();

                if ( ((m_dispType == OddConst.OddHousikiType.list) ||
                     (m_dispType == OddConst.OddHousikiType.popularity)) )
                {
                    // Here every non-blank entry gives a row, and excluded pairs give a blank row.
                    // No count is kept, because ChangeDispContents works out the quinella count
                    // from the runner count.
                    for ( int i = 0; i < m_Odd.AllOddData.UmarenOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (m_Odd.AllOddData.UmarenOdds[i].Odds != null) &&
                            (!m_Odd.AllOddData.UmarenOdds[i].Odds.Equals( "      " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( m_Odd.AllOddData.UmarenOdds[i].Odds.Equals( "******" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.UmarenOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( m_Odd.AllOddData.UmarenOdds[i].Odds.Equals( "++++++" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.UmarenOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                m_DispContentsList.Add(new OddDispContents(
                                    m_Odd.AllOddData.UmarenOdds[i].Kumiban, 
                                    m_Odd.AllOddData.UmarenOdds[i].Odds, 
                                    m_Odd.AllOddData.UmarenOdds[i].Ninki ));
                            }
                        }
                    }
                }
                //選択数のリスト
                else
                {
                    // Selection mode keeps only Kumiban values found in m_CombinationWide, in the
                    // order of the UmarenOdds array.
                    for ( int i = 0; i < m_Odd.AllOddData.UmarenOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (m_Odd.AllOddData.UmarenOdds[i].Odds != null) &&
                             ( this.m_CombinationWide.Contains(m_Odd.AllOddData.UmarenOdds[i].Kumiban) ) &&
                             (!m_Odd.AllOddData.UmarenOdds[i].Odds.Equals( "      " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( m_Odd.AllOddData.UmarenOdds[i].Odds.Equals( "******" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.UmarenOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( m_Odd.AllOddData.UmarenOdds[i].Odds.Equals( "++++++" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.UmarenOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                m_DispContentsList.Add(new OddDispContents(
                                    m_Odd.AllOddData.UmarenOdds[i].Kumiban, 
                                    m_Odd.AllOddData.UmarenOdds[i].Odds, 
                                    m_Odd.AllOddData.UmarenOdds[i].Ninki ));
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
            // For wide, the row status is read only from SaiteiOdds. The placeholders are five
            // characters, and SaikoOdds is not checked before it is copied.
            if ( m_dispShikibetu == ClassConst.SikibetuType.quiPlace )
            {
                m_DispContentsList = new List<OddDispContents>();

                if ( ((m_dispType == OddConst.OddHousikiType.list) ||
                     (m_dispType == OddConst.OddHousikiType.popularity)) )
                {
                    for ( int i = 0; i < m_Odd.AllOddData.WideOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (m_Odd.AllOddData.WideOdds[i].SaiteiOdds != null) &&
                            (!m_Odd.AllOddData.WideOdds[i].SaiteiOdds.Equals( "     " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( m_Odd.AllOddData.WideOdds[i].SaiteiOdds.Equals( "*****" ) )
                            {
                                // The wide constructor takes the combination, popularity, high
                                // odds and low odds, in that order. So "消" goes to popularity and
                                // "取消" to both odds fields, which matches the cancelled rows of
                                // the other types.
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.WideOdds[i].Kumiban, "消", "取消", "取消" ));
                            }
                            //除外馬の場合入る
                            else if ( m_Odd.AllOddData.WideOdds[i].SaiteiOdds.Equals( "+++++" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.WideOdds[i].Kumiban, " ", " ", " " ));
                            }
                            else
                            {
                                // Unlike the three-argument rows, popularity comes before the odds
                                // here. Swapping these arguments would put the odds in the
                                // popularity column.
                                m_DispContentsList.Add(new OddDispContents(
                                    m_Odd.AllOddData.WideOdds[i].Kumiban, 
                                    m_Odd.AllOddData.WideOdds[i].Ninki, 
                                    m_Odd.AllOddData.WideOdds[i].SaikoOdds, 
                                    m_Odd.AllOddData.WideOdds[i].SaiteiOdds ));
                            }
                        }
                    }
                }
                //選択数のリスト
                else
                {
                    // The wide selection branch matches m_CombinationWide against the exact
                    // Kumiban string, and keeps the array order.
                    for ( int i = 0; i < m_Odd.AllOddData.WideOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (m_Odd.AllOddData.WideOdds[i].SaiteiOdds != null) &&
                             (this.m_CombinationWide.Contains(m_Odd.AllOddData.WideOdds[i].Kumiban)) &&
                             (!m_Odd.AllOddData.WideOdds[i].SaiteiOdds.Equals( "     " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( m_Odd.AllOddData.WideOdds[i].SaiteiOdds.Equals( "*****" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.WideOdds[i].Kumiban, "消", "取消", "取消" ));
                            }
                            //除外馬の場合入る
                            else if ( m_Odd.AllOddData.WideOdds[i].SaiteiOdds.Equals( "+++++" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.WideOdds[i].Kumiban, " ", " ", " " ));
                            }
                            else
                            {
                                m_DispContentsList.Add(new OddDispContents(
                                    m_Odd.AllOddData.WideOdds[i].Kumiban, 
                                    m_Odd.AllOddData.WideOdds[i].Ninki, 
                                    m_Odd.AllOddData.WideOdds[i].SaikoOdds, 
                                    m_Odd.AllOddData.WideOdds[i].SaiteiOdds ));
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
            // Exacta uses the same six-character markers as quinella. Each UmatanOdds entry
            // becomes one row, with no merging of entries.
            if ( m_dispShikibetu == ClassConst.SikibetuType.exacta )
            {
                m_DispContentsList = new List<OddDispContents>();

                if ( ((m_dispType == OddConst.OddHousikiType.list) ||
                     (m_dispType == OddConst.OddHousikiType.popularity)) )
                {
                    // In list and popularity mode the whole UmatanOdds array is scanned. The
                    // popularity order is applied afterwards by SetTable, not here.
                    for ( int i = 0; i < m_Odd.AllOddData.UmatanOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (m_Odd.AllOddData.UmatanOdds[i].Odds != null) &&
                            (!m_Odd.AllOddData.UmatanOdds[i].Odds.Equals( "      " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( m_Odd.AllOddData.UmatanOdds[i].Odds.Equals( "******" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.UmatanOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( m_Odd.AllOddData.UmatanOdds[i].Odds.Equals( "++++++" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.UmatanOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                m_DispContentsList.Add(new OddDispContents(
                                    m_Odd.AllOddData.UmatanOdds[i].Kumiban, 
                                    m_Odd.AllOddData.UmatanOdds[i].Odds, 
                                    m_Odd.AllOddData.UmatanOdds[i].Ninki ));
                            }
                        }
                    }
                }
                //選択数のリスト
                else
                {
                    // Selection mode keeps only entries whose exact Kumiban is in
                    // m_CombinationWide.
                    for ( int i = 0; i < m_Odd.AllOddData.UmatanOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (m_Odd.AllOddData.UmatanOdds[i].Odds != null) &&
                             (this.m_CombinationWide.Contains(m_Odd.AllOddData.UmatanOdds[i].Kumiban)) &&
                             (!m_Odd.AllOddData.UmatanOdds[i].Odds.Equals( "      " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( m_Odd.AllOddData.UmatanOdds[i].Odds.Equals( "******" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.UmatanOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( m_Odd.AllOddData.UmatanOdds[i].Odds.Equals( "++++++" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.UmatanOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                m_DispContentsList.Add(new OddDispContents(
                                    m_Odd.AllOddData.UmatanOdds[i].Kumiban, 
                                    m_Odd.AllOddData.UmatanOdds[i].Odds, 
                                    m_Odd.AllOddData.UmatanOdds[i].Ninki ));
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
            // Trio uses six-character markers on Odds. SetSanrenpukuTable can later replace this
            // list with an axis-filtered one.
            if ( m_dispShikibetu == ClassConst.SikibetuType.trio )
            {
                m_DispContentsList = new List<OddDispContents>();

                if ( ((m_dispType == OddConst.OddHousikiType.list) ||
                     (m_dispType == OddConst.OddHousikiType.popularity)) )
                {
                    // In list and popularity mode every non-blank trio entry becomes a row: a
                    // cancelled row, a blank row, or a row with odds and popularity.
                    for ( int i = 0; i < m_Odd.AllOddData.SanrenfukuOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (m_Odd.AllOddData.SanrenfukuOdds[i].Odds != null) &&
                            (!m_Odd.AllOddData.SanrenfukuOdds[i].Odds.Equals( "      " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( m_Odd.AllOddData.SanrenfukuOdds[i].Odds.Equals( "******" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.SanrenfukuOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( m_Odd.AllOddData.SanrenfukuOdds[i].Odds.Equals( "++++++" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.SanrenfukuOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                m_DispContentsList.Add(new OddDispContents(
                                    m_Odd.AllOddData.SanrenfukuOdds[i].Kumiban, 
                                    m_Odd.AllOddData.SanrenfukuOdds[i].Odds, 
                                    m_Odd.AllOddData.SanrenfukuOdds[i].Ninki ));
                            }
                        }
                    }
                }
                //選択数のリスト
                else
                {
                    // Selection mode filters trio entries by exact Kumiban membership in
                    // m_CombinationWide before the marker checks.
                    for ( int i = 0; i < m_Odd.AllOddData.SanrenfukuOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (m_Odd.AllOddData.SanrenfukuOdds[i].Odds != null) &&
                             (this.m_CombinationWide.Contains(m_Odd.AllOddData.SanrenfukuOdds[i].Kumiban)) &&
                             (!m_Odd.AllOddData.SanrenfukuOdds[i].Odds.Equals( "      " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( m_Odd.AllOddData.SanrenfukuOdds[i].Odds.Equals( "******" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.SanrenfukuOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( m_Odd.AllOddData.SanrenfukuOdds[i].Odds.Equals( "++++++" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.SanrenfukuOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                m_DispContentsList.Add(new OddDispContents(
                                    m_Odd.AllOddData.SanrenfukuOdds[i].Kumiban, 
                                    m_Odd.AllOddData.SanrenfukuOdds[i].Odds, 
                                    m_Odd.AllOddData.SanrenfukuOdds[i].Ninki ));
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
            // Trifecta placeholders are seven characters wide: seven spaces, "*******" or
            // "+++++++". SetSanrentanTable can later replace this list.
            if ( m_dispShikibetu == ClassConst.SikibetuType.trifecta )
            {
                m_DispContentsList = new List<OddDispContents>();

                if ( ((m_dispType == OddConst.OddHousikiType.list) ||
                     (m_dispType == OddConst.OddHousikiType.popularity)) )
                {
                    // Every non-blank trifecta entry gives exactly one row, in SanrentanOdds array
                    // order.
                    for ( int i = 0; i < m_Odd.AllOddData.SanrentanOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (m_Odd.AllOddData.SanrentanOdds[i].Odds != null) &&
                            (!m_Odd.AllOddData.SanrentanOdds[i].Odds.Equals( "       " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( m_Odd.AllOddData.SanrentanOdds[i].Odds.Equals( "*******" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.SanrentanOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( m_Odd.AllOddData.SanrentanOdds[i].Odds.Equals( "+++++++" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.SanrentanOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                m_DispContentsList.Add(new OddDispContents(
                                    m_Odd.AllOddData.SanrentanOdds[i].Kumiban, 
                                    m_Odd.AllOddData.SanrentanOdds[i].Odds, 
                                    m_Odd.AllOddData.SanrentanOdds[i].Ninki ));
                            }
                        }
                    }
                }
                //選択数のリスト
                else
                {
                    // Selection mode keeps only trifecta entries whose Kumiban is in
                    // m_CombinationWide.
                    for ( int i = 0; i < m_Odd.AllOddData.SanrentanOdds.Length; i++ )
                    {
                        //出走馬の場合入る
                        if ( (m_Odd.AllOddData.SanrentanOdds[i].Odds != null) &&
                             (this.m_CombinationWide.Contains(m_Odd.AllOddData.SanrentanOdds[i].Kumiban)) &&
                             (!m_Odd.AllOddData.SanrentanOdds[i].Odds.Equals( "       " )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( m_Odd.AllOddData.SanrentanOdds[i].Odds.Equals( "*******" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.SanrentanOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( m_Odd.AllOddData.SanrentanOdds[i].Odds.Equals( "+++++++" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.SanrentanOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                m_DispContentsList.Add(new OddDispContents(
                                    m_Odd.AllOddData.SanrentanOdds[i].Kumiban, 
                                    m_Odd.AllOddData.SanrentanOdds[i].Odds, 
                                    m_Odd.AllOddData.SanrentanOdds[i].Ninki ));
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
        private void SetTable ()
        {
            // Each create method checks the current bet type itself, so only one of these calls
            // builds a list and the others return at once. If no bet type matches, m_DispContentsList keeps
            // whatever list it held before.
            createTanHorseData();
            createWakurenPairData();
            createUmarenPairData();
            createWidePairData();
            createUmatanPairData();
            createSanrenfukuPairData();
            createSanrentanPairData();

            //人気順に並び替える
            if ( m_dispType == OddConst.OddHousikiType.popularity )
            {
                // Sorting happens only in popularity mode, after the list has been built. List
                // mode and selection mode keep the source array order.
                OddDispContentsComparerNinki _comparer = new OddDispContentsComparerNinki();
                // List.Sort reorders m_DispContentsList in place using the comparer's order. It is
                // not a stable sort, so rows the comparer treats as equal may not keep their array
                // order.
                m_DispContentsList.Sort( _comparer );
            }
        }

        /// <summary>
        /// 3連複の軸馬指定後の値を作成する
        /// ex)10を軸馬にすると、この後のオッズ表示に‘010305’や‘010607’は出てこない
        /// </summary>
        /// <param name="selected">選択中の馬番</param>
        private void SetSanrenpukuTable ( int selected )
        {
            // The axis filter applies only to trio in list mode. In any other state the method
            // returns without touching m_DispContentsList.
            if ( (m_dispShikibetu == ClassConst.SikibetuType.trio) && (m_dispType == OddConst.OddHousikiType.list) )
            {
                // The axis filter builds a fresh list that replaces whatever SetTable produced for
                // trio.
                m_DispContentsList = new List<OddDispContents>();

                // The chosen number is padded to two digits to match the Kumiban parts: 3 becomes
                // "03" and 12 stays "12".
                string _selected = selected.ToString( "00" );

                // Each Kumiban is read as three two-character parts at offsets 0, 2 and 4, and a
                // row is kept if any part equals the chosen number. With "03", "010305" is kept
                // through its middle part, while "010607" has no matching part and is dropped.
                for ( int i = 0; i < m_Odd.AllOddData.SanrenfukuOdds.Length; i++ )
                {
                    //出走馬の場合入る
                    if ( (m_Odd.AllOddData.SanrenfukuOdds[i].Odds != null) &&
                         (!m_Odd.AllOddData.SanrenfukuOdds[i].Odds.Equals( "      " )) )
                    {
                        //対象の馬番かどうか
                        if ( (m_Odd.AllOddData.SanrenfukuOdds[i].Kumiban.Substring( 0, 2 ).Equals( _selected )) ||
                            (m_Odd.AllOddData.SanrenfukuOdds[i].Kumiban.Substring( 2, 2 ).Equals( _selected )) ||
                            (m_Odd.AllOddData.SanrenfukuOdds[i].Kumiban.Substring( 4, 2 ).Equals( _selected )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( m_Odd.AllOddData.SanrenfukuOdds[i].Odds.Equals( "******" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.SanrenfukuOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( m_Odd.AllOddData.SanrenfukuOdds[i].Odds.Equals( "++++++" ) )
                            {
                                // An excluded trio combination that contains the axis horse still
                                // gets a blank row, so it stays listed.
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.SanrenfukuOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                m_DispContentsList.Add(new OddDispContents(
                                    m_Odd.AllOddData.SanrenfukuOdds[i].Kumiban,
                                    m_Odd.AllOddData.SanrenfukuOdds[i].Odds,
                                    m_Odd.AllOddData.SanrenfukuOdds[i].Ninki ));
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
        private void SetSanrentanTable ( int selected, int houkou )
        {
            // The trifecta axis filter runs only in list mode. In popularity or selection mode the
            // existing list is left as it is.
            if ( (m_dispShikibetu == ClassConst.SikibetuType.trifecta) && (m_dispType == OddConst.OddHousikiType.list) )
            {
                m_DispContentsList = new List<OddDispContents>();

                // The chosen number is formatted as two digits so it can be compared with a
                // two-character Kumiban slice.
                string _selected = selected.ToString( "00" );

                //検索する位置
                int _houkouValue = 0;

                // houkou 1, 2 and 3 map to Kumiban offsets 0, 2 and 4, the first, second and third
                // place. Any other value keeps offset 0, so it filters like first place.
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

                // Only the one part at _houkouValue is compared. With houkou 3 and horse 3, offset
                // 4 must read "03": "010203" is kept and "030102" is dropped.
                for ( int i = 0; i < m_Odd.AllOddData.SanrentanOdds.Length; i++ )
                {
                    //出走馬の場合入る
                    if ( (m_Odd.AllOddData.SanrentanOdds[i].Odds != null) &&
                         (!m_Odd.AllOddData.SanrentanOdds[i].Odds.Equals( "       " )) )
                    {
                        //対象の馬番かどうか
                        if ( (m_Odd.AllOddData.SanrentanOdds[i].Kumiban.Substring( _houkouValue, 2 ).Equals( _selected )) )
                        {
                            //オッズの値が取消と入っている場合全ての値を取消にする
                            if ( m_Odd.AllOddData.SanrentanOdds[i].Odds.Equals( "*******" ) )
                            {
                                // Cancelled combinations that match the axis still get a row, with
                                // "取消" and "消".
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.SanrentanOdds[i].Kumiban, "取消", "消" ));
                            }
                            //除外馬の場合入る
                            else if ( m_Odd.AllOddData.SanrentanOdds[i].Odds.Equals( "+++++++" ) )
                            {
                                m_DispContentsList.Add(new OddDispContents( m_Odd.AllOddData.SanrentanOdds[i].Kumiban, " ", " " ));
                            }
                            else
                            {
                                m_DispContentsList.Add(new OddDispContents(
                                    m_Odd.AllOddData.SanrentanOdds[i].Kumiban, 
                                    m_Odd.AllOddData.SanrentanOdds[i].Odds, 
                                    m_Odd.AllOddData.SanrentanOdds[i].Ninki ));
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
            // The page is chosen from the current bet type and m_dispType. If no bet type matches,
            // no document is loaded, but the flag below is still reset.
            if ( m_dispShikibetu == ClassConst.SikibetuType.win )
            {
                // With no win data the browser is given an empty document, whatever the mode.
                if ( m_Odd.AllOddData.Tansyo == null )
                {
                    m_Browser.webBrowser.DocumentText = "";
                }
                else if ( m_dispType == OddConst.OddHousikiType.list )
                {
                    // Win in list mode uses the win and place list page. Any other mode for win
                    // uses the win and place popularity page.
                    m_Browser.webBrowser.DocumentText = Resources.odds_tanhuku_ichiran;
                }
                else
                {
                    m_Browser.webBrowser.DocumentText = Resources.odds_tanhuku_ninki;
                }
            }
            else if ( m_dispShikibetu == ClassConst.SikibetuType.bracket )
            {
                if ( m_dispType == OddConst.OddHousikiType.list )
                {
                    // Bracket, quinella, exacta, trio and trifecta all use odds_umaren_index in
                    // list mode. Only wide uses its own list page.
                    m_Browser.webBrowser.DocumentText = Resources.odds_umaren_index;
                }
                else
                {
                    // Every mode other than list, selection included, gets the shared odds_ninki
                    // page for these bet types.
                    m_Browser.webBrowser.DocumentText = Resources.odds_ninki;
                }
            }
            else if ( m_dispShikibetu == ClassConst.SikibetuType.quinella )
            {
                if ( m_dispType == OddConst.OddHousikiType.list )
                {
                    m_Browser.webBrowser.DocumentText = Resources.odds_umaren_index;
                }
                else
                {
                    m_Browser.webBrowser.DocumentText = Resources.odds_ninki;
                }
            }
            else if ( m_dispShikibetu == ClassConst.SikibetuType.quiPlace )
            {
                if ( m_dispType == OddConst.OddHousikiType.list )
                {
                    // Wide has its own list page, odds_wide_index, because its rows carry a high
                    // and a low odds value.
                    m_Browser.webBrowser.DocumentText = Resources.odds_wide_index;
                }
                else
                {
                    m_Browser.webBrowser.DocumentText = Resources.odds_ninki;
                }
            }
            else if ( m_dispShikibetu == ClassConst.SikibetuType.exacta )
            {
                if ( m_dispType == OddConst.OddHousikiType.list )
                {
                    m_Browser.webBrowser.DocumentText = Resources.odds_umaren_index;
                }
                else
                {
                    m_Browser.webBrowser.DocumentText = Resources.odds_ninki;
                }
            }
            else if ( m_dispShikibetu == ClassConst.SikibetuType.trio )
            {
                if ( m_dispType == OddConst.OddHousikiType.list )
                {
                    m_Browser.webBrowser.DocumentText = Resources.odds_umaren_index;
                }
                else
                {
                    m_Browser.webBrowser.DocumentText = Resources.odds_ninki;
                }
            }
            else if ( m_dispShikibetu == ClassConst.SikibetuType.trifecta )
            {
                if ( m_dispType == OddConst.OddHousikiType.list )
                {
                    m_Browser.webBrowser.DocumentText = Resources.odds_umaren_index;
                }
                else
                {
                    m_Browser.webBrowser.DocumentText = Resources.odds_ninki;
                }
            }

            // Every path resets m_isTimerStop after loading a document. The method always returns true, so
            // callers cannot use the result to tell whether anything changed.
            m_isTimerStop = false;
            return true;
        }

        /// <summary>
        /// 押したボタンの方式から、表示するHtmlを切り替える
        /// </summary>
        /// <param name="before">変更前の方式</param>
        /// <param name="after">変更後の方式</param>
        /// <returns>表示を切り替えた場合はTrue</returns>
        private bool CheckHousiki ( OddConst.OddHousikiType before, OddConst.OddHousikiType after )
        {
            // Returns false when the mode is unchanged, including selection to selection, which
            // reaches the final return. Every real change loads a page and sets m_isTimerStop to
            // false.
            if ( before == OddConst.OddHousikiType.list )
            {
                if ( after == OddConst.OddHousikiType.list )
                {
                    // List to list reloads nothing, so the caller can skip the refresh.
                    return false;
                }
                else if ( after == OddConst.OddHousikiType.popularity )
                {
                    // Moving to popularity loads the win and place popularity page for win, and
                    // the shared popularity page for every other type.
                    if ( m_dispShikibetu == ClassConst.SikibetuType.win )
                    {
                        m_Browser.webBrowser.DocumentText = Resources.odds_tanhuku_ninki;
                    }
                    else
                    {
                        m_Browser.webBrowser.DocumentText = Resources.odds_ninki;
                    }
                    m_isTimerStop = false;
                    return true;
                }
                //選択数
                else
                {
                    // Any mode other than list and popularity counts as selection here, and it
                    // loads odds_ninki even for the win type.
                    m_Browser.webBrowser.DocumentText = Resources.odds_ninki;
                    m_isTimerStop = false;
                    return true;
                }
            }
            else if ( before == OddConst.OddHousikiType.popularity )
            {
                if ( after == OddConst.OddHousikiType.list )
                {
                    // changeWebBrowserFirstDataExists picks its page from m_dispType, not from
                    // after. The list page appears only if m_dispType already holds the new mode
                    // when this runs.
                    changeWebBrowserFirstDataExists();
                    m_isTimerStop = false;
                    return true;
                }
                else if ( after == OddConst.OddHousikiType.popularity )
                {
                    // Popularity to popularity keeps the current page.
                    return false;
                }
                //選択数
                else
                {
                    // Popularity to selection loads odds_ninki for every bet type.
                    m_Browser.webBrowser.DocumentText = Resources.odds_ninki;
                    m_isTimerStop = false;
                    return true;
                }
            }
            //選択数
            else
            {
                // A before value that is neither list nor popularity is treated as selection mode.
                if ( after == OddConst.OddHousikiType.list )
                {
                    // Selection back to list goes through the same page choice used on first load,
                    // which again depends on m_dispType.
                    changeWebBrowserFirstDataExists();
                    m_isTimerStop = false;
                    return true;
                }
                else if ( after == OddConst.OddHousikiType.popularity )
                {
                    // Selection to popularity uses the same page choice as list to popularity.
                    if ( m_dispShikibetu == ClassConst.SikibetuType.win )
                    {
                        m_Browser.webBrowser.DocumentText = Resources.odds_tanhuku_ninki;
                    }
                    else
                    {
                        m_Browser.webBrowser.DocumentText = Resources.odds_ninki;
                    }
                    m_isTimerStop = false;
                    return true;
                }
            }
            // Reached only when before is a selection mode and after is also neither list nor
            // popularity.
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
            // The TryParse result is ignored. Unparsable text leaves _syussoTosu at 0, so every
            // count below comes out as 0.
            int.TryParse( m_Odd.AllOddData.SyussoTosu, out _syussoTosu );

            // Win is matched first whatever m_dispType holds, so the win type never reaches the
            // number-button branch at the end.
            if ( m_dispShikibetu == ClassConst.SikibetuType.win )
            {
                // AxisRankSetVisible gets true as its first argument only for trio and trifecta,
                // and true as its second argument only for trifecta in list mode.
                this.AxisRankSetVisible( false, false );
                // betCountTotalLabel1 shows the win vote total and betCountTotalLabel2 shows the place vote total. For multi-horse
                // bet types only one of the two labels is used.
                betCountTotalLabel1.Text = "単勝投票数合計：" + createsemiquote( m_Odd.AllOddData.TansyoHyosu );
                betCountTotalLabel2.Text = "複勝投票数合計：" + createsemiquote( m_Odd.AllOddData.FukusyoHyosu );
                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = true;
                // For win, the count in selectNumberBox is simply the number of runners.
                selectNumberBox.Text = _syussoTosu.ToString();
                // Every list and popularity layout passes true, the normal browser position. Only
                // selection mode passes false.
                this.ChangeWebbrowserPoint( true );
                nmb_NumberXY.Visible = false;
            }
            else if ( ((m_dispShikibetu == ClassConst.SikibetuType.bracket) && (m_dispType == OddConst.OddHousikiType.list)) ||
               ((m_dispShikibetu == ClassConst.SikibetuType.bracket) && (m_dispType == OddConst.OddHousikiType.popularity)) )
            {
                // Bracket sets no count here, so the box keeps whatever createWakurenPairData
                // wrote when it ran.
                this.AxisRankSetVisible( false, false );
                betCountTotalLabel1.Text = "枠連投票数合計：" + createsemiquote( m_Odd.AllOddData.WakurenHyosu );
                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = false;
                this.ChangeWebbrowserPoint( true );
                nmb_NumberXY.Visible = false;
            }
            else if ( ((m_dispShikibetu == ClassConst.SikibetuType.quinella) && (m_dispType == OddConst.OddHousikiType.list)) ||
               ((m_dispShikibetu == ClassConst.SikibetuType.quinella) && (m_dispType == OddConst.OddHousikiType.popularity)) )
            {
                this.AxisRankSetVisible( false, false );
                betCountTotalLabel1.Text = "馬連投票数合計：" + createsemiquote( m_Odd.AllOddData.UmarenHyosu );
                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = false;
                // Unordered pairs give n(n-1)/2. For 16 runners, 16×15 = 240 and 240/2 = 120. The
                // product is always even, so the integer division loses nothing.
                selectNumberBox.Text = ((_syussoTosu * ((_syussoTosu - 1)) / 2)).ToString();
                this.ChangeWebbrowserPoint( true );
                nmb_NumberXY.Visible = false;
            }
            else if ( ((m_dispShikibetu == ClassConst.SikibetuType.quiPlace) && (m_dispType == OddConst.OddHousikiType.list)) ||
                    ((m_dispShikibetu == ClassConst.SikibetuType.quiPlace) && (m_dispType == OddConst.OddHousikiType.popularity)) )
            {
                this.AxisRankSetVisible( false, false );
                betCountTotalLabel1.Text = "ワイド投票数合計：" + createsemiquote( m_Odd.AllOddData.WideHyosu );
                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = false;
                // Wide uses the same unordered pair count as quinella: 16 runners give 120.
                selectNumberBox.Text = ((_syussoTosu * ((_syussoTosu - 1)) / 2)).ToString();
                this.ChangeWebbrowserPoint( true );
                nmb_NumberXY.Visible = false;
            }
            else if ( ((m_dispShikibetu == ClassConst.SikibetuType.exacta) && (m_dispType == OddConst.OddHousikiType.list)) ||
                    ((m_dispShikibetu == ClassConst.SikibetuType.exacta) && (m_dispType == OddConst.OddHousikiType.popularity)) )
            {
                this.AxisRankSetVisible( false, false );
                betCountTotalLabel1.Text = "馬単投票数合計：" + createsemiquote( m_Odd.AllOddData.UmatanHyosu );
                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = false;
                // Ordered pairs are not halved, so 16 runners give 16×15 = 240.
                selectNumberBox.Text = ((_syussoTosu * ((_syussoTosu - 1)))).ToString();
                this.ChangeWebbrowserPoint( true );
                nmb_NumberXY.Visible = false;
            }
            else if ( ((m_dispShikibetu == ClassConst.SikibetuType.trio) && (m_dispType == OddConst.OddHousikiType.list)) ||
                    ((m_dispShikibetu == ClassConst.SikibetuType.trio) && (m_dispType == OddConst.OddHousikiType.popularity)) )
            {
                // Trio uses betCountTotalLabel2, not betCountTotalLabel1, for its vote total, because betCountTotalLabel1 is hidden in this layout.
                betCountTotalLabel2.Text = "3連複投票数合計：" + createsemiquote( m_Odd.AllOddData.SanrenfukuHyosu );
                betCountTotalLabel1.Visible = false;
                betCountTotalLabel2.Visible = true;
                // The axis controls are shown before SetAxisNumberComboBox runs. The second
                // argument stays false for trio.
                this.AxisRankSetVisible( true, false );
                SetAxisNumberComboBox();
                // Unordered triples give n(n-1)(n-2)/6. For 16 runners, 16×15×14 = 3360 and 3360/6
                // = 560. The division comes after the full product, so it is exact.
                selectNumberBox.Text = ((_syussoTosu * ((_syussoTosu - 1)) * ((_syussoTosu - 2)) / 6)).ToString();
                this.ChangeWebbrowserPoint( true );
                nmb_NumberXY.Visible = false;
            }
            else if ( (m_dispShikibetu == ClassConst.SikibetuType.trifecta) && (m_dispType == OddConst.OddHousikiType.list) )
            {
                betCountTotalLabel2.Text = "3連単投票数合計：" + createsemiquote( m_Odd.AllOddData.SanrentanHyosu );
                betCountTotalLabel1.Visible = false;
                betCountTotalLabel2.Visible = true;
                // Only trifecta in list mode passes true as the second argument, since
                // SetSanrentanTable needs a position (houkou) as well as a horse number.
                this.AxisRankSetVisible( true, true );
                SetAxisNumberComboBox();
                // Ordered triples are not divided, so 16 runners give 16×15×14 = 3360.
                selectNumberBox.Text = ((_syussoTosu * ((_syussoTosu - 1)) * ((_syussoTosu - 2)) )).ToString();
                this.ChangeWebbrowserPoint( true );
                nmb_NumberXY.Visible = false;
            }
            else if ( (m_dispShikibetu == ClassConst.SikibetuType.trifecta) && (m_dispType == OddConst.OddHousikiType.popularity) )
            {
                betCountTotalLabel2.Text = "3連単投票数合計：" + createsemiquote( m_Odd.AllOddData.SanrentanHyosu );
                betCountTotalLabel1.Visible = false;
                betCountTotalLabel2.Visible = true;
                // Popularity mode for trifecta shows the same count and labels as list mode, but
                // passes false as the second argument.
                this.AxisRankSetVisible( true, false );
                SetAxisNumberComboBox();
                selectNumberBox.Text = ((_syussoTosu * ((_syussoTosu - 1)) * ((_syussoTosu - 2)))).ToString();
                this.ChangeWebbrowserPoint( true );
                nmb_NumberXY.Visible = false;
            }
            else
            {
                // Any state not matched above is treated as selection mode. The vote total for the
                // current type goes into betCountTotalLabel1, and no count is shown until numbers are chosen.
                if ( m_dispShikibetu == ClassConst.SikibetuType.bracket )
                {
                    betCountTotalLabel1.Text = "枠連投票数合計：" + createsemiquote( m_Odd.AllOddData.WakurenHyosu );
                }
                else if ( m_dispShikibetu == ClassConst.SikibetuType.quinella )
                {
                    betCountTotalLabel1.Text = "馬連投票数合計：" + createsemiquote( m_Odd.AllOddData.UmarenHyosu );
                }
                else if ( m_dispShikibetu == ClassConst.SikibetuType.quiPlace )
                {
                    betCountTotalLabel1.Text = "ワイド投票数合計：" + createsemiquote( m_Odd.AllOddData.WideHyosu );
                }
                else if ( m_dispShikibetu == ClassConst.SikibetuType.exacta )
                {
                    betCountTotalLabel1.Text = "馬単投票数合計：" + createsemiquote( m_Odd.AllOddData.UmatanHyosu );
                }
                else if ( m_dispShikibetu == ClassConst.SikibetuType.trio )
                {
                    betCountTotalLabel1.Text = "3連複投票数合計：" + createsemiquote( m_Odd.AllOddData.SanrenfukuHyosu );
                }
                else if ( m_dispShikibetu == ClassConst.SikibetuType.trifecta )
                {
                    betCountTotalLabel1.Text = "3連単投票数合計：" + createsemiquote( m_Odd.AllOddData.SanrentanHyosu );
                }
                // The second label is emptied as well as hidden, so a total from an earlier layout
                // cannot show through.
                betCountTotalLabel2.Text = "";
                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = false;
                this.AxisRankSetVisible( false, false );
                // false selects the alternate position, which leaves room for the number buttons.
                this.ChangeWebbrowserPoint( false );
                // The count starts at "0" in selection mode.
                selectNumberBox.Text = "0";

                //要求されている式別と方式
                ClassConst.HousikiType _housikiVersion = GetHousikiType( this.HoushikiValue );

                //数字ボタンを可視状態にする
                nmb_NumberXY.Visible = true;

                // The number buttons are built from the runner count and the horses in
                // m_Odd.canselHorse and m_Odd.markHorse. With a count of 0 there are no horses to build
                // buttons from.
                nmb_NumberXY.SetPattern( this.ShikibetuValue, _housikiVersion, this.NagashiValue, this.chk_ChoiceHolder.Checked, _syussoTosu, m_Odd.canselHorse, m_Odd.markHorse );
            }

            // Menus, colours and basecollect() run after the labels and layout are set, in every mode.
            SetShikibetuButton();

            // Runs after the labels and layout are set, following SetShikibetuButton and before
            // basecollect.
            this.SetHousikiButton();

            basecollect();

            // Without win odds data, rad_ListHyouji and rad_PopularityHyouji are disabled and given their disabled images.
            if ( m_Odd.AllOddData.Tansyo == null )
            {
                // Each disabled radio button is given its DisableBackImage.
                this.rad_ListHyouji.Enabled = false;
                this.rad_ListHyouji.BackgroundImage = rad_ListHyouji.DisableBackImage;
                this.rad_PopularityHyouji.Enabled = false;
                this.rad_PopularityHyouji.BackgroundImage = rad_PopularityHyouji.DisableBackImage;
            }
            else
            {
                // This branch only sets Enabled to true and leaves BackgroundImage as it was set
                // earlier.
                this.rad_ListHyouji.Enabled = true;
                this.rad_PopularityHyouji.Enabled = true;
            }
        }

        /// <summary>
        /// WebBrowserの座標変更
        /// </summary>
        /// <param name="isNormal">正常のポイントならTrue</param>
        public virtual void ChangeWebbrowserPoint ( bool isNormal )
        {
            // selectNumberBox and selectNumberLabel are hidden while they are moved and are shown again at the end, in both
            // branches.
            selectNumberBox.Visible = false;
            selectNumberLabel.Visible = false;

            // isNormal picks between two fixed layouts from OddConst. The browser height is worked
            // out again in each, from its new top edge.
            if ( isNormal == true )
            {
                //正常位置
                m_Browser.Location = OddConst.TateWebBrowserPoint1;

                //WebBrowserの高さを計算する
                int _oddWebBrowserHeight = this.Size.Height - m_Browser.Location.Y - 3;
                // The browser fills the control down to 3 pixels above the bottom. For example, a
                // control 600 tall with the browser top at 120 gives a height of 600 − 120 − 3 =
                // 477.
                m_Browser.Height = _oddWebBrowserHeight;

                selectNumberBox.Location = OddConst.TateSelectNumberBoxPoint1;
                selectNumberLabel.Location = OddConst.TateSelectNumberLabelPoint1;
            }
            else
            {
                //特殊位置
                m_Browser.Location = OddConst.TateWebBrowserPoint2;

                //WebBrowserの高さを計算する
                int _oddWebBrowserHeight = this.Size.Height - m_Browser.Location.Y - 3;
                m_Browser.Height = _oddWebBrowserHeight;

                // In the alternate layout, trio and trifecta use a third position for the count
                // box and label. Every other type uses the second position.
                if ( (m_dispShikibetu == ClassConst.SikibetuType.trio) || (m_dispShikibetu == ClassConst.SikibetuType.trifecta) )
                {
                    selectNumberBox.Location = OddConst.TateSelectNumberBoxPoint3;
                    selectNumberLabel.Location = OddConst.TateSelectNumberLabelPoint3;
                }
                else
                {
                    selectNumberBox.Location = OddConst.TateSelectNumberBoxPoint2;
                    selectNumberLabel.Location = OddConst.TateSelectNumberLabelPoint2;
                }
            }
// Both controls are shown again after the move, in either layout.
selectNumberBox.Visible = true;
selectNumberLabel.Visible = true;
        }
        #endregion
    }
}
