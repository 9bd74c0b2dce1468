/*
 * Carries the header used before a session exists: client name and revision, country, privacy flag
 * and uuid, with no session or token fields.
 */
namespace dranotia.Songr.Engines.Grooveshark
{
    public class SessionGroovesharkHeader
    {
        public string client;
        public string clientRevision;
        public GroovesharkCountry country;
        public int privacy = 0;
        public string uuid;

        public SessionGroovesharkHeader(string myUuid, string myClient, string myClientRevision, GroovesharkCountry myCountry)
        {
            uuid = myUuid;
            clientRevision = myClientRevision;
            client = myClient;
            privacy = 0;
            country = myCountry;
            // Mutates the caller's country object into boxed longs. A null country throws
            // NullReferenceException.
            country.FixNumbers();
        }
    }
}
