using System;
using Com.Solvaza.Common;
using com.vallenex;

namespace DataFetch {
    class FetchState : Preflight.PreflightState {
        public FetchState() {
        }

        /// <summary>
        /// Resets the shared request time and last error code before the first use of the type.
        /// </summary>
        static FetchState() {
            PreReqTime = new DateTime(0);
            lastErrCD = 0;
        }

        /// <summary>
        /// Creates the engine (CMN.dbManager), which reads the server settings from the registry,
        /// and keeps the application version as the version sent to the server. Pages of the host
        /// (e.g. the race-state RSS) are asked of the registry's server_info\hostname too.
        /// </summary>
        public static void InitDorreNix(string version) {
            CMN.dbManager = new DorreNix();
            CMN.HOST_NAME = ServerHostName;
            ShareVersion = version;
        }
    }
}
