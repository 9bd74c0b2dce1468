/*
 * Defines the logout call. The parameter type is empty, the request type only names the remote
 * method, and the response carries fault, header and a string result.
 */
namespace dranotia.Songr.Engines.Grooveshark
{
    public class LogoutUser
    {
        /// <summary>
        /// Has no fields, so the call sends no parameters.
        /// </summary>
        public class logoutUserParams
        {
        }

        public class logoutUserRequest : GroovesharkRequestBuilder<logoutUserParams, logoutUserResponse>
        {
            protected override string GetMethodName()
            {
                return "logoutUser";
            }
        }

        public class logoutUserResponse : IJsonResponse
        {
            /// <summary>
            /// The fault, header and result properties here follow the same shape as every other
            /// response type in these files.
            /// </summary>
            private JsonResponseFault _fault; public JsonResponseFault fault { get { return _fault; } set { _fault = value; } }
            private JsonResponseHeader _header; public JsonResponseHeader header { get { return _header; } set { _header = value; } }
            private string _result; public string result { get { return _result; } set { _result = value; } }
        }

        public class MyResult
        {
        }
    }
}
