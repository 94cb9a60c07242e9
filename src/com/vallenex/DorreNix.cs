/*
 * Exposes the shared static engine to COM clients through the IDorreNix interface, forwarding each
 * property and method unchanged. Building an instance runs the engine's Initialize, so every
 * instance shares one session and the last instance built decides which registry objects are used.
 */
using System;
using System.Runtime.InteropServices;

namespace com.vallenex
{
    /// <summary>
    /// With ClassInterfaceType.None COM clients reach the class only through IDorreNix.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class DorreNix : IDorreNix
    {
        #region コンストラクタ
        public DorreNix()
        {
            // Must run before any call below, because the engine reads registry objects that only
            // Initialize creates.
            VallenexShare.ShareEngine.Initialize();
        }
        #endregion


        #region プロパティ
        /// <summary>
        /// These properties read the engine's static fields, so every instance sees the same
        /// values.
        /// </summary>
        public string MCurrentFileTimestamp { get { return VallenexShare.ShareEngine.MCurrentFileTimestamp; } }
        public int MCurrentReadFileSize { get { return VallenexShare.ShareEngine.MCurrentReadFileSize; } }
        public string MDorreNixVersion { get { return VallenexShare.ShareEngine.MDorreNixVersion; } }
        public string MDorreNixLastVersion { get { return VallenexShare.ShareEngine.MDorreNixLastVersion; } }
        public string MSavePath { get { return VallenexShare.ShareEngine.MSavePath; } }
        public string MServiceKey { get { return VallenexShare.ShareEngine.MServiceKey; } }
        public int MTotalReadFileSize { get { return VallenexShare.ShareEngine.MTotalReadFileSize; } }
        #endregion


        #region メソッド
        public int NKClose()
        {
            return VallenexShare.ShareEngine.NKClose();
        }


        /// <summary>
        /// Forwards the output buffer and file name unchanged, as well as the return code.
        /// </summary>
        public int NKGets(out byte[] buff, int size, out String fileName)
        {
            return VallenexShare.ShareEngine.NKGets(out buff, size, out fileName);
        }


        public int NKInit(String sid)
        {
            return VallenexShare.ShareEngine.NKInit(sid);
        }

        public int NKRTOpen(string dataSpec, string key)
        {
            return VallenexShare.ShareEngine.NKRTOpen(dataSpec, key);
        }

        public int NKSetSavePath(String savePath)
        {
            return VallenexShare.ShareEngine.NKSetSavePath(savePath);
        }
        

        public int NKSetServiceKey(String serviceKey)
        {
            return VallenexShare.ShareEngine.NKSetServiceKey(serviceKey);
        }
        #endregion
    }
}
