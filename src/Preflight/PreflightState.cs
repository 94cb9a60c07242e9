/*
 * Two static fields that all code in the process shares, both starting at zero.
 */
namespace Preflight
{
    class PreflightState : VallenexShare.ShareEngine
    {
        /// <summary>
        /// Zero ticks equals DateTime.MinValue until something assigns this field.
        /// </summary>
        public static System.DateTime PreReqTime = new System.DateTime(0);
        public static int lastErrCD = 0;
    }
}
