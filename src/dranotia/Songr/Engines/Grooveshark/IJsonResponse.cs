/*
 * Contract for JSON responses that carry a fault part and a header.
 */
namespace dranotia.Songr.Engines.Grooveshark {
    public interface IJsonResponse {
        JsonResponseFault fault { get; set; }
        JsonResponseHeader header { get; set; }
    }
}
