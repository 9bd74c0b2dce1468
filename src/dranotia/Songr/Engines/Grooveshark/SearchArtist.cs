/*
 * Defines the song search call and the song record type shared by the other call definitions. The
 * parameters default to type "Songs", guts "0" and an empty ppOverride, so callers usually set
 * only query. This response expects a flat result list. Unlike the other responses, its setter
 * copies SongName into Name, because search records fill SongName while the other responses fill
 * Name.
 */
using System.Collections.Generic;

namespace dranotia.Songr.Engines.Grooveshark
{
    public class SearchArtist
    {
        public class getSearchArtistResultsParams
        {
            /// <summary>
            /// Default values sent unless the caller changes them. Only query has no default and
            /// stays null until set.
            /// </summary>
            public string guts = "0";
            public string ppOverride = "";
            public string query;
            public string type = "Songs";
        }

        public class getSearchArtistResultsRequest : GroovesharkRequestBuilder<getSearchArtistResultsParams, getSearchArtistResultsResponse>
        {
            public override bool AllowedMobile()
            {
                return true;
            }

            /// <summary>
            /// Both this type and SearchArtistFix send this same method name; they differ only in
            /// how the response is shaped.
            /// </summary>
            protected override string GetMethodName()
            {
                return "getResultsFromSearch";
            }
        }

        public class getSearchArtistResultsResponse : IJsonResponse
        {
            private JsonResponseFault _fault; public JsonResponseFault fault { get { return _fault; } set { _fault = value; } }
            private JsonResponseHeader _header; public JsonResponseHeader header { get { return _header; } set { _header = value; } }

            private MyResult _result;
            public MyResult result
            {
                get
                {
                    return _result;
                }
                // A null value, or a value with a null list, is stored as is and skips the copy,
                // so result may be null afterwards.
                set
                {
                    _result = value;
                    if (_result != null && _result.result != null)
                    {
                        foreach (var r in _result.result)
                        {
                            // The copy runs from SongName to Name, the opposite direction to the
                            // playlist, popular and library responses. This way every record ends
                            // up with both fields holding the same title.
                            r.Name = r.SongName;
                        }
                    }
                }
            }
        }

        public class MyResult
        {
            public List<SearchArtistResult> result;
        }

        /// <summary>
        /// A single song record. Apart from BitRate and StreamKeyInfo, every field is kept as text,
        /// so numeric values such as ids and counts must be parsed by the reader.
        /// </summary>
        public class SearchArtistResult
        {
            public string AlbumCliks;
            public string AlbumID;
            public string AlbumName;
            public string AlbumVerified;
            public string ArtistClicks;
            public string ArtistID;
            public string ArtistName;
            public string ArtistPlays;
            public string ArtistVerified;
            public string AvgDuration;
            public string AvgRating;
            /// <summary>
            /// Starts at -1 so an instance whose bit rate was never assigned can be told apart from
            /// a real value.
            /// </summary>
            public int BitRate = -1;
            public string CoverArtFilename;
            public string DALName;
            public string DANName;
            public string DSName;
            public string EstimateDuration;
            public string Flags;
            public string IsLowBitrateAvailable;
            public string IsVerified;
            public string Name;
            public string Popularity;
            public string QueryAlbumClicks;
            public string QueryArtistClicks;
            public string QuerySongClicks;
            public string Rank;
            public string Score;
            public string SongClicks;
            public string SongID;
            public string SongName;
            public string SongPlays;
            public string SongVerified;
            public string SphinxWeight;
            /// <summary>
            /// Holds stream key details of the type defined by GetStreamKeyFromSongIDEx; it stays
            /// null until something assigns it.
            /// </summary>
            public GetStreamKeyFromSongIDEx.GetStreamKeyFromSongIDExResult StreamKeyInfo;
            public string TrackNum;
            public string TSAdded;
            public string TSAddedInt;
            public string Year;
        }
    }
}
