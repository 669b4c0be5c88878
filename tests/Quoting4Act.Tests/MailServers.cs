/*
 * Starts real SMTP and IMAP servers as child processes for the mail tests, each on a free loopback
 * port and with its own temp folder. Start picks the port, launches the process and waits until
 * the port accepts a TCP connection. Dispose kills the process and deletes the folder. The SMTP
 * side is a Python script whose received messages are read back as .eml files; the IMAP side is
 * dovecot, run from a config written at start. MailServer holds the shared helpers for ports,
 * folders, waiting, stopping and running commands.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MailKit;
using MailKit.Net.Imap;
using MimeKit;

namespace Quoting4Act.Tests
{
    /// <summary>SMTP server on 127.0.0.1 (tests/mail/smtp_server.py): AUTH as User/Password, keeps each message.</summary>
    public sealed class SmtpTestServer : IDisposable
    {
        public string Host = "127.0.0.1", User = "test", Password = "secret", Folder;
        public int Port;
        Process process;

        public static SmtpTestServer Start()
        {
            var s = new SmtpTestServer { Port = MailServer.FreePort(), Folder = MailServer.TempDir() };
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mail", "smtp_server.py");
            // The port and folder go in as arguments, the paths quoted for spaces; without shell
            // execution, the started process is the interpreter itself, whose Id Stop later kills.
            s.process = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"\"{script}\" {s.Port} \"{s.Folder}\"") { UseShellExecute = false });
            MailServer.WaitFor(s.Port, s.process);
            return s;
        }

        /// <summary>Each message as received, headed by "X-Envelope-To: " with every envelope recipient (so Bcc shows).</summary>
        public string[] ReceivedMessages() => Directory.GetFiles(Folder, "*.eml").OrderBy(f => f).Select(File.ReadAllText).ToArray();

        /// <summary>
        /// Signal -9 ends the script at once; the IMAP server is stopped with -15 instead.
        /// </summary>
        public void Dispose() => MailServer.Stop(process, "-9", Folder);
    }

    /// <summary>IMAP server on 127.0.0.1 (dovecot, config and maildir in a temp dir; INBOX and Sent).</summary>
    public sealed class ImapTestServer : IDisposable
    {
        public string Host = "127.0.0.1", User = "test", Password = "secret", Folder;
        public int Port;
        Process process;

        public static ImapTestServer Start()
        {
            var s = new ImapTestServer { Port = MailServer.FreePort(), Folder = MailServer.TempDir() };
            string d = s.Folder, uid = MailServer.Id("-u"), gid = MailServer.Id("-g");
            bool root = uid == "0";
            Directory.CreateDirectory(d + "/mail");
            // Mode 1777 lets whichever user dovecot runs mail as create the per-user maildir
            // inside.
            MailServer.Run("chmod", "1777 " + d + "/mail");
            File.WriteAllText(d + "/passwd", s.User + ":{PLAIN}" + s.Password + "\n");
            // dovecot refuses uid 0 for mail and for its login processes: as root mail is kept as nobody
            File.WriteAllText(d + "/dovecot.conf", $@"base_dir = {d}/run
state_dir = {d}/run
log_path = {d}/dovecot.log
protocols = imap
listen = 127.0.0.1
ssl = no
disable_plaintext_auth = no
auth_mechanisms = plain login
auth_failure_delay = 0
mail_location = maildir:{d}/mail/%u
{(root ? "" : $"default_internal_user = {MailServer.Id("-un")}\ndefault_internal_group = {MailServer.Id("-gn")}\ndefault_login_user = {MailServer.Id("-un")}\n")}
passdb {{
  driver = passwd-file
  args = {d}/passwd
}}
userdb {{
  driver = static
  args = uid={(root ? "65534" : uid)} gid={(root ? "65534" : gid)} home={d}/mail/%u
}}
service imap-login {{
  {(root ? "" : "chroot =")}
  inet_listener imap {{
    address = 127.0.0.1
    port = {s.Port}
  }}
  inet_listener imaps {{
    port = 0
  }}
}}
namespace inbox {{
  inbox = yes
  separator = /
  mailbox Sent {{
    auto = create
    special_use = \Sent
  }}
}}
");
            // -F keeps dovecot in the foreground, so the started process is the one Stop kills; -c
            // points it at the config written above.
            s.process = Process.Start(new ProcessStartInfo("/usr/sbin/dovecot", $"-F -c \"{d}/dovecot.conf\"") { UseShellExecute = false });
            MailServer.WaitFor(s.Port, s.process);
            return s;
        }

        ImapClient Open()
        {
            var c = new ImapClient();
            c.Connect(Host, Port, MailKit.Security.SecureSocketOptions.None);
            c.Authenticate(User, Password);
            return c;
        }

        /// <summary>Appends a message (MIME text) to a folder, creating the folder when missing.</summary>
        public void Append(string folder, string mime)
        {
            using (var c = Open())
            {
                // Looks the folder up among the direct subfolders of the first personal namespace
                // and creates it there as a message folder when no name matches.
                var top = c.GetFolder(c.PersonalNamespaces[0]);
                (top.GetSubfolders().FirstOrDefault(x => x.Name == folder) ?? top.Create(folder, true)).Append(MimeMessage.Load(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(mime))));
            }
        }

        /// <summary>The messages of a folder as MIME text.</summary>
        public string[] Messages(string folder)
        {
            using (var c = Open())
            {
                var f = c.GetFolder(folder);
                f.Open(FolderAccess.ReadOnly);
                // Opens the folder read-only and fetches each message by index, from 0 to Count-1.
                return Enumerable.Range(0, f.Count).Select(i => f.GetMessage(i).ToString()).ToArray();
            }
        }

        public void Dispose() => MailServer.Stop(process, "-15", Folder);
    }

    static class MailServer
    {
        internal static string TempDir() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "q4a-mail-" + Guid.NewGuid().ToString("N"))).FullName;

        internal static int FreePort()
        {
            // Port 0 makes the OS choose a free loopback port; the listener is stopped at once so
            // the server can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        internal static void WaitFor(int port, Process process)
        {
            // Tries to connect up to 150 times, 100 ms apart (about 15 s), stopping early once the
            // process has exited; a refused connection raises SocketException and the loop sleeps.
            for (int i = 0; i < 150 && !process.HasExited; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new InvalidOperationException("mail test server did not start on port " + port);
        }

        internal static void Stop(Process process, string signal, string folder)
        {
            // The signal is sent through the kill command with the process id, then the call waits
            // up to 5 s for the exit before deleting the folder; an IOException from the delete is
            // ignored.
            Run("kill", signal + " " + process.Id);
            process.WaitForExit(5000);
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        internal static string Id(string option) => Run("id", option);

        /// <summary>
        /// Runs a command without a shell and returns its standard output, trimmed. Output is read
        /// to the end before WaitForExit, so a full pipe cannot stall the child.
        /// </summary>
        internal static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            return output;
        }
    }
}
