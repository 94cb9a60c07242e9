/*
 * Rebuilds the shared settings object from a buffer. The text is Base64-decoded and turned into a
 * string with Encoding.Default, then XmlSerializer deserializes it into the static
 * Common.SokuhoSetUp.data.
 */
using System;
using System.Text;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;

using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Com.Solvaza.DataClass
{
    /// <summary>
    /// データクラスを一度に読み込むクラス
    /// </summary>
    public class SokuhoSetUpDataClass : IBaseDataClass
    {
        #region 変数
        #endregion

        #region プロパティー

        #endregion


        /// <summary>
        /// データ展開メソッド
        /// </summary>
        /// <param name="Databuff"></param>
        public void SetDataClass(string Databuff)
        {
            //Set SrializerClass
            XmlSerializer s = new XmlSerializer(typeof(Common.SokuhoSetUp));

            //decode
            byte[] bytesa = Convert.FromBase64String(Databuff);

            //deserialize
            StringReader sr = new StringReader(Encoding.Default.GetString(bytesa));

            // DTD processing is prohibited and the resolver is null, so a document with a DOCTYPE
            // makes the reader throw XmlException.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;

            using (XmlReader reader = XmlReader.Create(sr, settings))
            {
                // The static field is assigned only after deserialization succeeds. Bad Base64
                // (FormatException) or bad XML therefore leaves the previous settings in place.
                Common.SokuhoSetUp.data = (Common.SokuhoSetUp)s.Deserialize(reader);
            }
        }
    }
}
