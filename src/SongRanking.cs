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
	private readonly TrackEntry c;

	internal SongRanking(SearchRequest A_0, TrackEntry A_1) {
		Track = A_1;
		c = A_1;
		request = A_0;
		var si = A_0.SearchTermsWords;
		var sp = no.a(new[] {A_1.FileName, A_1.Artist, A_1.Title}, true);
		UnmatchedTermCount = si.Except(sp).Count();
		AllTermsMatched = UnmatchedTermCount == 0;
		// Remix penalty of -100 applies only when remixes aren't allowed; speed adds 0.016 per
		// unit, capped at 150, unknown speed counts as 100: e.g. 150 gives 2.4.
		computedScore = (A_0.AllowRemixes || !c.IsRemix ? 0 : -100) +
			0.016*Math.Min(c.EstimatedDownloadSpeed ?? 100, 150);
	}

	/// <summary>
	/// Loads from storage; computedScore stays 0 here.
	/// </summary>
	internal SongRanking(DbSource A_0) {
		storedScore = A_0.SourceScore;
		c = TrackEntry.a(A_0);
		Track = c;
	}

	/// <summary>
	/// A stored score, when present, replaces the computed one entirely.
	/// </summary>
	public Double SourceScore => storedScore ?? (computedScore + 3*c.StatusScore + 3*c.QualityScore);
}
