/*
 * Declares an engine type with no members, so it carries no state and no behavior of its own.
 */
namespace dranotia.Songr.Engines
{
    public class EmptyEngine
    {
    }
}
