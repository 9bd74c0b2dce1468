namespace dranotia.Songr.Engines.Grooveshark
{
    /// <summary>
    /// A client configuration: the client name and revision that request headers carry.
    /// </summary>
    public class GrooveFix
    {
        public string client;
        public string clientRevision;

        public GrooveFix(string myClient, string myClientRevision)
        {
            client = myClient;
            clientRevision = myClientRevision;
        }
    }
}
