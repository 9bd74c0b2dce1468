/*
 * Holds the state that every request reads: the service URL, an upper-case GUID made once per
 * client as uuid, a country object, and the session. The session is null until
 * GroovesharkRequestBuilder.Send finds one in a response header, and it is replaced whenever a
 * later response header carries one.
 */
using System;

namespace dranotia.Songr.Engines.Grooveshark
{
    /// <summary>
    /// Where requests go and who sends them; session stays null until initiateSession answers.
    /// </summary>
    public class GroovesharkClient
    {
        /// <summary>
        /// Request classes pick one of these two fixes through GetClientFix; Default is used unless
        /// a request overrides it.
        /// </summary>
        public static readonly GrooveFix Default = new GrooveFix("desktop", "1.0");
        public static readonly GrooveFix JSQueue = new GrooveFix("jsqueue", "1.0");

        private string _serviceUrl; public string serviceUrl { get { return _serviceUrl; } set { _serviceUrl = value; } }
        private string _uuid; public string uuid { get { return _uuid; } set { _uuid = value; } }
        private GroovesharkCountry _country; public GroovesharkCountry country { get { return _country; } set { _country = value; } }
        private string _session; public string session { get { return _session; } set { _session = value; } }

        public GroovesharkClient(string myServiceUrl)
        {
            serviceUrl = myServiceUrl;
            uuid = Guid.NewGuid().ToString().ToUpper();
            country = new GroovesharkCountry();
        }
    }
}
