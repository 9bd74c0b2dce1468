/*
 * Defines the call that fetches a page of a user's library. It takes a page number and a user id
 * given as a string. The result carries a hasMore flag and the songs, and its setter copies each
 * Name into SongName.
 */
using System.Collections.Generic;

namespace dranotia.Songr.Engines.Grooveshark
{
    public class userGetSongsInLibrary
    {
        public class userGetSongsInLibraryResultsParams
        {
            /// <summary>
            /// Page index of the library to fetch; the caller advances it while the response's
            /// hasMore is true.
            /// </summary>
            public int page;
            public string userID;
        }

        public class userGetSongsInLibraryResultsRequest : GroovesharkRequestBuilder<userGetSongsInLibraryResultsParams, userGetSongsInLibraryResultsResponse>
        {
            protected override string GetMethodName()
            {
                return "userGetSongsInLibrary";
            }
        }

        public class userGetSongsInLibraryResultsResponse : IJsonResponse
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
                // Requires a non-null value with a non-null Songs list; otherwise the loop throws
                // NullReferenceException. After it runs, SongName equals Name on every record.
                set
                {
                    _result = value;
                    foreach (SearchArtist.SearchArtistResult r in _result.Songs)
                    {
                        r.SongName = r.Name;
                    }
                }
            }
        }

        public class MyResult
        {
            public bool hasMore;
            public List<SearchArtist.SearchArtistResult> Songs;
        }
    }
}
