/*
 * Holds an error returned by the API, as a numeric code plus message text.
 */
namespace dranotia.Songr.Engines.Grooveshark
{
    public class JsonResponseFault
    {
        public int code;
        public string message;
    }
}
