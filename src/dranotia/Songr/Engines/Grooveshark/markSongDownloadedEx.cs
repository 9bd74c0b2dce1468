/*
 * Defines the call that reports a song as downloaded. It takes the song id, stream key and stream
 * server id, and returns a boolean wrapped in MyResult.
 */
namespace dranotia.Songr.Engines.Grooveshark
{
    public class markSongDownloadedEx
    {
        public class markSongDownloadedExParams
        {
            public int songID;
            public string streamKey;
            public int streamServerID;
        }

        public class markSongDownloadedExRequest : GroovesharkRequestBuilder<markSongDownloadedExParams, markSongDownloadedExResponse>
        {
            /// <summary>
            /// Overrides the builder's client fix with GroovesharkClient.JSQueue instead of the
            /// base choice; the queue-related calls in these files do the same.
            /// </summary>
            protected override GrooveFix GetClientFix()
            {
                return GroovesharkClient.JSQueue;
            }

            protected override string GetMethodName()
            {
                return "markSongDownloadedEx";
            }
        }

        /// <summary>
        /// The boolean sits one level down, at result.Result, and reads false whenever it is not
        /// set.
        /// </summary>
        public class markSongDownloadedExResponse : IJsonResponse
        {
            private JsonResponseFault _fault; public JsonResponseFault fault { get { return _fault; } set { _fault = value; } }
            private JsonResponseHeader _header; public JsonResponseHeader header { get { return _header; } set { _header = value; } }
            private MyResult _result; public MyResult result { get { return _result; } set { _result = value; } }
        }

        public class MyResult
        {
            public bool Result;
        }
    }
}
