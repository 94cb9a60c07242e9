using System;

namespace DataFetch {
    class FetchState : FetchStateBase {
        public FetchState() {
        }

        /// <summary>
        /// Resets the shared request time and last error code before the first use of the type.
        /// </summary>
        static FetchState() {
            PreReqTime = new DateTime(0);
            lastErrCD = 0;
        }
    }
}
