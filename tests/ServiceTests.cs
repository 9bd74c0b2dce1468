/*
 * Drives the request classes end to end over HTTP against StandInService. Connect starts a fresh
 * service on a free loopback port for each call and opens a session on it, so no session, reported
 * play or queue carries over between tests; Dispose stops every service started. The expected
 * titles, counts and orders come from the catalogue.json read by the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using dranotia.Songr.Engines.Grooveshark;
using StandIn;
using Xunit;

public class ServiceTests : IDisposable
{
    private readonly List<StandInService> services = new List<StandInService>();

    private GroovesharkClient Connect(bool nestedSearch = false)
    {
        // Binding to port 0 lets the system pick a free port; the probe is stopped so the service
        // can bind that port next.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var service = new StandInService(nestedSearch);
        service.Start(port);
        services.Add(service);
        var client = new GroovesharkClient("http://127.0.0.1:" + port + "/");
        // Opening the session here means every client handed to a test already sends the session
        // header and token.
        new initiateSession.initiateSessionRequest().Send(client, new initiateSession.initiateSessionParams());
        return client;
    }

    public void Dispose()
    {
        services.ForEach(s => s.Stop());
    }

    [Fact]
    public void SessionStartsIsSentWithLaterCallsAndEnds()
    {
        var client = Connect();
        Assert.NotNull(client.session);
        Assert.Null(new PopularSongs.popularGetSongsResultsRequest().Send(client, new PopularSongs.popularGetSongsResultsParams()).fault);

        var logout = new LogoutUser.logoutUserRequest().Send(client, new LogoutUser.logoutUserParams());
        Assert.Null(logout.fault);
        // After logout the service no longer knows the session, so the same call now answers a
        // fault and no result.
        var after = new PopularSongs.popularGetSongsResultsRequest().Send(client, new PopularSongs.popularGetSongsResultsParams());
        Assert.NotNull(after.fault);
        Assert.Null(after.result);
    }

    [Fact]
    public void SearchReadsBothAnswerForms()
    {
        var flat = new SearchArtist.getSearchArtistResultsRequest().Send(Connect(), new SearchArtist.getSearchArtistResultsParams { query = "blue MOON" });
        // SearchArtistFix reads the nested answer form that the service sends when started with
        // nested search; the query's mixed case still matches, because the service compares
        // lower-cased words.
        var nested = new SearchArtistFix.getSearchArtistResultsRequest().Send(Connect(true), new SearchArtistFix.getSearchArtistResultsParams { query = "blue MOON" });

        foreach (var songs in new[] { flat.result.result, nested.result.result.Songs })
        {
            var song = Assert.Single(songs);
            Assert.Equal("Blue Moon Rising", song.SongName);
            // Both SongName and Name are expected to hold the title, whichever answer form was
            // read.
            Assert.Equal("Blue Moon Rising", song.Name);
        }
    }

    [Fact]
    public void PopularSongsComeWithSongNameFilled()
    {
        // The service sends these titles only in Name, so the check that Name equals SongName for
        // every song covers how the response type fills SongName. River Song leads because the
        // list is ordered by plays plus reported downloads.
        var songs = new PopularSongs.popularGetSongsResultsRequest().Send(Connect(), new PopularSongs.popularGetSongsResultsParams()).result.Songs;
        Assert.Equal(7, songs.Count);
        Assert.Equal("River Song", songs[0].SongName);
        Assert.All(songs, s => Assert.Equal(s.Name, s.SongName));
    }

    [Fact]
    public void PlaylistsFeedPlaylistGetSongs()
    {
        var client = Connect();
        // Playlists come in the catalogue's order for user 1, and the second one is used below.
        var playlists = new UserGetPlaylists.userGetPlaylistsRequest().Send(client, new UserGetPlaylists.userGetPlaylistsParams { userID = 1 }).result.Playlists;
        Assert.Equal(new[] { "Evening", "Road Trip" }, playlists.Select(p => p.name));

        var songs = new PlaylistGetSongs.playlistGetSongsRequest().Send(client, new PlaylistGetSongs.playlistGetSongsParams { playlistID = playlists[1].playlistID }).result.Songs;
        Assert.Equal(new[] { "River Song", "Blue Skies Again" }, songs.Select(s => s.SongName));
    }

    [Fact]
    public void UnknownPlaylistAnswersAFaultInsteadOfThrowing()
    {
        // 999 is in no user's playlists, so the service answers a fault and the response carries
        // no result.
        var answer = new PlaylistGetSongs.playlistGetSongsRequest().Send(Connect(), new PlaylistGetSongs.playlistGetSongsParams { playlistID = 999 });
        Assert.NotNull(answer.fault);
        Assert.Null(answer.result);
    }

    [Fact]
    public void LibraryIsReadPageByPageWhileHasMore()
    {
        var client = Connect();
        var request = new userGetSongsInLibrary.userGetSongsInLibraryResultsRequest();
        var page = new userGetSongsInLibrary.userGetSongsInLibraryResultsParams { userID = "1" };
        var names = new List<string>();
        userGetSongsInLibrary.MyResult result;
        do
        {
            result = request.Send(client, page).result;
            names.AddRange(result.Songs.Select(s => s.SongName));
            page.page++;
        } while (result.hasMore);

        // The service pages by two over five library songs: page 0 gives two songs with hasMore
        // true (2 < 5), page 1 two more (4 < 5), page 2 the last one with hasMore false (6 < 5
        // fails), and the number is then raised once more to 3.
        Assert.Equal(3, page.page);
        Assert.Equal(new[] { "Blue Moon Rising", "River Song", "City of Glass", "Summer Rain", "Morning Light" }, names);
    }

    [Fact]
    public void QueueCallsAreAnsweredThroughTheQueueClient()
    {
        var client = Connect();
        // The service answers this method only for the jsqueue client, so success here means the
        // request class sends that client; Result is true because song 3 is in the catalogue.
        var downloaded = new markSongDownloadedEx.markSongDownloadedExRequest().Send(client, new markSongDownloadedEx.markSongDownloadedExParams { songID = 3, streamKey = "key" });
        Assert.True(downloaded.result.Result);

        var played = new markSongQueueSongPlayed.Request().Send(client, new markSongQueueSongPlayed.Params { songID = 3, songQueueID = "q1" });
        Assert.Null(played.fault);
        Assert.True(played.result.Result);

        var removal = new removeSongsFromQueue.Request();
        // The first removal takes away the entry the played call added and reports true; the
        // second finds nothing left and reports false.
        Assert.True(removal.Send(client, new removeSongsFromQueue.Params { songQueueID = "q1" }).result);
        Assert.False(removal.Send(client, new removeSongsFromQueue.Params { songQueueID = "q1" }).result);
    }
}
