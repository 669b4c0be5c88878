static class MailMessageExtensions { public static void Save(System.Net.Mail.MailMessage m, string f, bool b) { } }
