/*
 * Numbers for the numeric keypad buttons: 0 to 9 equal the digit the button adds, and the clear
 * key takes 10, one past the last digit.
 */
namespace Com.Solvaza.Common.Const
{
    /// <summary>
    /// 数字ボタンの番号
    /// </summary>
    public static class Number
    {
        // 0～9はボタンの数字そのもの（入力欄に i.ToString() で足される）
        public const int NUM_0 = 0;
        public const int NUM_1 = 1;
        public const int NUM_2 = 2;
        public const int NUM_3 = 3;
        public const int NUM_4 = 4;
        public const int NUM_5 = 5;
        public const int NUM_6 = 6;
        public const int NUM_7 = 7;
        public const int NUM_8 = 8;
        public const int NUM_9 = 9;
        // クリアボタン（最後の番号）
        public const int NUM_TENKEYCLEAR = 10;
    }
}
