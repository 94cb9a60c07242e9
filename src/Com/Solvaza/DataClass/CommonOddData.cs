/*
 * Parses one fixed-width odds record, from a byte array or a BinaryReader, into nested structs and
 * renders it as a numbered, labelled text listing. R5 drives the read: its SetData sizes the odds
 * arrays, then calls SetData on the header, the race ID, the announcement time and every odds
 * element in file order. Each field takes a fixed byte count, decoded from code page 932 by
 * GetString. Read order is the byte layout, so fields cannot be reordered without shifting every
 * later value. ToString walks the same structure, formatting each value through the shared format
 * strings and tabAlign, which pads labels to a common byte width.
 */
using System;
using System.Text;
using System.IO;
using System.Linq;

namespace Com.Solvaza.DataClass
{
    /// <summary>
    /// オッズ情報用データ
    /// </summary>
    public class CommonOddData
    {
        #region 固定部 レコードヘッダ定義

        /// <summary>
        /// Leading 13 bytes of a record: a 4-byte record type, a 1-byte data category and an 8-byte
        /// YMD creation date, read in that order.
        /// </summary>
        public struct RecordHeader
        {
            /// <summary>レコード種別ID </summary>
            public string RecordSyubetsu;
            /// <summary>データ区分 </summary>
            public string DataKubun;
            /// <summary>データ作成年月日 </summary>
            public YMD CreateDate;

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="input">入力データ</param>
            public void SetData(byte[] input)
            {
                // Wraps the array in a fresh reader positioned at offset 0, so a header can be
                // parsed on its own. Bytes past the 13 it needs are ignored. If the array is
                // shorter, ReadBytes returns fewer bytes and the later fields come out short or
                // empty instead of throwing.
                using (MemoryStream ms = new MemoryStream(input))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        // Delegates to the reader overload, which assigns this instance's fields,
                        // so the struct must be called through a variable, not a temporary copy.
                        SetData(br);
                    }
                }
            }

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="br">入力データ</param>
            public void SetData(BinaryReader br)
            {
                // Each GetString call advances the reader by exactly its byte count, so these
                // three reads must stay in this order to line up with the layout.
                RecordSyubetsu = GetString(br, 4);
                DataKubun = GetString(br, 1);
                // CreateDate is a field, so SetData fills it in place. If it were turned into a
                // property, the call would update a copy that is then discarded.
                CreateDate.SetData(br);
            }

