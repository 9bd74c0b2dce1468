/*
 * Defines the popular-songs call. It has no parameters and is allowed on mobile. Its result setter
 * copies each song's Name into SongName, so the records read the same as those from search.
 */
using System.Collections.Generic;

namespace dranotia.Songr.Engines.Grooveshark
{
    public class PopularSongs
    {
        public class popularGetSongsResultsParams
        {
        }

        public class popularGetSongsResultsRequest : GroovesharkRequestBuilder<popularGetSongsResultsParams, popularGetSongsResultsResponse>
        {
            /// <summary>
            /// Returning true marks this request as permitted for the mobile client. What the
            /// builder does with that flag is decided in its base type.
            /// </summary>
            public override bool AllowedMobile()
            {
                return true;
            }

            protected override string GetMethodName()
            {
                return "popularGetSongs";
            }
        }

        public class popularGetSongsResultsResponse : IJsonResponse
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
                // Requires both the value and its Songs list to be non-null. Each record's
                // SongName is then replaced by its Name.
                set
                {
                    _result = value;
                    foreach (SearchArtist.SearchArtistResult song in _result.Songs)
                    {
                        song.SongName = song.Name;
                    }
                }
            }
        }

        public class MyResult
        {
            public List<SearchArtist.SearchArtistResult> Songs;
        }
    }
}
