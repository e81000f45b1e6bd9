// Stand-in for the message and result models of the Mandrill client (NuGet "Mandrill", not served): the members the project uses.
using System.Collections.Generic;

namespace Mandrill
{
    public class EmailAddress
    {
        public EmailAddress() { }
        public EmailAddress(string email) { this.email = email; }
        public EmailAddress(string email, string name) : this(email) { this.name = name; }
        public EmailAddress(string email, string name, string type) : this(email, name) { this.type = type; }

        public string email { get; set; }
        public string name { get; set; }
        /// <summary>"to", "cc" or "bcc"; none is "to".</summary>
        public string type { get; set; }
    }

    public class TemplateContent
    {
        public string name { get; set; }
        public string content { get; set; }
    }

    public class EmailMessage
    {
        public IEnumerable<EmailAddress> to { get; set; }
        public string from_email { get; set; }
        public string from_name { get; set; }
        public string subject { get; set; }
        public IEnumerable<string> google_analytics_domains { get; set; }
        public string google_analytics_campaign { get; set; }
        public List<TemplateContent> global_merge_vars { get; private set; } = new List<TemplateContent>();

        public void AddGlobalVariable(string name, string content)
        {
            global_merge_vars.Add(new TemplateContent { name = name, content = content });
        }
    }

    public enum EmailResultStatus
    {
        Sent,
        Queued,
        Scheduled,
        Rejected,
        Invalid
    }

    public class EmailResult
    {
        public string Email { get; set; }
        public EmailResultStatus Status { get; set; }
        public string RejectReason { get; set; }
        public string Id { get; set; }
    }
}
