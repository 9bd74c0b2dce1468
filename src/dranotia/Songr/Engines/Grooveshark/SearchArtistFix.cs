/*
 * Sends the same search call as SearchArtist, with the same default parameters. It expects the
 * songs one level deeper, at result.result.Songs. Its setter copies SongName into Name for each
 * record, reusing SearchArtist's record type.
 */
using System.Collections.Generic;

namespace dranotia.Songr.Engines.Grooveshark
{
    public class SearchArtistFix
    {
        public class getSearchArtistResultsParams
        {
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
                // Needs value, value.result and its Songs list all to be non-null; any null among
                // them throws NullReferenceException in the loop.
                set
                {
                    _result = value;
                    foreach (var r in _result.result.Songs)
                    {
                        r.Name = r.SongName;
                    }
                }
            }
        }

        public class MyResult
        {
            public MyResult2 result;
        }

        /// <summary>
        /// The inner level of the response, holding the actual song list.
        /// </summary>
        public class MyResult2
        {
            public List<SearchArtist.SearchArtistResult> Songs;
        }
    }
}
