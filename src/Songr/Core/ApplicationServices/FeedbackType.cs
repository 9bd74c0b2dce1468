/*
 * Kinds of user feedback, each numbered explicitly from one through six.
 */
namespace Songr.Core.ApplicationServices {
    public enum FeedbackType {
        Comment = 1,
        Suggestion = 2,
        BugReport = 3,
        Question = 4,
        UninstallationFeedback = 5,
        MailFromWeb = 6,
    }
}
