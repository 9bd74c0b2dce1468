/*
 * Checks SongRanking's term matching and scores against one remix track that has artist "The Blue
 * Band", status score 1 and quality score 2, and checks that a stored DbSource row gives its
 * stored score or one derived from its columns.
 */
using Songr.Core.Storage;
using Xunit;

public class SongRankingTests
{
    private static TrackEntry Track(double? speed = null)
    {
        return new TrackEntry { Artist = "The Blue Band", Title = "Moon Song (Remix)", FileName = "blue_moon.mp3", IsRemix = true, EstimatedDownloadSpeed = speed, StatusScore = 1, QualityScore = 2 };
    }

    [Fact]
    public void ScoreCountsRemixPenaltySpeedAndScores()
    {
        var ranking = new SongRanking(new SearchRequest { SearchTerms = "Blue Moon", AllowRemixes = false }, Track());
        Assert.True(ranking.AllTermsMatched);
        Assert.Equal(0, ranking.UnmatchedTermCount);
        // Allowing remixes raises the score from -89.4 to 10.6, a difference of 100, and a
        // download speed of 400 adds 0.8 more, giving 11.4.
        Assert.Equal(-89.4, ranking.SourceScore, 6);

        Assert.Equal(10.6, new SongRanking(new SearchRequest { SearchTerms = "Blue Moon", AllowRemixes = true }, Track()).SourceScore, 6);
        Assert.Equal(11.4, new SongRanking(new SearchRequest { SearchTerms = "Blue Moon", AllowRemixes = true }, Track(400)).SourceScore, 6);
    }

    [Fact]
    public void TermsNoFieldHoldsAreCountedAsUnmatched()
    {
        // The words are blue, jazz, moon and live; jazz and live appear in no field of the track,
        // so two terms are unmatched.
        var ranking = new SongRanking(new SearchRequest { SearchTerms = "blue JAZZ moon, live" }, Track());
        Assert.False(ranking.AllTermsMatched);
        Assert.Equal(2, ranking.UnmatchedTermCount);
    }

    [Fact]
    public void StoredRowGivesItsScoreOrElseItsColumnScores()
    {
        var stored = new SongRanking(new DbSource { Title = "Moon Song", StatusScore = 5, SourceScore = 7 });
        Assert.Equal(7, stored.SourceScore);
        Assert.Equal("Moon Song", stored.Track.Title);

        // With no stored SourceScore, a row with status and quality scores of 1 is expected to
        // give 6.
        Assert.Equal(6, new SongRanking(new DbSource { StatusScore = 1, QualityScore = 1 }).SourceScore, 6);
    }
}
