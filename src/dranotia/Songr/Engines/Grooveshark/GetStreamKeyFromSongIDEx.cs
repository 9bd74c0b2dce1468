namespace dranotia.Songr.Engines.Grooveshark
{
    /// <summary>
    /// Stream key call; only its result type is named here, and no response fills it.
    /// </summary>
    public class GetStreamKeyFromSongIDEx
    {
        public class GetStreamKeyFromSongIDExResult
        {
        }
    }
}
