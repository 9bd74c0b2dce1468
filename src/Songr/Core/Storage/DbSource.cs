namespace Songr.Core.Storage
{
	/// <summary>
	/// A stored track row; SourceScore is null when no score was stored.
	/// </summary>
	public class DbSource
	{
		public string FileName;
		public string Artist;
		public string Title;
		public bool IsRemix;
		public double? EstimatedDownloadSpeed;
		public double StatusScore;
		public double QualityScore;
		public double? SourceScore;
	}
}
