/*
 * Holds the header block of an API response: any alerts and the session string.
 */
using System.Collections.Generic;

namespace dranotia.Songr.Engines.Grooveshark
{
    public class JsonResponseHeader
    {
        public List<JsonResponseHeaderAlert> alerts;
        public string session;
    }
}
