/*
 * Builds the trifecta odds grid as HTML tables inside the hosted WebBrowser document, and formats
 * the odds text shown in them. It also handles clicks on the odds cells and on the combo boxes,
 * mouse buttons and purchase button around the grid. Cell clicks call a script in the page, then
 * toggle the clicked cell's Mycomb value in m_dispPages (or m_dispTimes for place cells), and
 * rad_Combination is enabled only while either list holds something. The purchase handler turns
 * those two lists into CommonKaimeData entries and opens a purchase window. The layout and click
 * code depend on m_Odd being loaded and on the browser document already having a Body.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.TorrelinInterface;

using Com.Solvaza.CreateWindow;

namespace Com.Solvaza.Odd {

  public partial class TateOddWindow : UserControl, BaseInterface {

    /// <summary>
    /// Adds one or two tables to the document body. The first covers at most 9 pairs of columns,
    /// and a second table follows only when there are more than 10 runners. Each pair of columns is
    /// a 19-wide cell and a 52-wide odds cell, which is why every header cell after the first is 71
    /// wide and spans 2 columns.
    /// </summary>
    public virtual void MakeLayoutSantanList() {
      int checkrack;
      int columncount;
      int rowcount;
      int SyussoTosu = 0;
      // If the runner count does not parse, it stays 0. The row and pair loops then run zero
      // times, and the method returns after the first table because 0 is less than 11.
      int.TryParse( this.m_Odd.AllOddData.SyussoTosu, out SyussoTosu );

      //// 主テーブル
      HtmlElement item = this.m_Browser.webBrowser.Document.CreateElement( "table" );
      item.Id = "RenTanOdds00";
      item.SetAttribute( "border", "0" );
      item.SetAttribute( "cellpadding", "0" );
      item.SetAttribute( "cellspacing", "0" );

      // With 14 runners, rowcount is 10 and checkrack is 9. With 8 runners, rowcount is 8 and
      // checkrack is 7.
      if ( SyussoTosu > 10 ) {
        rowcount = 10;
        checkrack = 9;
      }
      else {
        rowcount = SyussoTosu;
        checkrack = SyussoTosu - 1;
      }
      // One leading 25-wide cell plus two cells per pair. For 8 runners that is 7 * 2 + 1 = 15
      // columns, and the header cell spans all of them.
      columncount = ((checkrack) * 2 ) + 1;

      //// ヘッダー
      HtmlElement tbody = this.m_Browser.webBrowser.Document.CreateElement( "tbody" );
      HtmlElement target = this.m_Browser.webBrowser.Document.CreateElement( "tr" );
      
      HtmlElement header = this.m_Browser.webBrowser.Document.CreateElement( "th" );
      header.InnerText = "３連単";
      header.SetAttribute( "classname", "txt-l b_left" );
      header.SetAttribute( "colspan", columncount.ToString() );

      //// マージ
      target.AppendChild( header );
      tbody.AppendChild( target );
      item.AppendChild( tbody );

      //// テーブルを追加を追加
      this.m_Browser.webBrowser.Document.Body.AppendChild( item );

      //// より小さい
      //// 頭
      target = this.m_Browser.webBrowser.Document.CreateElement( "tr" );
      target.Id = "TR_rank_axis00";

      // There are rowcount cells: a narrow left cell, then rowcount - 1 double-width cells. Their
      // total width equals the columncount columns of the odds rows below.
      for ( int i = 0; i < rowcount; i++ ) {
        item = this.m_Browser.webBrowser.Document.CreateElement( "td" );
        if ( i == 0 ) {
          item.SetAttribute( "width", "25" );
          item.SetAttribute( "classname", "b_left" );
        }
        else {
          item.SetAttribute( "width", "71" );
          item.SetAttribute( "colspan", "2" );
        }

        target.AppendChild( item );
      }
      tbody.AppendChild( target );

      //// 内部
      target = this.m_Browser.webBrowser.Document.CreateElement( "tr" );
      target.Id = "TR_other00";

      for ( int i = 0; i < rowcount; i++ ) {
        item = this.m_Browser.webBrowser.Document.CreateElement( "td" );
        // This width is always replaced by one of the two branches below.
        item.SetAttribute( "width", "71" );

        if ( i == 0 ) {
          item.SetAttribute( "width", "25" );
          item.SetAttribute( "classname", "b_left" );
        }
        else {
          item.SetAttribute( "width", "71" );
          item.SetAttribute( "colspan", "2" );
        }

        target.AppendChild( item );
      }
      tbody.AppendChild( target );

      //// 組み合わせ作成
      //// よりも小さいだから0-9
      for ( int i = 1; i <= SyussoTosu - 1; i++ ) {
        //// 行
        target = this.m_Browser.webBrowser.Document.CreateElement( "tr" );
        // Rows are numbered from 1 to runners - 1. For 8 runners the Ids are TR_odds0001 to
        // TR_odds0007.
        target.Id = "TR_odds00" + i.ToString( "00" );

        //// 先頭のみ
        //// 組番を作成
        if ( i == 1 ) {
          item = this.m_Browser.webBrowser.Document.CreateElement( "td" );
          item.SetAttribute( "width", "25" );
          // Only row 1 gets this leading cell, and it spans all runners - 1 rows. Later rows
          // therefore have one cell fewer but still line up under it.
          item.SetAttribute( "rowspan", ( SyussoTosu - 1 ).ToString() );
          item.SetAttribute( "classname", "b_left" );

          target.AppendChild( item );
        }

        // Even j gives the narrow cell and odd j gives the odds cell, so j / 2 is the zero-based
        // pair index. For 8 runners, j runs from 0 to 13, giving pairs 0 to 6.
        for ( int j = 0; j < checkrack * 2; j++ ) {
          item = this.m_Browser.webBrowser.Document.CreateElement( "td" );
          
          if ( j % 2 == 0 ) {
            ////  ＶＳ
            item.SetAttribute( "width", "19" );
            item.SetAttribute( "classname", "b_left" );
          }
          else {
            //// オッズ
            item.SetAttribute( "width", "52" );
            item.SetAttribute( "classname", "txt-r" );
            // The Id is always "odds" followed by Name, and odds_Click looks the cell up again with "odds"
            // + Name. If the Id or Name format changes, both must change together.
            item.Id = "odds00" + i.ToString( "00" ) + ( j / 2 ).ToString( "00" );
            // The placeholder text puts the pair before the row, the reverse of Id and Name. For
            // row 3 and j = 5 (pair 2), the Id is odds000302, the Name is 000302 and the text is
            // od000203.
            item.InnerText = "od00" + ( j/2 ).ToString( "00" ) + i.ToString( "00" );
            item.Name = "00" + i.ToString( "00" ) + ( j/2 ).ToString ("00");
            // Only odds cells get the handler. The narrow cells and the leading cell are not
            // clickable.
            item.Click += new HtmlElementEventHandler( odds_Click );
          }

          target.AppendChild( item );
        }

        tbody.AppendChild( target );
      }

      //// 10以下なら打ち止め
      if ( SyussoTosu < 11 ) {
        // Ten or fewer runners fit in the first table, so no second table is built.
        return;
      }

      //// 改行を入れる
      HtmlElement element = this.m_Browser.webBrowser.Document.CreateElement( "br" );
      this.m_Browser.webBrowser.Document.Body.AppendChild( element );

      ////変わるのはこの部分
      //// 2個目以降のテーブル作成
      //// もっと大きいのは１
      item = this.m_Browser.webBrowser.Document.CreateElement( "table" );
      // This table has no th header row; it starts directly with the rank and other rows.
      item.Id = "RenTanOdds01";
      item.SetAttribute( "border", "0" );
      item.SetAttribute( "cellpadding", "0" );
      item.SetAttribute( "cellspacing", "0" );

      //// 改行を入れるかもしれないからtbodyを確保
      tbody = this.m_Browser.webBrowser.Document.CreateElement( "tbody" );
      item.AppendChild( tbody );
      
      //// マージ
      this.m_Browser.webBrowser.Document.Body.AppendChild( item );

      //// より大きい
      //// 頭
      target = this.m_Browser.webBrowser.Document.CreateElement( "tr" );
      target.Id = "TR_rank_axis01";

      // The header has runners - 9 cells: one narrow cell plus one per remaining pair. With 14
      // runners that is 5 cells over 4 pairs.
      for ( int i = 0; i < SyussoTosu - 10 + 1; i++ ) {
        item = this.m_Browser.webBrowser.Document.CreateElement( "td" );
        if ( i == 0 ) {
          item.SetAttribute( "width", "25" );
          item.SetAttribute( "classname", "b_left" );
        }
        else {
          item.SetAttribute( "width", "71" );
          item.SetAttribute( "colspan", "2" );
        }

        target.AppendChild( item );
      }
      tbody.AppendChild( target );

      //// 内部
      target = this.m_Browser.webBrowser.Document.CreateElement( "tr" );
      target.Id = "TR_other01";

      for ( int i = 0; i < SyussoTosu - 10 + 1; i++ ) {
        item = this.m_Browser.webBrowser.Document.CreateElement( "td" );
        item.SetAttribute( "width", "71" );

        if ( i == 0 ) {
          item.SetAttribute( "width", "25" );
          item.SetAttribute( "classname", "b_left" );
        }
        else {
          item.SetAttribute( "width", "71" );
          item.SetAttribute( "colspan", "2" );
        }

        target.AppendChild( item );
      }
      tbody.AppendChild( target );

      //// 組み合わせ作成
      for ( int i = 1; i <= SyussoTosu-1; i++ ) {
        //// 行
        target = this.m_Browser.webBrowser.Document.CreateElement( "tr" );
        // The row Ids use the 01 table prefix, so they never clash with the first table's
        // TR_odds00 rows.
        target.Id = "TR_odds01" + i.ToString( "00" );

        //// 先頭のみ
        //// 組番を作成
        if ( i == 1 ) {
          item = this.m_Browser.webBrowser.Document.CreateElement( "td" );
          item.SetAttribute( "width", "25" );
          item.SetAttribute( "rowspan", ( SyussoTosu - 1 ).ToString() );
          item.SetAttribute( "classname", "b_left" );

          target.AppendChild( item );
        }

        // The pair index restarts at 0 in this table. With 14 runners, j / 2 runs from 0 to 3, and
        // the table prefix 01 in the Id and Name keeps these cells apart from the first table's
        // pairs.
        for ( int j = 0; j < ( SyussoTosu - 10 ) * 2; j++ ) {
          item = this.m_Browser.webBrowser.Document.CreateElement( "td" );

          if ( j % 2 == 0 ) {
            ////  ＶＳ
            item.SetAttribute( "width", "19" );
            item.SetAttribute( "classname", "b_left" );
          }
          else {
            //// オッズ
            item.SetAttribute( "width", "52" );
            item.SetAttribute( "classname", "txt-r" );
            item.Id = "odds01" + i.ToString( "00" ) + ( j / 2 ).ToString( "00" );
            item.InnerText = "od01" + ( j / 2 ).ToString( "00" ) + i.ToString( "00" );
            item.Name = "01" + i.ToString( "00" ) + ( j / 2 ).ToString ("00");
            item.Click += new HtmlElementEventHandler( odds_Click );
          }

          target.AppendChild( item );
        }

        tbody.AppendChild( target );
      }
    }

    //// 小さい方見て取得
    protected string chose_wide( int number ) {
      int SyussoTosu = 0;
      int.TryParse( this.m_Odd.AllOddData.SyussoTosu, out SyussoTosu );

      // Returns a class name for 1-based position number, looked up in a table chosen by the
      // runner count. For 12 runners, number 5 gives returns[4], which is waku5.
      string[] returns = new string [ 18 ];

      switch ( SyussoTosu) {
        case 3:
          returns[0] = "";
          returns[1] = "waku2";
          returns[2] = "waku3";
          returns[3] = "";
          returns[4] = "";
          returns[5] = "";
          returns[6] = "";
          returns[7] = "";
          returns[8] = "";
          returns[9] = "";
          returns[10] = "";
          returns[11] = "";
          returns[12] = "";
          returns[13] = "";
          returns[14] = "";
          returns[15] = "";
          returns[16] = "";
          returns[17] = "";
          break;
        case 4:
          returns[0] = "";
          returns[1] = "waku2";
          returns[2] = "waku3"; 
          returns[3] = "waku4";
          returns[4] = "";
          returns[5] = "";
          returns[6] = "";
          returns[7] = "";
          returns[8] = "";
          returns[9] = "";
          returns[10] = "";
          returns[11] = "";
          returns[12] = "";
          returns[13] = "";
          returns[14] = "";
          returns[15] = "";
          returns[16] = "";
          returns[17] = "";
          break;
        case 5:
          returns[0] = "";
          returns[1] = "waku2";
          returns[2] = "waku3";
          returns[3] = "waku4";
          returns[4] = "waku5";
          returns[5] = "";
          returns[6] = "";
          returns[7] = "";
          returns[8] = "";
          returns[9] = "";
          returns[10] = "";
          returns[11] = "";
          returns[12] = "";
          returns[13] = "";
          returns[14] = "";
          returns[15] = "";
          returns[16] = "";
          returns[17] = "";
          break;
        case 6:
          returns[0] = "";
          returns[1] = "waku2";
          returns[2] = "waku3";
          returns[3] = "waku4";
          returns[4] = "waku5";
          returns[5] = "waku6";
          returns[6] = "";
          returns[7] = "";
          returns[8] = "";
          returns[9] = "";
          returns[10] = "";
          returns[11] = "";
          returns[12] = "";
          returns[13] = "";
          returns[14] = "";
          returns[15] = "";
          returns[16] = "";
          returns[17] = "";
          break;
        case 7:
          returns[0] = "";
          returns[1] = "waku2";
          returns[2] = "waku3";
          returns[3] = "waku4";
          returns[4] = "waku5";
          returns[5] = "waku6";
          returns[6] = "waku7";
          returns[7] = "";
          returns[8] = "";
          returns[9] = "";
          returns[10] = "";
          returns[11] = "";
          returns[12] = "";
          returns[13] = "";
          returns[14] = "";
          returns[15] = "";
          returns[16] = "";
          returns[17] = "";
          break;
        case 8:
          returns[0] = "";
          returns[1] = "waku2";
          returns[2] = "waku3";
          returns[3] = "waku4";
          returns[4] = "waku5";
          returns[5] = "waku6";
          returns[6] = "waku7";
          returns[7] = "waku8";
          returns[8] = "";
          returns[9] = "";
          returns[10] = "";
          returns[11] = "";
          returns[12] = "";
          returns[13] = "";
          returns[14] = "";
          returns[15] = "";
          returns[16] = "";
          returns[17] = "";
          break;
        case 9:
          returns[0] = "";
          returns[1] = "waku2";
          returns[2] = "waku3";
          returns[3] = "waku4";
          returns[4] = "waku5";
          returns[5] = "waku6";
          returns[6] = "waku7";
          returns[7] = "waku8";
          returns[8] = "waku8";
          returns[9] = "";
          returns[10] = "";
          returns[11] = "";
          returns[12] = "";
          returns[13] = "";
          returns[14] = "";
          returns[15] = "";
          returns[16] = "";
          returns[17] = "";
          break;
        case 10:
          returns[0] = "";
          returns[1] = "waku2";
          returns[2] = "waku3";
          returns[3] = "waku4";
          returns[4] = "waku5";
          returns[5] = "waku6";
          returns[6] = "waku7";
          returns[7] = "waku7";
          returns[8] = "waku8";
          returns[9] = "waku8";
          returns[10] = "";
          returns[11] = "";
          returns[12] = "";
          returns[13] = "";
          returns[14] = "";
          returns[15] = "";
          returns[16] = "";
          returns[17] = "";
          break;
        case 11:
          returns[0] = "";
          returns[1] = "waku2";
          returns[2] = "waku3";
          returns[3] = "waku4";
          returns[4] = "waku5";
          returns[5] = "waku6";
          returns[6] = "waku6";
          returns[7] = "waku7";
          returns[8] = "waku7";
          returns[9] = "waku8";
          returns[10] = "waku8";
          returns[11] = "";
          returns[12] = "";
          returns[13] = "";
          returns[14] = "";
          returns[15] = "";
          returns[16] = "";
          returns[17] = "";
          break;
        case 12:
          returns[0] = "";
          returns[1] = "waku2";
          returns[2] = "waku3";
          returns[3] = "waku4";
          returns[4] = "waku5";
          returns[5] = "waku5";
          returns[6] = "waku6";
          returns[7] = "waku6";
          returns[8] = "waku7";
          returns[9] = "waku7";
          returns[10] = "waku8";
          returns[11] = "waku8";
          returns[12] = "";
          returns[13] = "";
          returns[14] = "";
          returns[15] = "";
          returns[16] = "";
          returns[17] = "";
          break;
        case 13:
          returns[0] = "";
          returns[1] = "waku2";
          returns[2] = "waku3";
          returns[3] = "waku4";
          returns[4] = "waku4";
          returns[5] = "waku5";
          returns[6] = "waku5";
          returns[7] = "waku6";
          returns[8] = "waku6";
          returns[9] = "waku7";
          returns[10] = "waku7";
          returns[11] = "waku8";
          returns[12] = "waku8";
          returns[13] = "";
          returns[14] = "";
          returns[15] = "";
          returns[16] = "";
          returns[17] = "";
          break;
        case 14:
          returns[0] = "";
          returns[1] = "waku2";
          returns[2] = "waku3";
          returns[3] = "waku3";
          returns[4] = "waku4";
          returns[5] = "waku4";
          returns[6] = "waku5";
          returns[7] = "waku5";
          returns[8] = "waku6";
          returns[9] = "waku6";
          returns[10] = "waku7";
          returns[11] = "waku7";
          returns[12] = "waku8";
          returns[13] = "waku8";
          returns[14] = "";
          returns[15] = "";
          returns[16] = "";
          returns[17] = "";
          break;
        case 15:
          returns[0] = "";
          returns[1] = "waku2";
          returns[2] = "waku2";
          returns[3] = "waku3";
          returns[4] = "waku3";
          returns[5] = "waku4";
          returns[6] = "waku4";
          returns[7] = "waku5";
          returns[8] = "waku5";
          returns[9] = "waku6";
          returns[10] = "waku6";
          returns[11] = "waku7";
          returns[12] = "waku7";
          returns[13] = "waku8";
          returns[14] = "waku8";
          returns[15] = "";
          returns[16] = "";
          returns[17] = "";
          break;
        case 16:
          returns[0] = "";
          returns[1] = "";
          returns[2] = "waku2";
          returns[3] = "waku2";
          returns[4] = "waku3";
          returns[5] = "waku3";
          returns[6] = "waku4";
          returns[7] = "waku4";
          returns[8] = "waku5";
          returns[9] = "waku5";
          returns[10] = "waku6";
          returns[11] = "waku6";
          returns[12] = "waku7";
          returns[13] = "waku7";
          returns[14] = "waku8";
          returns[15] = "waku8";
          returns[16] = "";
          returns[17] = "";
          break;
        case 17:
          returns[0] = "";
          returns[1] = "";
          returns[2] = "waku2";
          returns[3] = "waku2";
          returns[4] = "waku3";
          returns[5] = "waku3";
          returns[6] = "waku4";
          returns[7] = "waku4";
          returns[8] = "waku5";
          returns[9] = "waku5";
          returns[10] = "waku6";
          returns[11] = "waku6";
          returns[12] = "waku7";
          returns[13] = "waku7";
          returns[14] = "waku8";
          returns[15] = "waku8";
          returns[16] = "waku8";
          returns[17] = "";
          break;
        case 18:
          returns[0] = "";
          returns[1] = "";
          returns[2] = "waku2";
          returns[3] = "waku2";
          returns[4] = "waku3";
          returns[5] = "waku3";
          returns[6] = "waku4";
          returns[7] = "waku4";
          returns[8] = "waku5";
          returns[9] = "waku5";
          returns[10] = "waku6";
          returns[11] = "waku6";
          returns[12] = "waku7";
          returns[13] = "waku7";
          returns[14] = "waku7";
          returns[15] = "waku8";
          returns[16] = "waku8";
          returns[17] = "waku8";
          break;
      }

      // number must be from 1 to 18 or indexing throws. For runner counts outside 3 to 18 no case
      // fills the array, so the result is null.
      return returns[number - 1];
    }

    /// <summary>
    /// Fixed lookup for positions 1 to 8. Position 1 gives an empty string and any other gives waku
    /// followed by the number. Numbers outside 1 to 8 throw.
    /// </summary>
    protected string chose_rank( int number ) {
      string[] returns = new string[8];
      returns[0] = "";
      returns[1] = "waku2";
      returns[2] = "waku3";
      returns[3] = "waku4";
      returns[4] = "waku5";
      returns[5] = "waku6";
      returns[6] = "waku7";
      returns[7] = "waku8";

      return returns[number - 1];
    }

    protected string createodds( string text ) {
      int keta;
      // Only numeric text is changed. Any other text, such as a status word, is returned as it is.
      if ( int.TryParse( text, out keta ) ) {
        string increment;
        //// 0.0対応
        if ( keta != 0 ) {
          increment = text.TrimStart( '0' );
          // Leading zeros are removed, then a decimal point goes before the last digit, so 0123
          // becomes 12.3.
          increment = increment.Insert( increment.Length - 1, "." );
        }
        else {
          increment = "0.0";
        }

        return increment;
      } 
        
      return text;
    }

    protected string createsemiquote( string text ) {
      long keta;
      if ( long.TryParse( text, out keta ) ) {
        // Leading zeros drop out and thousands separators of the current culture are added.
        // 0012345 becomes 12,345 where the separator is a comma.
        return keta.ToString( "#,##0" );
      }

      return text;
    }

    protected string trimtext ( string text ) {
      int keta;
      if ( int.TryParse( text, out keta ) ) {
        // Only leading zeros are removed, so 007 becomes 7, while an all-zero value becomes an
        // empty string.
        return text.TrimStart( '0' );
      }

      return text;
    }

    protected void basecollect()
    {
      // The checks run in this order, so missing win data shows 未発表 even when the race state is
      // 50.
      if ( this.m_Odd.AllOddData.Tansyo == null ) {
        this.timeLabel.Text = "未発表";
        return;
      }

      //// 最終オッズ
      if ( this.m_Odd.raceState.Equals( "50" ) ) {
        // Race state 50 shows 確定 instead of a time.
        this.timeLabel.Text = "確定";
        return;
      }

      // Hour and minute are joined as they are stored, with no padding added here.
      this.timeLabel.Text = this.m_Odd.AllOddData.OfficialDateTime.Ji + ":" +
                     this.m_Odd.AllOddData.OfficialDateTime.Fun + "時点";
    }

    //// 各チェックボックスに対応するアクション
    protected void odds_Click(object sender, HtmlElementEventArgs e) {
      object[] countdata = new object[1];
      HtmlElement item = (HtmlElement)sender;
      // The cell is ignored if it has no text or contains 取消.
      if ( item == null || string.IsNullOrEmpty( item.InnerText ) || item.InnerText.Contains( "取消" ) ) {
        ////ここでこのメソッド抜きかつ終了
        return;
      }

      //// 空白系も抜きしますねん
      if ( string.IsNullOrEmpty( item.InnerText.Trim() ) ) {
        ////ここでこのメソッド抜きかつ終了
        return;
      }

      // In bracket list mode a cell whose text is not a number is ignored.
      if ( this.m_dispShikibetu == ClassConst.SikibetuType.bracket && 
           this.m_dispType == OddConst.OddHousikiType.list ) {

        float target = 0;
        if ( float.TryParse( item.InnerText, out target ) == false ) {
          return;
        }
      }
      
      //// 動作
      countdata[0] = (object)item.Name;
      // For quiPlace, the lowodds cell with the same Name must have text, and the page script
      // WideSelected is called. In all other modes the odds cell found by "odds" + Name is checked
      // and Selected is called.
      if ( this.m_dispShikibetu == ClassConst.SikibetuType.quiPlace ) {
        //// こちらの条件は下側のオッズが存在しなければ動かない
        if ( string.IsNullOrEmpty( this.m_Browser.webBrowser.Document.GetElementById( "lowodds" + item.Name ).InnerText.Trim() ) ) {
          ////ここでこのメソッド抜きかつ終了
          return;
        }

        this.m_Browser.webBrowser.Document.InvokeScript( "WideSelected", countdata );
      }
      else {
        if ( string.IsNullOrEmpty( this.m_Browser.webBrowser.Document.GetElementById( "odds" + item.Name ).InnerText.Trim() ) ) {
          ////ここでこのメソッド抜きかつ終了
          return;
        }

        this.m_Browser.webBrowser.Document.InvokeScript( "Selected", countdata );
      }

      //// 識別
      string strWareKumi = item.GetAttribute( "Mycomb" );

      // Each click toggles the cell's Mycomb value. A first click adds it and a second removes it,
      // so a value is never held twice.
      if ( this.m_dispPages.Contains( strWareKumi ) ) {
        this.m_dispPages.Remove( strWareKumi );
      }
      else {
        this.m_dispPages.Add( strWareKumi );
      }

      // The button is enabled whenever either win/combination picks or place picks exist.
      if ( this.m_dispPages.Count == 0 && this.m_dispTimes.Count == 0 ) {
        this.rad_Combination.Enabled = false;
      }
      else {
        this.rad_Combination.Enabled = true;
      }
    }

    /// <summary>
    /// Win cell click. Picks are kept in m_dispPages, the same list used for ordinary combinations.
    /// </summary>
    private void tan_Click(object sender, HtmlElementEventArgs e) {
      object[] countdata = new object [ 1 ];
      HtmlElement item = (HtmlElement)sender;
      if ( item == null || string.IsNullOrEmpty( item.InnerText ) || item.InnerText.Contains( "取消" ) ) {
        ////ここでこのメソッド抜きかつ終了
        return;
      }

      //// 空白系も抜きしますねん
      if ( string.IsNullOrEmpty( item.InnerText.Trim() ) ) {
        ////ここでこのメソッド抜きかつ終了
        return;
      }

      //// 動作
      countdata[0] = (object)item.Name;
      // Uses the same guards as odds_Click but skips the lowodds and odds lookups and calls
      // TansyoSelected.
      this.m_Browser.webBrowser.Document.InvokeScript( "TansyoSelected", countdata );

      //// 識別
      string strWareKumi = item.GetAttribute( "Mycomb" );

      if ( this.m_dispPages.Contains( strWareKumi ) ) {
        this.m_dispPages.Remove( strWareKumi );
      }
      else {
        this.m_dispPages.Add( strWareKumi );
      }

      if ( this.m_dispPages.Count == 0 && this.m_dispTimes.Count == 0 ) {
        this.rad_Combination.Enabled = false;
      }
      else {
        this.rad_Combination.Enabled = true;
      }
    }

    /// <summary>
    /// Place cell click. Picks are kept in m_dispTimes so that HandlePurchaseButtonMouseClick can submit them as place bets.
    /// </summary>
    private void fukuOdds_Click(object sender, HtmlElementEventArgs e) {
      object[] countdata = new object[1];
      HtmlElement item = (HtmlElement)sender;
      // A text containing a dash is allowed only when it is the dash alone. Any longer text with a
      // dash is ignored.
      if ( item == null ||             
           string.IsNullOrEmpty( item.InnerText ) ||
           item.InnerText.Contains( "取消" ) ||
           ( item.InnerText.Contains( "-" ) && item.InnerText.Length != 1 ) ) {
        ////ここでこのメソッド抜きかつ終了
        return;
      }

      //// 空白系も抜きしますねん
      if ( string.IsNullOrEmpty( item.InnerText.Trim() ) ) {
        ////ここでこのメソッド抜きかつ終了
        return;
      }

      //// 複勝-でのパターンかつ取消
      if ( item.InnerText.Contains( "-" ) ) {
        // For a lone dash, the matching lowodds cell decides. It must hold text that is not blank
        // and not 取消.
        HtmlElement hikyaku = this.m_Browser.webBrowser.Document.GetElementById( "lowodds" + item.Name );

        if ( string.IsNullOrEmpty( hikyaku.InnerText ) || hikyaku.InnerText.Contains( "取消" ) ) {
          ////ここでこのメソッド抜きかつ終了
          return;
        }

        //// 空白系も抜きしますねん
        if ( string.IsNullOrEmpty( hikyaku.InnerText.Trim() ) ) {
          ////ここでこのメソッド抜きかつ終了
          return;
        }
      }

      //// 動作
      countdata[0] = (object)item.Name;
      this.m_Browser.webBrowser.Document.InvokeScript( "HukusyoSelected", countdata );

      //// 識別
      string strWareKumi = item.GetAttribute( "Mycomb" );

      // Place picks toggle in m_dispTimes, separately from m_dispPages, but they feed the same
      // button state.
      if ( this.m_dispTimes.Contains( strWareKumi ) ) {
        this.m_dispTimes.Remove( strWareKumi );
      }
      else {
        this.m_dispTimes.Add( strWareKumi );
      }

      if ( this.m_dispPages.Count == 0 && this.m_dispTimes.Count == 0 ) {
        this.rad_Combination.Enabled = false;
      }
      else {
        this.rad_Combination.Enabled = true;
      }
    }

    private void AxisHorseComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      // The text of the selected item decides what is parsed. For trio and trifecta list modes it
      // must start with two digits.
      ComboBox fixedItem = (ComboBox)sender;

      // Trio list mode rebuilds its table from the first two characters. Trifecta list mode also
      // reads the frame from the first character of Cmb_NumberX, converted by CMN.vrWtoS. Any
      // other mode falls back to SetTable.
      if ( this.m_dispShikibetu == ClassConst.SikibetuType.trio &&
           this.m_dispType == OddConst.OddHousikiType.list ) {

        //// 順位取得
        string lowText = ( (string)fixedItem.SelectedItem ).Substring( 0, 2 );

        this.SetSanrenpukuTable( int.Parse( lowText ) );
      }
      else if ( this.m_dispShikibetu == ClassConst.SikibetuType.trifecta &&
                this.m_dispType == OddConst.OddHousikiType.list ) {

        //// 順位取得
        string highText = ( (string)fixedItem.SelectedItem ).Substring( 0, 2 );

        //// 枠取得
        string lowText = ( (string)this.Cmb_NumberX.SelectedItem ).Substring( 0, 1 );

        //// 枠ごとは上記の枠設定初期化を読む
        this.SetSanrentanTable( int.Parse( highText ), int.Parse( CMN.vrWtoS( lowText ) ) );
      }
      else {
        ////人気指定初期化
        this.SetTable();
      }

      ////// テーブルを差し替える
      if ( this.m_isTimerStop ) {
        // The table is rebuilt above either way, but the document is swapped in and the page
        // layout set only while m_isTimerStop is true.
        this.ChangeDocument();

        //// 動作エリア
        if ( this.m_dispType != OddConst.OddHousikiType.list ) {
          // Outside list mode the item must be two numbers separated by ～. For 01～06, high - low +
          // 1 gives 6.
          string[] temp = ((string)fixedItem.SelectedItem).Split('～');
          int low = int.Parse(temp[0]);
          int high = int.Parse(temp[1]);

          this.SetPageLayout(high - low + 1);
        }
      }
    }

    /// <summary>
    /// Frame selector change. It acts only for trifecta in list mode, and it reads the rank from Cmb_NumberXY
    /// and the frame from the first character of the selected item.
    /// </summary>
    private void RankComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      //// ここは３連単の一覧じゃない場合は処理なし
      if ( this.m_dispShikibetu != ClassConst.SikibetuType.trifecta ) {
        // Unlike the handler above, this one always calls ChangeDocument, whatever m_isTimerStop
        // is.
        return;
      }

      if ( this.m_dispType != OddConst.OddHousikiType.list ) {
        return;
      }

      //// オブジェクト待避
      ComboBox fixedItem = (ComboBox)sender;

      //// 順位取得
      string highText = ((string)this.Cmb_NumberXY.SelectedItem).Substring(0, 2);

      //// 枠取得
      string lowText = ((string)fixedItem.SelectedItem).Substring(0, 1);

      //// 枠ごとは上記の枠設定初期化を読む
      this.SetSanrentanTable( int.Parse( highText ), int.Parse( CMN.vrWtoS( lowText ) ) );

      ////// テーブルを差し替える
      this.ChangeDocument();
    }

    //// ボタン監視
    public virtual void OddWindow_MouseMove(object sender, MouseEventArgs e) {
      //// だせる場所
      if ( e.Location.X >= OddConst.TateCautionLabelArea.X ) {
        // All four edges of TateCautionLabelArea count as inside, so the right and bottom edges
        // show the hand cursor too.
        if ( e.Location.Y >= OddConst.TateCautionLabelArea.Y ) {
          if ( e.Location.X <= OddConst.TateCautionLabelArea.X + OddConst.TateCautionLabelArea.Width ) {
            if ( e.Location.Y <= OddConst.TateCautionLabelArea.Y + OddConst.TateCautionLabelArea.Height ) {
              System.Windows.Forms.Cursor.Current = CMN.curHand;
              return;
            }
          }
        }
      }

      ////だせない場所
      Cursor.Current = Cursors.Default;
    }

    public virtual void OddWindow_MouseClick(object sender, MouseEventArgs e) {
      //// 出せる場所
      if ( e.Location.X >= OddConst.TateCautionLabelArea.X ) {
        if ( e.Location.Y >= OddConst.TateCautionLabelArea.Y ) {
          if ( e.Location.X <= OddConst.TateCautionLabelArea.X + OddConst.TateCautionLabelArea.Width ) {
            if ( e.Location.Y <= OddConst.TateCautionLabelArea.Y + OddConst.TateCautionLabelArea.Height ) {
              //// 表示
              Form chk = new AlertWindow( 2 );
              // The same inclusive bounds as the mouse-move check. The alert is modal and owned by
              // this control, so the method blocks until it is closed.
              chk.StartPosition = FormStartPosition.CenterParent;
              chk.ShowDialog( this );
            }
          }
        }
      }
    }

    private void OddReNewButton_MouseClick(object sender, MouseEventArgs e) {
      // While rad_Fuku.Limit is set, refreshing does nothing.
      if ( rad_Fuku.Limit ) {
        return;
      }

      //// BGW停止を入れておかないと同期関連でバグる
      if ( this.m_bkDisp != null && this.m_bkDisp.IsBusy ) {
        // CancelAsync only requests cancellation and does not wait, so the worker may still be
        // running when new data is fetched below.
        this.m_bkDisp.CancelAsync();
      }
      
      //// データがからだったら飛ばす
      OddDataClass chk = this.getData();
      // If getData returns null, the current m_Odd and the table stay as they are.
      if ( chk == null ) {
        return;
      }
      
      //// 差し替え
      this.m_Odd = chk;

      //// 存在するなら再描画
      this.SetOddsTable();
    }

    private void OddReNewButton_CheckedChanged(object sender, EventArgs e) {
      // Any change to the checked state clears rad_Fuku.
      this.rad_Fuku.Checked = false;
    }

    private void OddReNewButton_MouseEnter(object sender, EventArgs e) {
      //// マウス位置にちょびっとづれた場所に表示
      if ( rad_Fuku.Limit ) {
        // The alert is centred under the cursor, 24 pixels below it. With the cursor at X 10 and
        // an alert 200 wide, Left becomes -90 and is clamped to 6 below.
        m_Alert.Location = new System.Drawing.Point( Cursor.Position.X - m_Alert.Width/ 2, Cursor.Position.Y + 24 );

        //// マウス位置が左側のモニタでおかしくなるから補正
        if ( m_Alert.Left < 0 ) {
          m_Alert.Left = 6;
        }

        //// マウス位置が一番右側で右だけ足らなくなったときを補正
        if ( m_Alert.Left + m_Alert.Width > Screen.PrimaryScreen.WorkingArea.Width ) {
          // Only the primary screen's working area is checked, so the alert is kept 6 pixels
          // inside its right edge.
          m_Alert.Left = Screen.PrimaryScreen.WorkingArea.Width - m_Alert.Width - 6;
        }

        //// マウス位置が一番下側でしたが足らなくなったときを補正
        if ( m_Alert.Top + m_Alert.Height > Screen.PrimaryScreen.WorkingArea.Height ) {
          // If the alert would run past the bottom, it is placed 24 pixels above the cursor
          // instead.
          m_Alert.Top = Cursor.Position.Y - m_Alert.Height - 24;
        }

        //// 位置はマニュアル
        m_Alert.StartPosition = FormStartPosition.Manual;

        //// 表示
        m_Alert.Show( this );
      }
    }

    //// フォーム外に出たら隠す
    private void AnyMouseLeaveHander(object sender, EventArgs e) {
      if ( this.m_Alert != null && this.m_Alert.IsDisposed == false ) {
        // Hiding instead of closing keeps the same form instance, which MouseEnter reuses and
        // shows again.
        this.m_Alert.Hide();
      }
    }

    /// <summary>
    /// Builds the purchase list. Each entry in m_dispPages is split into legs of two-digit horse numbers, so
    /// "010203" gives 01, 02 and 03. For frame quinella the entry is split into single-digit frames
    /// instead. There can be at most three legs.
    /// </summary>
    private void HandlePurchaseButtonMouseClick(object sender, MouseEventArgs e) {
      // The entries are built from m_dispPages, plus place picks in win mode. If both lists are
      // empty, the purchase window is still created with an empty list.
      List<CommonKaimeData> combList = new List<CommonKaimeData>();

      // Each entry is expected to be at most 6 characters with an even length, or at most 3 frame
      // digits in bracket mode. A fourth leg would index beyond the three lists, and an odd
      // trailing character fails in Substring.
      for ( int i = 0; i < this.m_dispPages.Count; i ++ ) {
        //// 配列を用意
        List<string>[] tempst = new List<string>[3];
        tempst[0] = new List<string>();
        tempst[1] = new List<string>();
        tempst[2] = new List<string>();
        
        if ( this.m_dispShikibetu != ClassConst.SikibetuType.bracket ) {
          //// 馬番にかかる字句含めて解析
          for ( int j = 0, k = 0; j < this.m_dispPages[i].Length; j+=2, k++ ) {
            // Leg k gets exactly one value, so each CommonKaimeData holds one fixed combination.
            tempst[k].Add( this.m_dispPages[i].Substring( j, 2 ) );
          }
        }
        else {
          //// 枠順だったら
          for ( int j = 0, k = 0; j < this.m_dispPages[i].Length; j++, k++ ) {
            // In bracket mode each character is one frame, so 12 gives the legs 1 and 2.
            tempst[k].Add( this.m_dispPages[i].Substring( j, 1 ) );
          }
        }
        
        ////完成
        CommonKaimeData tempck = new CommonKaimeData( this.m_dispShikibetu, ClassConst.HousikiType.normal, ClassConst.NagasiType.none, tempst  );
        
        ////リストアップ
        combList.Add( tempck );
      }

      //// 単勝のときは複勝分も加算
      if ( this.m_dispShikibetu == ClassConst.SikibetuType.win ) {
        // Each place pick becomes its own show entry with a single leg, added after all the win
        // entries.
        for ( int i = 0; i < this.m_dispTimes.Count; i++ ) {
          //// 配列を用意
          List<string>[] tempst = new List<string>[3];
          tempst[0] = new List<string>();
          tempst[1] = new List<string>();
          tempst[2] = new List<string>();

          //// ここは１頭のみの扱い
          tempst[0].Add( this.m_dispTimes[i] );

          ////完成
          CommonKaimeData tempck = new CommonKaimeData( ClassConst.SikibetuType.show, ClassConst.HousikiType.normal, ClassConst.NagasiType.none, tempst );

          ////リストアップ
          combList.Add( tempck );
        }
      }
      
      ////識別Type別割振り
      ICreateWindow cw = CreatePurchaseWindow.GetInstance(new PurchaseSearchCondition(CMN.GmemRaceId, combList));

      ////生成
      this.m_TotalControl.CreateWindow(cw);
    }

    private void PurchaseButton_CheckedChanged(object sender, EventArgs e) {
      // Any change to the checked state clears rad_Combination.
      this.rad_Combination.Checked = false;
    }

    protected override void Dispose(bool disposing) {
      // Designer-created components are released only when disposing from code, not from the
      // finalizer path.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