            /// <summary>
            /// Produces the lines numbered 1 to 3. R5.ToString places this text first, and RaceID
            /// continues the numbering from 4.
            /// </summary>
            public override string ToString()
            {                
                StringBuilder sb = new StringBuilder();
                // With stFromatLine each line reads the number right-aligned in two columns, a
                // dot, the label padded by tabAlign, then the value in 【】 and CRLF.
                sb.AppendFormat(stFromatLine,
                    1,
                    tabAlign("レコード種別ID"),
                    RecordSyubetsu
                    );
                sb.AppendFormat(stFromatLine,
                    2,
                    tabAlign("データ区分"),
                    DataKubun
                    );
                // CreateDate is boxed and formatted through YMD.ToString, so the date appears as
                // its eight raw characters with no separators.
                sb.AppendFormat(stFromatLine,
                    3,
                    tabAlign("データ作成年月日"),
                    CreateDate
                    );
                return sb.ToString();
            }

        }
        #region サブ定義

        /// <summary>変換防止</summary>
        public struct YMD
        {
            /// <summary>
            /// Four-, two- and two-byte text parts, kept exactly as read, with no parsing or range
            /// check.
            /// </summary>
            public string Nen;
            public string Tsuki;
            public string Hi;

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="input">入力データ</param>
            public void SetData(byte[] input)
            {
                // Same wrapper as the header's: it reads from offset 0 and needs 8 bytes for all
                // three parts.
                using (MemoryStream ms = new MemoryStream(input))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        SetData(br);
                    }
                }
            }

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="br">入力データ</param>
            public void SetData(BinaryReader br)
            {
                // Reads 8 bytes in year, month, day order, matching the order ToString joins them.
                Nen = GetString(br, 4);
                Tsuki = GetString(br, 2);
                Hi = GetString(br, 2);
            }

            /// <summary>
            /// Plain concatenation, so the output is as long as what was read: 8 characters for a
            /// full record, fewer if the input ran short.
            /// </summary>
            public override string ToString()
            {
                return Nen + Tsuki + Hi;
            }
        }

        /// <summary>
        /// Eight bytes as four two-byte parts, read and concatenated in month, day, hour, minute
        /// order. R5 uses it for the announcement time.
        /// </summary>
        public struct MDHM
        {
            public string Tsuki;
            public string Hi;
            public string Ji;
            public string Fun;

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="input">入力データ</param>
            public void SetData(byte[] input)
            {
                using (MemoryStream ms = new MemoryStream(input))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        SetData(br);
                    }
                }
            }

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="br">入力データ</param>
            public void SetData(BinaryReader br)
            {
                // The four reads must stay in this order, since ToString rebuilds the value by
                // concatenating the fields in the same sequence.
                Tsuki = GetString(br, 2);
                Hi = GetString(br, 2);
                Ji = GetString(br, 2);
                Fun = GetString(br, 2);
            }

            /// <summary>
            /// Joins the parts with no separators, so the result mirrors the 8 bytes as they
            /// appeared in the record.
            /// </summary>
            public override string ToString()
            {
                return Tsuki + Hi + Ji + Fun;
            }

        }
        #endregion

        #endregion

        #region 固定部 レースID定義

        /// <summary>
        /// The 16 bytes after the record header: 4 + 4 + 2 + 2 + 2 + 2, all kept as raw text.
        /// </summary>
        public struct RaceID
        {
            /// <summary>開催年 </summary> 
            public string KaisaiNen;
            /// <summary>開催月日 </summary>  
            public string KaisaiTsukiHi;
            /// <summary>競馬場コード </summary>  
            public string JyoCD;
            /// <summary>開催回[第N回] </summary>  
            public string Kaiji;
            /// <summary>開催日目[N日目] </summary>  
            public string Nichiji;
            /// <summary>レース番号 </summary>  
            public string RaceNum;

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="input">入力データ</param>
            public void SetData(byte[] input)
            {
                // Standalone parse from offset 0; needs 16 bytes for every field to be filled.
                using (MemoryStream ms = new MemoryStream(input))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        SetData(br);
                    }
                }
            }

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="br">入力データ</param>
            public void SetData(BinaryReader br)
            {
                // The read order is the byte order of the race ID, so moving any line shifts the
                // values of all later fields.
                KaisaiNen = GetString(br, 4);
                KaisaiTsukiHi = GetString(br, 4);
                JyoCD = GetString(br, 2);
                Kaiji = GetString(br, 2);
                Nichiji = GetString(br, 2);
                RaceNum = GetString(br, 2);
            }

            /// <summary>
            /// Continues the numbered listing at 4 through 9, after RecordHeader's 1 to 3.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat(stFromatLine,
                    4,
                    tabAlign("開催年"),
                    KaisaiNen
                    );
                sb.AppendFormat(stFromatLine,
                    5,
                    tabAlign("開催月日"),
                    KaisaiTsukiHi
                    );
                sb.AppendFormat(stFromatLine,
                    6,
                    tabAlign("競馬場コード"),
                    JyoCD
                    );
                sb.AppendFormat(stFromatLine,
                    7,
                    tabAlign("開催回"),
                    Kaiji
                    );
                sb.AppendFormat(stFromatLine,
                    8,
                    tabAlign("開催日目"),
                    Nichiji
                    );
                sb.AppendFormat(stFromatLine,
                    9,
                    tabAlign("レース番号"),
                    RaceNum
                    );
                return sb.ToString();
            }
        }
        #endregion

        #region 投票単位毎固定情報指定 

        /// <summary>
        /// The whole odds record. The fixed part is 50 bytes: 13 header, 16 race ID, 8 time, 2 + 2
        /// counts and nine 1-byte flags. The odds blocks take 104,924 bytes, the eight 11-byte
        /// totals 88, and the terminator 2, for 105,064 bytes in all. Because R5 is a struct
        /// holding array references, a copy of an R5 shares its odds arrays with the original.
        /// </summary>
        public struct R5
        {
            /// <summary>レコードヘッダ </summary>  
            public RecordHeader Header;
            /// <summary>レースID </summary>  
            public RaceID ID;
            /// <summary>発表月日時分 </summary>
            public MDHM OfficialDateTime;
            /// <summary>登録頭数 </summary> 
            public string TorokuTosu;
            /// <summary>出走頭数 </summary> 
            public string SyussoTosu;
            /// <summary>単勝発売フラグ </summary> 
            public string Tansyo;
            /// <summary>複勝発売フラグ </summary> 
            public string Fukusyo;
            /// <summary>枠連発売フラグ </summary> 
            public string Wakuren;
            /// <summary>馬連発売フラグ </summary> 
            public string Umaren;
            /// <summary>ワイド発売フラグ </summary> 
            public string Wide;
            /// <summary>馬単発売フラグ </summary> 
            public string Umatan;
            /// <summary>三連複発売フラグ </summary> 
            public string Sanrenfuku;
            /// <summary>三連単発売フラグ </summary> 
            public string Sanrentan;
            /// <summary>複勝着払いキー </summary> 
            public string FukusyoChakubarai;
            /// <summary>単勝オッズ </summary>
            public OddsTansyo[] TansyoOdds;
            /// <summary>複勝オッズ </summary>
            public OddsFukusyo[] FukusyoOdds;
            /// <summary>枠連オッズ </summary>
            public OddsWakuren[] WakurenOdds;
            /// <summary>馬連オッズ </summary>
            public OddsUmaren[] UmarenOdds;
            /// <summary>ワイドオッズ </summary>
            public OddsWide[] WideOdds;
            /// <summary>馬単オッズ </summary>
            public OddsUmatan[] UmatanOdds;
            /// <summary>三連複オッズ </summary>
            public OddsSanrenfuku[] SanrenfukuOdds;
            /// <summary>三連単オッズ </summary>
            public OddsSanrentan[] SanrentanOdds;
            /// <summary>単勝票数合計 </summary>  
            public string TansyoHyosu;
            /// <summary>複勝票数合計 </summary>  
            public string FukusyoHyosu;
            /// <summary>枠連票数合計 </summary>  
            public string WakurenHyosu;
            /// <summary>馬連票数合計 </summary>  
            public string UmarenHyosu;
            /// <summary>ワイド票数合計 </summary>  
            public string WideHyosu;
            /// <summary>馬単票数合計 </summary>  
            public string UmatanHyosu;
            /// <summary>三連複票数合計 </summary>  
            public string SanrenfukuHyosu;
            /// <summary>三連単票数合計 </summary>  
            public string SanrentanHyosu;
            /// <summary>レコード区切り </summary> 
            public string RecordEnd;

            /// <summary>
            /// Array.Resize allocates a new array when the field is null and does nothing when the
            /// length already matches. Repeated SetData calls therefore reuse the same arrays and
            /// overwrite every element. Each size here must equal the matching loop bound plus one
            /// in SetData and ToString.
            /// </summary>
            private void ArrayCreate()
            {
                Array.Resize(ref TansyoOdds, 28);
                Array.Resize(ref FukusyoOdds, 28);
                Array.Resize(ref WakurenOdds, 36);
                Array.Resize(ref UmarenOdds, 153);
                Array.Resize(ref WideOdds, 153);
                Array.Resize(ref UmatanOdds, 306);
                Array.Resize(ref SanrenfukuOdds, 816);
                Array.Resize(ref SanrentanOdds, 4896);
            }

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="input">入力データ</param>
            public void SetData(byte[] input)
            {
                // Standalone parse from offset 0; a complete record needs 105,064 bytes, and
                // shorter input leaves the trailing fields short or empty.
                using (MemoryStream ms = new MemoryStream(input))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        SetData(br);
                    }
                }
            }

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="br">入力データ</param>
            public void SetData(BinaryReader br)
            {
                // Must run before the loops, which index the arrays by position. It is also why
                // ToString depends on SetData having run first, since the arrays start out null.
                ArrayCreate();
                // Header, ID and OfficialDateTime are fields, so their SetData calls fill them in
                // place. Together they consume the first 37 bytes.
                Header.SetData(br);
                ID.SetData(br);
                OfficialDateTime.SetData(br);
                // Two 2-byte counts, then nine 1-byte flags, bringing the fixed part to 50 bytes.
                TorokuTosu = GetString(br, 2);
                SyussoTosu = GetString(br, 2);
                Tansyo = GetString(br, 1);
                Fukusyo = GetString(br, 1);
                Wakuren = GetString(br, 1);
                Umaren = GetString(br, 1);
                Wide = GetString(br, 1);
                Umatan = GetString(br, 1);
                Sanrenfuku = GetString(br, 1);
                Sanrentan = GetString(br, 1);
                FukusyoChakubarai = GetString(br, 1);
                // Each pass reads one 8-byte entry (2 + 4 + 2), so the 28 entries take 224 bytes.
                // Array elements are variables, so SetData updates them in place rather than a
                // copy.
                for (int i = 0; i <= 27; i++)
                {
                    TansyoOdds[i].SetData(br);
                }
                // 28 entries of 12 bytes, 336 bytes in all.
                for (int i = 0; i <= 27; i++)
                {
                    FukusyoOdds[i].SetData(br);
                }
                // 36 entries of 9 bytes, 324 bytes in all.
                for (int i = 0; i <= 35; i++)
                {
                    WakurenOdds[i].SetData(br);
                }
                // 153 entries of 13 bytes, 1,989 bytes in all.
                for (int i = 0; i <= 152; i++)
                {
                    UmarenOdds[i].SetData(br);
                }
                // 153 entries of 17 bytes, 2,601 bytes in all.
                for (int i = 0; i <= 152; i++)
                {
                    WideOdds[i].SetData(br);
                }
                // 306 entries of 13 bytes, 3,978 bytes in all.
                for (int i = 0; i <= 305; i++)
                {
                    UmatanOdds[i].SetData(br);
                }
                // 816 entries of 15 bytes, 12,240 bytes in all.
                for (int i = 0; i <= 815; i++)
                {
                    SanrenfukuOdds[i].SetData(br);
                }
                // 4,896 entries of 17 bytes, 83,232 bytes, by far the largest block. After it the
                // reader has consumed 104,974 bytes of the record.
                for (int i = 0; i <= 4895; i++)
                {
                    SanrentanOdds[i].SetData(br);
                }
                // Eight 11-byte totals in the same bet-type order as the odds blocks, kept as text
                // without numeric conversion.
                TansyoHyosu = GetString(br, 11);
                FukusyoHyosu = GetString(br, 11);
                WakurenHyosu = GetString(br, 11);
                UmarenHyosu = GetString(br, 11);
                WideHyosu = GetString(br, 11);
                UmatanHyosu = GetString(br, 11);
                SanrenfukuHyosu = GetString(br, 11);
                SanrentanHyosu = GetString(br, 11);
                RecordEnd = GetString(br, 2);//CRLF
            }

            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                // Append(object) calls RecordHeader.ToString, whose lines already end in CRLF, so
                // no separator is added here.
                sb.Append(Header);
                sb.Append(ID);
                // OfficialDateTime is formatted through MDHM.ToString as its eight concatenated
                // characters.
                sb.AppendFormat(stFromatLine,
                    10,
                    tabAlign("発表月日時分"),
                    OfficialDateTime
                    );
                sb.AppendFormat(stFromatLine,
                    11,
                    tabAlign("登録頭数"),
                    TorokuTosu
                    );
                sb.AppendFormat(stFromatLine,
                    12,
                    tabAlign("出走頭数"),
                    SyussoTosu
                    );
                sb.AppendFormat(stFromatLine,
                    13,
                    tabAlign("発売フラグ　単勝"),
                    Tansyo
                    );
                sb.AppendFormat(stFromatLine,
                    14,
                    tabAlign("発売フラグ　複勝"),
                    Fukusyo
                    );
                sb.AppendFormat(stFromatLine,
                    15,
                    tabAlign("発売フラグ　枠連"),
                    Wakuren
                    );
                sb.AppendFormat(stFromatLine,
                    17,
                    tabAlign("発売フラグ　馬連"),
                    Umaren
                    );
                sb.AppendFormat(stFromatLine,
                    18,
                    tabAlign("発売フラグ　ワイド"),
                    Wide
                    );
                sb.AppendFormat(stFromatLine,
                    19,
                    tabAlign("発売フラグ　馬単"),
                    Umatan
                    );
                sb.AppendFormat(stFromatLine,
                    20,
                    tabAlign("発売フラグ　三連複"),
                    Sanrenfuku
                    );
                sb.AppendFormat(stFromatLine,
                    21,
                    tabAlign("発売フラグ　三連単"),
                    Sanrentan
                    ); 
                sb.AppendFormat(stFromatLine,
                    22,
                    tabAlign("複勝着払いキー"),
                    FukusyoChakubarai
                    );
                // stFormatSubLine writes only the number and the heading. The entries that follow
                // supply their own four-space indent.
                sb.AppendFormat(stFormatSubLine,
                    23,
                    "<単勝オッズ>"
                    );
                // オッズ部分は一行文字列なので、出力時にタブ手動
                for (int i = 0; i <= 27; i++)
                {
                    // Each element contributes its own lines through its ToString, so the block
                    // length follows the array size set in ArrayCreate.
                    sb.Append(TansyoOdds[i]);
                }
                sb.AppendFormat(stFormatSubLine,
                    24,
                    "<複勝オッズ>"
                    );
                for (int i = 0; i <= 27; i++)
                {
                    sb.Append(FukusyoOdds[i]);
                }
                sb.AppendFormat(stFormatSubLine,
                    25,
                    "<枠連オッズ>"
                    );
                for (int i = 0; i <= 35; i++)
                {
                    sb.Append(WakurenOdds[i]);
                }
                sb.AppendFormat(stFormatSubLine,
                    27,
                    "<馬連オッズ>"
                    );
                for (int i = 0; i <= 152; i++)
                {
                    sb.Append(UmarenOdds[i]);
                }
                sb.AppendFormat(stFormatSubLine,
                    28,
                    "<ワイドオッズ>"
                    );
                for (int i = 0; i <= 152; i++)
                {
                    sb.Append(WideOdds[i]);
                }
                sb.AppendFormat(stFormatSubLine,
                    29,
                    "<馬単オッズ>"
                    );
                for (int i = 0; i <= 305; i++)
                {
                    sb.Append(UmatanOdds[i]);
                }
                sb.AppendFormat(stFormatSubLine,
                    30,
                    "<三連複オッズ>"
                    );
                for (int i = 0; i <= 815; i++)
                {
                    sb.Append(SanrenfukuOdds[i]);
                }
                sb.AppendFormat(stFormatSubLine,
                    31,
                    "<三連単オッズ>"
                    );
                // This loop bound must match ArrayCreate's size for this array, or it would skip
                // entries or index past the end.
                for (int i = 0; i <= 4895; i++)
                {
                    sb.Append(SanrentanOdds[i]);
                }
                // The totals resume the numbered-line format after the indented odds blocks.
                sb.AppendFormat(stFromatLine,
                    32,
                    tabAlign("単勝票数合計"),
                    TansyoHyosu
                    );
                sb.AppendFormat(stFromatLine,
                    33,
                    tabAlign("複勝票数合計"),
                    FukusyoHyosu
                    );
                sb.AppendFormat(stFromatLine,
                    34,
                    tabAlign("枠連票数合計"),
                    WakurenHyosu
                    );
                sb.AppendFormat(stFromatLine,
                    36,
                    tabAlign("馬連票数合計"),
                    UmarenHyosu
                    );
                sb.AppendFormat(stFromatLine,
                    37,
                    tabAlign("ワイド票数合計"),
                    WideHyosu
                    );
                sb.AppendFormat(stFromatLine,
                    38,
                    tabAlign("馬単票数合計"),
                    UmatanHyosu
                    );
                sb.AppendFormat(stFromatLine,
                    39,
                    tabAlign("三連複票数合計"),
                    SanrenfukuHyosu
                    );
                sb.AppendFormat(stFromatLine,
                    40,
                    tabAlign("三連単票数合計"),
                    SanrentanHyosu
                    );
                // A CR LF pair is printed as the word CRLF, so the raw line break does not split
                // the bracketed value across lines. Any other terminator is printed as read.
                if (RecordEnd.Equals("\r\n"))
                {
                    sb.AppendFormat(stFromatLine,
                        41,
                        tabAlign("レコード区切り"),
                        "CRLF"
                        );                    
                }
                else
                {
                    sb.AppendFormat(stFromatLine,
                        41,
                        tabAlign("レコード区切り"),
                        RecordEnd
                        );             
                }
                return sb.ToString();
            }
        }

        #region サブ定義

        #region 単勝オッズ
        /// <summary>
        /// One 8-byte entry: Umaban 2, Odds 4, Ninki 2, all kept as raw text.
        /// </summary>
        public struct OddsTansyo
        {
            public string Umaban;
            public string Odds;
            public string Ninki;

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="input">入力データ</param>
            public void SetData(byte[] input)
            {
                // Standalone parse of one entry from offset 0; needs 8 bytes.
                using (MemoryStream ms = new MemoryStream(input))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        SetData(br);
                    }
                }
            }

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="br">入力データ</param>
            public void SetData(BinaryReader br)
            {
                Umaban = GetString(br, 2);
                Odds = GetString(br, 4);
                Ninki = GetString(br, 2);
            }

            /// <summary>
            /// Three indented lines with a/b/c-prefixed labels, padded by tabAlign so the 【】 values
            /// line up under each other.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("a 馬番"),
                    Umaban
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("b オッズ"),
                    Odds
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("c 人気順"),
                    Ninki
                    );
                return sb.ToString();
            }
        }
        #endregion

        #region 複勝オッズ
        /// <summary>
        /// One 12-byte entry: Umaban 2, SaiteiOdds 4, SaikoOdds 4, Ninki 2. Per the labels, the two
        /// odds fields are the low and high ends of a range.
        /// </summary>
        public struct OddsFukusyo
        {
            public string Umaban;
            public string SaiteiOdds;
            public string SaikoOdds;
            public string Ninki;

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="input">入力データ</param>
            public void SetData(byte[] input)
            {
                using (MemoryStream ms = new MemoryStream(input))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        SetData(br);
                    }
                }
            }

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="br">入力データ</param>
            public void SetData(BinaryReader br)
            {
                // The two 4-byte odds reads must stay in low-then-high order to match both the
                // layout and the b/c labels in ToString.
                Umaban = GetString(br, 2);
                SaiteiOdds = GetString(br, 4);
                SaikoOdds = GetString(br, 4);
                Ninki = GetString(br, 2);
            }

            /// <summary>
            /// Four indented lines labelled a to d, one per field.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("a 馬番"),
                    Umaban
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("b 最低オッズ"),
                    SaiteiOdds
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("c 最高オッズ"),
                    SaikoOdds
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("d 人気順"),
                    Ninki
                    );
                return sb.ToString();
            }
        }
        #endregion

        #region 枠連オッズ
        /// <summary>
        /// One 9-byte entry: Kumiban 2, Odds 5, Ninki 2.
        /// </summary>
        public struct OddsWakuren
        {
            public string Kumiban;
            public string Odds;
            public string Ninki;

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="input">入力データ</param>
            public void SetData(byte[] input)
            {
                using (MemoryStream ms = new MemoryStream(input))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        SetData(br);
                    }
                }
            }

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="br">入力データ</param>
            public void SetData(BinaryReader br)
            {
                Kumiban = GetString(br, 2);
                Odds = GetString(br, 5);
                Ninki = GetString(br, 2);
            }

            /// <summary>
            /// Three indented lines, so the 36 entries add 108 lines under their heading.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("a 組番"),
                    Kumiban
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("b オッズ"),
                    Odds
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("c 人気順"),
                    Ninki
                    );
                return sb.ToString();
            }
        }
        #endregion

        #region 馬連オッズ
        /// <summary>
        /// One 13-byte entry: Kumiban 4, Odds 6, Ninki 3. OddsUmatan has the identical layout and
        /// code.
        /// </summary>
        public struct OddsUmaren
        {
            public string Kumiban;
            public string Odds;
            public string Ninki;

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="input">入力データ</param>
            public void SetData(byte[] input)
            {
                using (MemoryStream ms = new MemoryStream(input))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        SetData(br);
                    }
                }
            }

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="br">入力データ</param>
            public void SetData(BinaryReader br)
            {
                Kumiban = GetString(br, 4);
                Odds = GetString(br, 6);
                Ninki = GetString(br, 3);
            }

            /// <summary>
            /// Three indented lines per entry, 459 lines for the 153 entries.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("a 組番"),
                    Kumiban
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("b オッズ"),
                    Odds
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("c 人気順"),
                    Ninki
                    );
                return sb.ToString();
            }
        }
        #endregion

        #region ワイドオッズ
        /// <summary>
        /// One 17-byte entry: Kumiban 4, SaiteiOdds 5, SaikoOdds 5, Ninki 3.
        /// </summary>
        public struct OddsWide
        {
            public string Kumiban;
            public string SaiteiOdds;
            public string SaikoOdds;
            public string Ninki;

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="input">入力データ</param>
            public void SetData(byte[] input)
            {
                using (MemoryStream ms = new MemoryStream(input))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        SetData(br);
                    }
                }
            }

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="br">入力データ</param>
            public void SetData(BinaryReader br)
            {
                Kumiban = GetString(br, 4);
                SaiteiOdds = GetString(br, 5);
                SaikoOdds = GetString(br, 5);
                Ninki = GetString(br, 3);
            }

            /// <summary>
            /// Four indented lines per entry, so this block prints 153 × 4 = 612 lines.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("a 組番"),
                    Kumiban
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("b 最低オッズ"),
                    SaiteiOdds
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("c 最高オッズ"),
                    SaikoOdds
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("d 人気順"),
                    Ninki
                    );
                return sb.ToString();
            }
        }
        #endregion

        #region 馬単オッズ
        /// <summary>
        /// Same 13-byte layout as OddsUmaren, read into its own type for the separate block in R5.
        /// </summary>
        public struct OddsUmatan
        {
            public string Kumiban;
            public string Odds;
            public string Ninki;

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="input">入力データ</param>
            public void SetData(byte[] input)
            {
                using (MemoryStream ms = new MemoryStream(input))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        SetData(br);
                    }
                }
            }

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="br">入力データ</param>
            public void SetData(BinaryReader br)
            {
                Kumiban = GetString(br, 4);
                Odds = GetString(br, 6);
                Ninki = GetString(br, 3);
            }

            /// <summary>
            /// Three indented lines per entry, 918 lines for the 306 entries.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("a 組番"),
                    Kumiban
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("b オッズ"),
                    Odds
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("c 人気順"),
                    Ninki
                    );
                return sb.ToString();
            }
        }
        #endregion

        #region 三連複オッズ
        /// <summary>
        /// One 15-byte entry: Kumiban 6, Odds 6, Ninki 3.
        /// </summary>
        public struct OddsSanrenfuku
        {
            public string Kumiban;
            public string Odds;
            public string Ninki;

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="input">入力データ</param>
            public void SetData(byte[] input)
            {
                using (MemoryStream ms = new MemoryStream(input))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        SetData(br);
                    }
                }
            }

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="br">入力データ</param>
            public void SetData(BinaryReader br)
            {
                // The wider 6-byte Kumiban is the only difference in layout from the 13-byte
                // entries besides the odds width.
                Kumiban = GetString(br, 6);
                Odds = GetString(br, 6);
                Ninki = GetString(br, 3);
            }

            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("a 組番"),
                    Kumiban
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("b オッズ"),
                    Odds
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("c 人気順"),
                    Ninki
                    );
                return sb.ToString();
            }
        }
        #endregion

        #region 三連単オッズ
        /// <summary>
        /// One 17-byte entry: Kumiban 6, Odds 7, Ninki 4. These are the widest odds and rank fields
        /// in the record.
        /// </summary>
        public struct OddsSanrentan
        {
            public string Kumiban;
            public string Odds;
            public string Ninki;
            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="input">入力データ</param>
            public void SetData(byte[] input)
            {
                using (MemoryStream ms = new MemoryStream(input))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        SetData(br);
                    }
                }
            }

            /// <summary>
            /// データを構造体にセット
            /// </summary>
            /// <param name="br">入力データ</param>
            public void SetData(BinaryReader br)
            {
                // Same total width as an OddsWide entry, 17 bytes, but split as three fields
                // instead of four.
                Kumiban = GetString(br, 6);
                Odds = GetString(br, 7);
                Ninki = GetString(br, 4);
            }

            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("a 組番"),
                    Kumiban
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("b オッズ"),
                    Odds
                    );
                sb.AppendFormat(stFormatSubAndTabLine,
                    tabAlign("c 人気順"),
                    Ninki
                    );
                return sb.ToString();
            }
        }
        #endregion
        #endregion

        #endregion

        /// <summary>
        /// Numbered item: the index right-aligned in two columns, a dot, the padded label, then the
        /// value in 【】 and CRLF. Item 1 therefore starts with a space, then 1 and a dot.
        /// </summary>
        private static string stFromatLine = "{0,2}. {1}【{2}】\r\n";
        /// <summary>
        /// Element line: a four-space indent in place of a number, then the label and the bracketed
        /// value.
        /// </summary>
        private static string stFormatSubAndTabLine = "    {0}【{1}】\r\n";
        /// <summary>
        /// Numbered heading with no value, written before each odds block.
        /// </summary>
        private static string stFormatSubLine = "{0,2}. {1}\r\n";
        
        /// <summary>
        /// Pads a label with spaces to 30 bytes in code page 932, where full-width characters count
        /// as two bytes, so values align in fixed-pitch output. For example, 開催年 is 6 bytes and
        /// gets 24 spaces, and a 馬番 is 1 + 1 + 4 = 6 bytes and also gets 24. A label over 30 bytes
        /// makes the width negative, which PadLeft rejects with ArgumentOutOfRangeException.
        /// </summary>
        private static string tabAlign(string str)
        {           
            int ret = System.Text.Encoding.GetEncoding(932).GetByteCount(str);
            // Resetting the shared static to an empty string makes PadLeft return spaces only,
            // with the count taken from the label.
            gstrTabAlign = "";
            return str + gstrTabAlign.PadLeft(30 - ret);
        }

        /// <summary>全角対応読込み</summary>
        /// <param name="br"></param>
        /// <param name="cnt"></param>
        /// <returns></returns>
        private static string GetString(BinaryReader br, int cnt)
        {
            // Reads cnt bytes, or fewer at the end of the stream, and decodes them with code page
            // 932. The count is in bytes, not characters: a 2-byte field holds one full-width
            // character or two single-byte ones. GetEncoding throws if code page 932 is
            // unavailable on the runtime.
            return System.Text.Encoding.GetEncoding(932).GetString(br.ReadBytes(cnt));
        }

        /// <summary>タブ整列用</summary>
        private static string gstrTabAlign;
    }
}
