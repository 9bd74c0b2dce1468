using Songr.Core.Storage;

/// <summary>
/// A found track; an unknown download speed stays null.
/// </summary>
public class TrackEntry : TrackBase {
	public bool IsRemix;
	public double? EstimatedDownloadSpeed;
	public double StatusScore;
	public double QualityScore;

	internal static TrackEntry FromSource(DbSource source) {
		return new TrackEntry {
			FileName = source.FileName,
			Artist = source.Artist,
			Title = source.Title,
			IsRemix = source.IsRemix,
			EstimatedDownloadSpeed = source.EstimatedDownloadSpeed,
			StatusScore = source.StatusScore,
			QualityScore = source.QualityScore
		};
	}
}
