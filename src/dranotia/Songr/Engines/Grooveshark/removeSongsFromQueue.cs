/*
 * Defines the call that removes songs from a queue. It takes a queue id, the queued-song ids and a
 * flag saying the user removed them. The response result is a bare boolean.
 */
using System.Collections.Generic;

namespace dranotia.Songr.Engines.Grooveshark
{
    public class removeSongsFromQueue
    {
        public class Params
        {
            public string songQueueID;
            /// <summary>
            /// Starts as the one-element list { 1 }. Adding ids keeps the 1, so a caller wanting
            /// other ids must clear or replace the list first.
            /// </summary>
            public List<int> songQueueSongIDs = new List<int>(new int[] { 1 });
            /// <summary>
            /// Defaults to true unless the caller sets it otherwise.
            /// </summary>
            public bool userRemoved = true;
        }

        public class Request : GroovesharkRequestBuilder<Params, Response>
        {
            protected override GrooveFix GetClientFix()
            {
                return GroovesharkClient.JSQueue;
            }

            protected override string GetMethodName()
            {
                return "removeSongsFromQueue";
            }
        }

        public class Response : IJsonResponse
        {
            private JsonResponseFault _fault; public JsonResponseFault fault { get { return _fault; } set { _fault = value; } }
            private JsonResponseHeader _header; public JsonResponseHeader header { get { return _header; } set { _header = value; } }
            private bool _result; public bool result { get { return _result; } set { _result = value; } }
        }
    }
}
