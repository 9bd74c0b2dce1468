/*
 * Sends one service call as a JSON POST of header, method name and parameters, and returns the
 * deserialised response. The header depends on the client: with no session yet it carries only
 * uuid, client fix and country; once a session exists it also carries the session and a per-method
 * token. A response whose header carries a session updates the client, which is how
 * initiateSession's answer makes later calls authenticated.
 */
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace dranotia.Songr.Engines.Grooveshark
{
    /// <summary>
    /// Base of every service call: the method name and client fix come from the request class, and
    /// Send posts them with the parameters. A fault comes back in the response's fault.
    /// </summary>
    public abstract class GroovesharkRequestBuilder<TParams, TResponse> where TResponse : IJsonResponse
    {
        public virtual bool AllowedMobile()
        {
            return false;
        }

        protected abstract string GetMethodName();

        protected virtual GrooveFix GetClientFix()
        {
            return GroovesharkClient.Default;
        }

        public TResponse Send(GroovesharkClient myClient, TParams myParameters)
        {
            string method = GetMethodName();
            GrooveFix fix = GetClientFix();
            object header;
            if (myClient.session == null)
            {
                header = new SessionGroovesharkHeader(myClient.uuid, fix.client, fix.clientRevision, myClient.country);
            }
            else
            {
                // The token is the SHA-1 of the session and method name joined by a colon; for
                // session "abc" and method "logoutUser" the text "abc:logoutUser" is hashed, so
                // each method gets its own token.
                string token = HashHelper.GetSHA1Hash(myClient.session + ":" + method);
                header = new GroovesharkHeader(myClient.uuid, myClient.session, fix.client, fix.clientRevision, token, myClient.country);
            }

            using (var web = new WebClient())
            {
                web.Encoding = Encoding.UTF8;
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                string body = JsonConvert.SerializeObject(new { header = header, method = method, parameters = myParameters });
                // A failing HTTP status makes UploadString throw a WebException; faults the
                // service answers normally come back in the response's fault instead.
                TResponse response = JsonConvert.DeserializeObject<TResponse>(web.UploadString(myClient.serviceUrl, body));
                // A session in any response header replaces the stored one.
                if (response.header != null && response.header.session != null)
                {
                    myClient.session = response.header.session;
                }
                return response;
            }
        }
    }
}
