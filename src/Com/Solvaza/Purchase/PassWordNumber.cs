/*
 * Shows a fixed-size dialog that collects a four-character numeric code, painting two stored
 * values from SetUp.data above the input box. The key filter lets only digits and backspace
 * through, and Enter or the OK button both run CheckPassWord. CheckPassWord rejects any length
 * other than four with a warning box; otherwise it passes the text to IPATPassWordMessage and sets
 * DialogResult to OK, which closes a modally shown form. The caller must assign the delegate
 * before the user confirms. The resize hooks do nothing because canResize is false.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Com.Solvaza.Common;
using System.Diagnostics;
using Com.Solvaza.TorrelinInterface;

namespace Com.Solvaza.Purchase
{
    public partial class PassWordNumber:BaseSolvaza, BaseInterface
    {
        /// <summary>
        /// Receives the accepted code; CheckPassWord invokes it before setting DialogResult, so the
        /// caller's handler runs while the dialog is still open.
        /// </summary>
        public IPATPassWordDelegate IPATPassWordMessage;        
        
        /// <summary>
        /// Indexed by a DialogMessage value cast to int, so INVALIDINETPASS (0) selects the only
        /// entry.
        /// </summary>
        string[] dlgMsg = new string[] { "暗証番号をご確認ください" };

        public PassWordNumber()
        {
            InitializeComponent();

            string[] TextNaviData = {"暗証番号入力"};

            base.Initialize( TextNaviData, false, "暗証番号入力", 0, false, false);
            
            // Clicks on the form go to a handler that opens the help link when the base frame
            // reports item 1 as selected.
            MouseClick += new MouseEventHandler(UmasaburoFormMouseClickedEventHandler);

            // Fixed size, which is why ChangeWindowSize and ReSetWindowSize are left empty.
            this.canResize = false;
        }                      
        
        /// <summary>
        /// Nothing to load here; the displayed values are read from SetUp.data in OnPaint.
        /// </summary>
        public void SetData(IBaseDataClass data)
        {
            
        }

        public void OwnClose()
        {
            Close();
            
        }

        public override void ChangeWindowSize(Size size)
        {
            //ここに処理なし
        }

        public override void ReSetWindowSize()
        {
            //ここに処理なし
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            
            base.OnPaint(e);
            
            // Repainted on every paint at fixed points whose x of 139 lines up with the password
            // box, drawn over the background image.
            Graphics g = e.Graphics;
            //ネットセトラパスワード
            g.DrawString(Com.Solvaza.Common.SetUp.data.ipMNum, ClassConst.FontMSP9, ClassConst.BlackBrush, new System.Drawing.PointF(139, 97));
            //加入者P－ＮＵＭ
            g.DrawString(Com.Solvaza.Common.SetUp.data.ipPNUM, ClassConst.FontMSP9, ClassConst.BlackBrush, new System.Drawing.PointF(139, 126));
        }

        private void passWordBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter submits the same way as the OK button.
            if (e.KeyChar == '\r') 
            {
                CheckPassWord();
            }
            else
            {
                // Any character outside '0'..'9' except backspace (0x08) is swallowed by setting
                // Handled, so typing yields only digits; the designer's MaxLength of 4 caps the
                // count.
                if (e.KeyChar < '0' || '9' < e.KeyChar)
                {
                    if (e.KeyChar != 0x08)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// 閉じるボタンのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeLabel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// マウスクリック時に呼び出されるメソッドです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UmasaburoFormMouseClickedEventHandler(object sender, MouseEventArgs e)
        {
            // Any failure while starting the help process is ignored, and the dialog stays open.
            try
            {
                if (this.IsSelected)
                {
                    if(this.SelectedIndex == 1)
                    {
                        Process.Start(ClassConst.HELP_LINK_URL);
                    }
                }
            }
            catch
            {}
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            CheckPassWord();
        }

        private void CheckPassWord()
        {
            // Only a length of exactly four passes; for example "123" shows the warning, refocuses
            // the box and leaves DialogResult unset.
            if (passWordBox.Text.Length != 4)
            {
                commonMessage(DialogMessage.INVALIDINETPASS);
                passWordBox.Focus();
                return;
            }
            // The code is delivered first, and only then is the result set, which closes the modal
            // dialog.
            IPATPassWordMessage(passWordBox.Text);
            this.DialogResult = DialogResult.OK;
        }

        private DialogResult commonMessage(DialogMessage msg)
        {
            MessageBoxButtons btn = MessageBoxButtons.OK;
            MessageBoxIcon img = MessageBoxIcon.Exclamation;
            // The box title is the top-level control's text, and the message is picked by the enum
            // value, e.g. INVALIDINETPASS gives dlgMsg[0].
            return Com.Solvaza.Common.CommonDialog.MSG_Custom(dlgMsg[(int)msg], this.TopLevelControl.Text, btn, img);
        }

        protected enum DialogMessage
        {
            INVALIDINETPASS = 0,
            INITIAL = -1,
        }

        public delegate void IPATPassWordDelegate(string passWord);
    }
}
