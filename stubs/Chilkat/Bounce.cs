// Stand-in for Chilkat (commercial, not served), built on MailKit/MimeKit: Chilkat.Bounce, bounce classification.
using System.Linq;
using System.Text.RegularExpressions;
using MimeKit;

namespace Chilkat
{
    public class Bounce : Component
    {
        static readonly Regex BounceSubject = new Regex("undeliver|returned (mail|to sender)|delivery (status notification|failure|has failed)|mail delivery failed|failure notice", RegexOptions.IgnoreCase);
        static readonly Regex Address = new Regex(@"[\w.+-]+@[\w-]+(\.[\w-]+)+");

        /// <summary>1 hard bounce, 2 soft bounce, 3 bounce without address, 4 bounce with address, 7 delayed; 0 not a bounce.</summary>
        public int BounceType { get; private set; }
        public string BounceAddress { get; private set; } = "";

        /// <summary>Classifies an e-mail: a delivery-status report (multipart/report) by its Action, Status and
        /// Final-Recipient/Original-Recipient, else a typical bounce subject with the first address of its text. False when it is no bounce.</summary>
        public bool ExamineEmail(Email email) => Run(() =>
        {
            BounceType = 0;
            BounceAddress = "";
            var message = email.Message.Body != null ? email.Message : email.ToMime();
            var report = message.BodyParts.OfType<MessageDeliveryStatus>().FirstOrDefault();
            if (report != null && report.StatusGroups.Count > 1)
            {
                var recipient = report.StatusGroups[1];
                string address = recipient["Final-Recipient"] ?? recipient["Original-Recipient"] ?? "";
                BounceAddress = address.Substring(address.IndexOf(';') + 1).Trim();
                string action = (recipient["Action"] ?? "").Trim().ToLowerInvariant(), status = (recipient["Status"] ?? "").Trim();
                BounceType = action == "delayed" ? 7 : action != "failed" ? 0 : status.StartsWith("4") ? 2 : 1;
            }
            else if (BounceSubject.IsMatch(message.Subject ?? ""))
            {
                string sender = message.From.Mailboxes.FirstOrDefault()?.Address;
                BounceAddress = Address.Matches(message.TextBody ?? message.HtmlBody ?? "").Cast<Match>().Select(m => m.Value).FirstOrDefault(a => a != sender) ?? "";
                BounceType = BounceAddress == "" ? 3 : 4;
            }
            if (BounceType == 0)
                LastErrorText = "The e-mail is not a bounce.";
            return BounceType != 0;
        });
    }
}
