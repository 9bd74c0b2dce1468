/*
 * Explicitly numbered uninstall reasons; no member takes the value two.
 */
namespace Songr.Core.ApplicationServices {
	#region Using Directives


	#endregion

	public enum UninstallReason {
		BrokenDownloads = 1,
		SlowStartup = 3,
		SlowDownloads = 4,
		NotUsed = 5,
		SongsNotFound = 6,
		Difficult = 7,
		Others = 8
	}
}
