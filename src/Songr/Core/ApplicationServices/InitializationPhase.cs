/*
 * Numbered startup milestones, from the entry point through database setup to main form document
 * loading, with explicit values running one to eleven.
 */
namespace Songr.Core.ApplicationServices {
	#region Using Directives


	#endregion

	public enum InitializationPhase {
		Entrypoint = 1,
		MainInternal_Begin = 2,
		DatabaseInitialization_Begin = 3,
		DatabaseInitialization_End = 4,
		StartedUpSuccessfully = 5,
		ListenerFormStarted = 6,
		InitializationChecksCompleted = 7,
		BrowserDocumentCompleted = 8,
		Temporary_TEST = 9,
		MainFormStubReady = 10,
		MainFormLoadDocument_Begin = 11,
	}
}
