/*
 * Describes one alert from a response header, with every field kept as a raw string.
 */
namespace dranotia.Songr.Engines.Grooveshark
{
    public class JsonResponseHeaderAlert
    {
        public string AlertID;
        public string Target;
        public string Text;
        public string TSExpires;
        public string Type;
    }
}
