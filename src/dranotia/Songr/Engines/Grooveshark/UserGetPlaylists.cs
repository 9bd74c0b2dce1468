/*
 * Defines the call that lists a user's playlists. It takes a numeric user id. The response nests
 * the list under result.Playlists, with each entry giving a playlist id, name and description
 * text.
 */
using System.Collections.Generic;

namespace dranotia.Songr.Engines.Grooveshark
{
    public class UserGetPlaylists
    {
        public class userGetPlaylistsParams
        {
            public int userID;
        }

        public class userGetPlaylistsRequest : GroovesharkRequestBuilder<userGetPlaylistsParams, userGetPlaylistsResponse>
        {
            protected override string GetMethodName()
            {
                return "userGetPlaylists";
            }
        }

        public class userGetPlaylistsResponse : IJsonResponse
        {
            private JsonResponseFault _fault; public JsonResponseFault fault { get { return _fault; } set { _fault = value; } }
            private JsonResponseHeader _header; public JsonResponseHeader header { get { return _header; } set { _header = value; } }
            /// <summary>
            /// Unlike the song responses, this setter only stores the value, so null is accepted.
            /// </summary>
            private userGetPlaylistsResult _result; public userGetPlaylistsResult result { get { return _result; } set { _result = value; } }
        }

        public class userGetPlaylistsResult
        {
            public List<MyResult> Playlists;
        }

        /// <summary>
        /// The playlistID here is an int and matches the type of playlistGetSongsParams.playlistID,
        /// so it can be passed straight to that call.
        /// </summary>
        public class MyResult
        {
            public string about;
            public string name;
            public int playlistID;
        }
    }
}
