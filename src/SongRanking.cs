/*
 * Ranks a track as a search result, either scoring it against a search request or reusing a score
 * saved with a stored source.
 */
using System;
using System.Linq;
using Songr.Core.Storage;

// ReSharper disable once CheckNamespace
public partial class SongRanking {
	internal readonly int UnmatchedTermCount;
	public readonly TrackBase Track;
	private readonly SearchRequest request;
	private readonly Double computedScore;
	public readonly Boolean AllTermsMatched;
	private Double? storedScore;
	private readonly TrackEntry entry;

	internal SongRanking(SearchRequest search, TrackEntry track) {
		Track = track;
		entry = track;
		request = search;
		var searchWords = search.SearchTermsWords;
		var trackWords = WordSplitter.Split(new[] {track.FileName, track.Artist, track.Title}, true);
		// Set difference, so a repeated search word counts once.
		UnmatchedTermCount = searchWords.Except(trackWords).Count();
		AllTermsMatched = UnmatchedTermCount == 0;
		// Non-remixes score 0 and remixes score -100 unless the search allows them; a missing
		// speed counts as 100, giving 1.6.
		computedScore = (search.AllowRemixes || !entry.IsRemix ? 0 : -100) +
			0.016*Math.Min(entry.EstimatedDownloadSpeed ?? 100, 150);
	}

	internal SongRanking(DbSource source) {
		storedScore = source.SourceScore;
		entry = TrackEntry.FromSource(source);
		Track = entry;
	}

	/// <summary>
	/// A stored score wins; otherwise status and quality are weighted by three.
	/// </summary>
	public Double SourceScore => storedScore ?? (computedScore + 3*entry.StatusScore + 3*entry.QualityScore);
}
