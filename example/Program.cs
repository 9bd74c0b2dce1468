/*
 * Runs one pass through the service in the order a user meets it: start a session, search, list
 * popular songs, walk each playlist of the user, page through the user's library, report a
 * download of the first search hit, then log out. Every call shares the one client, so the session
 * stored after the first call is carried by all later ones. Only the search answer's fault is
 * checked; that case makes the program return 1, and a full run returns 0.
 */
using System;
using dranotia.Songr.Engines.Grooveshark;

namespace Example
{
    /// <summary>
    /// Runs the service calls in the order a user meets them. Arguments: the service URL, a query,
    /// and optionally a user ID (1 by default).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // args[0] is the service URL and args[1] the search query; both must be present, or
            // indexing throws.
            var client = new GroovesharkClient(args[0]);
            // Kept as a string because the library call takes the user ID as a string, while the
            // playlist call below parses it to an int.
            string userID = args.Length > 2 ? args[2] : "1";

            // Must come first: the client has no session yet, so this request goes out with the
            // session header, and Send stores the session from the answer's header on the client.
            var session = new initiateSession.initiateSessionRequest().Send(client, new initiateSession.initiateSessionParams());
            Console.WriteLine("session: " + session.result);

            var search = new SearchArtist.getSearchArtistResultsRequest().Send(client, new SearchArtist.getSearchArtistResultsParams { query = args[1] });
            if (search.fault != null)
            {
                Console.WriteLine("search failed: " + search.fault.message);
                return 1;
            }
            Console.WriteLine("found for \"" + args[1] + "\":");
            // In this flat answer form the song list sits directly in result.result.
            foreach (var song in search.result.result)
            {
                Console.WriteLine("  " + song.SongName + " - " + song.ArtistName);
            }

            Console.WriteLine("popular:");
            foreach (var song in new PopularSongs.popularGetSongsResultsRequest().Send(client, new PopularSongs.popularGetSongsResultsParams()).result.Songs)
            {
                Console.WriteLine("  " + song.SongName + " (" + song.Popularity + ")");
            }

            // int.Parse throws a FormatException if the optional third argument is not a number.
            var playlists = new UserGetPlaylists.userGetPlaylistsRequest().Send(client, new UserGetPlaylists.userGetPlaylistsParams { userID = int.Parse(userID) });
            foreach (var playlist in playlists.result.Playlists)
            {
                Console.WriteLine("playlist " + playlist.name + ":");
                // The playlist ID comes from the previous answer, so each playlist costs one extra
                // call.
                var songs = new PlaylistGetSongs.playlistGetSongsRequest().Send(client, new PlaylistGetSongs.playlistGetSongsParams { playlistID = playlist.playlistID });
                foreach (var song in songs.result.Songs)
                {
                    Console.WriteLine("  " + song.SongName);
                }
            }

            var library = new userGetSongsInLibrary.userGetSongsInLibraryResultsRequest();
            var page = new userGetSongsInLibrary.userGetSongsInLibraryResultsParams { userID = userID };
            userGetSongsInLibrary.userGetSongsInLibraryResultsResponse answer;
            // Asks for pages until the answer says hasMore is false. The page number is raised
            // after each answer, so the last page asked for is the one whose answer stops the
            // loop.
            do
            {
                answer = library.Send(client, page);
                Console.WriteLine("library page " + page.page + ":");
                foreach (var song in answer.result.Songs)
                {
                    Console.WriteLine("  " + song.SongName);
                }
                page.page++;
            } while (answer.result.hasMore);

            // Guards the index below; an empty search result skips the download report.
            if (search.result.result.Count > 0)
            {
                var first = search.result.result[0];
                // Search answers carry SongID as a string, while this call takes an int, hence the
                // parse.
                var downloaded = new markSongDownloadedEx.markSongDownloadedExRequest().Send(client, new markSongDownloadedEx.markSongDownloadedExParams { songID = int.Parse(first.SongID) });
                Console.WriteLine("download of " + first.SongName + " reported: " + downloaded.result.Result);
            }

            // Logs out last, because logging out ends the session that every earlier call carried.
            new LogoutUser.logoutUserRequest().Send(client, new LogoutUser.logoutUserParams());
            Console.WriteLine("logged out");
            return 0;
        }
    }
}
