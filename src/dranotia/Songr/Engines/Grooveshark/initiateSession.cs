/*
 * Defines the call that starts a session. It takes no parameters, is allowed on mobile, and
 * returns a plain string result.
 */
namespace dranotia.Songr.Engines.Grooveshark
{
    public class initiateSession
    {
        public class initiateSessionParams
        {
        }

        public class initiateSessionRequest : GroovesharkRequestBuilder<initiateSessionParams, initiateSessionResponse>
        {
            public override bool AllowedMobile()
            {
                return true;
            }

            protected override string GetMethodName()
            {
                return "initiateSession";
            }
        }

        public class initiateSessionResponse : IJsonResponse
        {
            private JsonResponseFault _fault; public JsonResponseFault fault { get { return _fault; } set { _fault = value; } }
            private JsonResponseHeader _header; public JsonResponseHeader header { get { return _header; } set { _header = value; } }
            /// <summary>
            /// The result is kept as raw text; any interpretation of it happens in the caller.
            /// </summary>
            private string _result; public string result { get { return _result; } set { _result = value; } }
        }
    }
}
