/*
 * Carries the session-bound request header: client name and revision, country, privacy flag,
 * session, token and uuid.
 */
namespace dranotia.Songr.Engines.Grooveshark
{
    public class GroovesharkHeader
    {
        public string client;
        public string clientRevision;
        public GroovesharkCountry country;
        public int privacy = 0;
        public string session;
        public string token;
        public string uuid;

        public GroovesharkHeader(string myUuid, string mySession, string myClient, string myClientRevision, string myToken, GroovesharkCountry myCountry)
        {
            token = myToken;
            privacy = 0;
            uuid = myUuid;
            clientRevision = myClientRevision;
            session = mySession;
            client = myClient;
            country = myCountry;
            // This normalizes the caller's country object in place, so the same instance shared
            // elsewhere also ends up holding longs. A null country throws NullReferenceException
            // here.
            country.FixNumbers();
        }
    }
}
