/*
 * Carries a feedback outcome back: the submitter, a type and reason text, and the three data ids
 * matching the prompt's.
 */
using System;

namespace Tallara.MiniApp
{
    // 用户报错的结果
    public class UserFeedbackResult
    {
        public string Submitter { get; set; }
        public string Type { get; set; }
        public string ReportDataId { get; set; }
        public string IgnoreDataId { get; set; }
        public string BlacklistDataId { get; set; }
        public string Reason { get; set; }
    }
}
