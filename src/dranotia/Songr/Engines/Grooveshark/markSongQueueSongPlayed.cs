/*
 * Defines the call that reports a queued song as played. It takes the song id, queue id,
 * queued-song id, stream key and stream server id, and returns a boolean wrapped in MyResult.
 */
namespace dranotia.Songr.Engines.Grooveshark
{
    public class markSongQueueSongPlayed
    {
        public class Params
        {
            public int songID;
            public string songQueueID;
            /// <summary>
            /// Defaults to 1, the same single queued-song id that removeSongsFromQueue lists by
            /// default.
            /// </summary>
            public int songQueueSongID = 1;
            public string streamKey;
            public int streamServerID;
        }

        public class Request : GroovesharkRequestBuilder<Params, Response>
        {
            /// <summary>
            /// Uses GroovesharkClient.JSQueue as the client fix, like the other queue calls in
            /// these files.
            /// </summary>
            protected override GrooveFix GetClientFix()
            {
                return GroovesharkClient.JSQueue;
            }

            protected override string GetMethodName()
            {
                return "markSongQueueSongPlayed";
            }
        }

        public class Response : IJsonResponse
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
