/*
 * Describes a feedback prompt: a title, text for report, ignore and blacklist buttons, a data id
 * for each choice, and the Response callback that receives the resulting UserFeedbackResult.
 */
using System;

namespace Tallara.MiniApp
{
    public class UserFeedbackOption
    {
        public string Submitter { get; set; }
        public string Title { get; set; }
        public string ReportButtonText { get; set; }
        public string IgnoreButtonText { get; set; }
        public string BlackListButtonText { get; set; }
        public string ReportDataId { get; set; }
        public string IgnoreDataId { get; set; }
        public string BlacklistDataId { get; set; }
        public Action<UserFeedbackResult> Response { get; set; }
    }
}
