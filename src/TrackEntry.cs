using Songr.Core.Storage;

/// <summary>
/// A found track; an unknown download speed stays null.
/// </summary>
public class TrackEntry : TrackBase {
	public bool IsRemix;
	public double? EstimatedDownloadSpeed;
	public double StatusScore;
	public double QualityScore;

	internal static TrackEntry a(DbSource A_0) {
		return new TrackEntry {
			FileName = A_0.FileName,
			Artist = A_0.Artist,
			Title = A_0.Title,
			IsRemix = A_0.IsRemix,
			EstimatedDownloadSpeed = A_0.EstimatedDownloadSpeed,
			StatusScore = A_0.StatusScore,
			QualityScore = A_0.QualityScore
		};
	}
}
