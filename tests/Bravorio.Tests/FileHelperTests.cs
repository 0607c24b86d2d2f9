/*
 * Exercises FileHelper.Instance writing one document to several roots: plain folders, and FTP
 * roots written as ':ftp,' followed by key=value pairs. A pyftpdlib server started as a child
 * process receives the uploads. A listener that never answers holds the FTP queue busy, and a free
 * port with nothing behind it makes uploads fail. FTP uploads run in the background, so results
 * are polled with WaitFor, and failures come through the static FileHelper.FileAccessError event,
 * which each test subscribes to and removes again. xUnit builds a new instance for each test, so
 * each test gets its own temporary folder, which Dispose deletes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Bravorio.Legacy.Common.Helper;
using Xunit;

namespace Bravorio.Tests
{
    /// <summary>
    /// Document delivery through FileHelper; the FTP roots go to Debian's pyftpdlib on 127.0.0.1.
    /// </summary>
    public class FileHelperTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path. The constructor creates the folder and Dispose
        /// removes it with all its contents.
        /// </summary>
        private readonly string mFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FileHelperTests()
        {
            Directory.CreateDirectory(mFolder);
        }

        public void Dispose()
        {
            FileHelper.Instance.Dispose();      // stops the FTP queues
            Directory.Delete(mFolder, true);
        }

        private static Process StartFtpServer(string folder, int port)
        {
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -w -d \"{1}\" -u bravorio -P secret", port, folder))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            });
            server.BeginErrorReadLine();
            server.BeginOutputReadLine();
            // Tries to connect up to 100 times, 100 ms apart. The first connection that succeeds
            // shows the server is listening; if none does, the process is killed and an exception
            // is thrown.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return server;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            server.Kill();
            throw new InvalidOperationException("FTP server did not start");
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // Checks up to 200 times, 50 ms apart, about ten seconds. The final call gives the
            // result, so a condition met during the last wait still counts.
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(50);
            return condition();
        }

        [Fact]
        public void DumpDocumentWritesFolderRootsAndUploadsToFtpRoots()
        {
            string served = Path.Combine(mFolder, "served");
            string root = Path.Combine(mFolder, "Share", "DATA", "Out");
            Directory.CreateDirectory(served);
            int port = ConnectionTests.FreePort();
            // directory=results makes the uploads land under 'results' in the served folder.
            string ftpRoot = string.Format(":ftp,hostname=127.0.0.1:{0},username=bravorio,password=secret,directory=results", port);
            Process server = StartFtpServer(served, port);
            string errors = string.Empty;
            MessageEventHandler onError = (s, e) => errors += e.Message;
            FileHelper.FileAccessError += onError;
            try
            {
                byte[] csv = Encoding.ASCII.GetBytes("Rank;Name\r\n1;Muster\r\n");
                byte[] pdf = new byte[] { 0x25, 0x50, 0x44, 0x46, 0x0d, 0x0a, 0x00, 0xff };
                // The csv goes to both roots with the default flag, which writes a delivery file
                // in the folder root. The pdf is sent only to FTP and passes false, which the
                // unwritable-root test shows writes no delivery file.
                FileHelper.Instance.DumpDocumentToFile(csv, new[] { root, ftpRoot }, Path.Combine("Day1", "ranks.csv"));
                FileHelper.Instance.DumpDocumentToFile(pdf, new[] { ftpRoot }, Path.Combine("Day1", "Lists", "start.pdf"), false);

                // folder root: the file and its delivery line, the root split at DATA
                Assert.Equal(csv, File.ReadAllBytes(Path.Combine(root, "Day1", "ranks.csv")));
                // The delivery file sits in _froBravorio under the root and is named after the
                // document with .dlv added.
                string delivery = File.ReadAllText(Path.Combine(root, "_froBravorio", "ranks.csv.dlv"));
                // Its single line has five quoted fields: the root up to DATA, the path from DATA
                // to the document's folder, the file name, the date as dd.mm.yyyy and the time as
                // hh:mm:ss. Backslashes are doubled so that Windows paths match literally in the
                // pattern.
                Assert.Matches("^\"" + Path.Combine(mFolder, "Share").Replace("\\", "\\\\") +
                    "\",\"" + Path.Combine("DATA", "Out", "Day1").Replace("\\", "\\\\") +
                    "\",\"ranks.csv\",\"\\d\\d\\.\\d\\d\\.\\d{4}\",\"\\d\\d:\\d\\d:\\d\\d\"$", delivery);

                // FTP root: folders made on the server, .csv sent as ASCII (the server stores LF), others binary
                string uploadedCsv = Path.Combine(served, "results", "Day1", "ranks.csv");
                string uploadedPdf = Path.Combine(served, "results", "Day1", "Lists", "start.pdf");
                // Uploads are queued, so both files are waited for, and the collected error text
                // serves as the failure message.
                Assert.True(WaitFor(() => File.Exists(uploadedPdf) && File.Exists(uploadedCsv)), errors);
                // A file can exist before its upload ends, so the pdf is waited for until it has
                // its full length.
                Assert.True(WaitFor(() => File.ReadAllBytes(uploadedPdf).Length == pdf.Length));
                Assert.Equal("Rank;Name\n1;Muster\n", File.ReadAllText(uploadedCsv));
                Assert.Equal(pdf, File.ReadAllBytes(uploadedPdf));
                Assert.False(Directory.Exists(Path.Combine(served, "results", "_froBravorio")));
                // Nothing is left pending and FileAccessError was never raised.
                Assert.Equal(string.Empty, FileHelper.Instance.GetNumberOfPendingFtpFilesAsText());
                Assert.Equal(string.Empty, errors);
            }
            finally
            {
                FileHelper.FileAccessError -= onError;
                server.Kill();
                server.WaitForExit();
            }
        }

        [Fact]
        public void FtpJobsWaitWhileBusyAndAreGivenUpWithFileAccessError()
        {
            // a server that accepts and never answers keeps the first job busy
            var hanging = new TcpListener(IPAddress.Loopback, 0);
            hanging.Start();
            int port = ((IPEndPoint)hanging.LocalEndpoint).Port;
            Socket accepted = null;
            // The accepted socket is kept and never read or written, so the job taken first stays
            // in progress.
            hanging.BeginAcceptSocket(ar => accepted = hanging.EndAcceptSocket(ar), null);
            string ftpRoot = string.Format(":ftp,hostname=127.0.0.1:{0},username=u,password=p,directory=x", port);
            var gaveUp = new ManualResetEvent(false);
            string errors = string.Empty;
            MessageEventHandler onError = (s, e) => { errors += e.Message; gaveUp.Set(); };
            FileHelper.FileAccessError += onError;
            try
            {
                // Four dumps: a.txt is taken at once, then b.txt, c.txt and b.txt again queue
                // behind it.
                foreach (string name in new[] { "a.txt", "b.txt", "c.txt", "b.txt" })
                    FileHelper.Instance.DumpDocumentToFile(new byte[] { 1 }, new[] { ftpRoot }, name);
                Assert.True(WaitFor(() => accepted != null));

                // the first job is taken, b.txt twice is one job
                Assert.Equal(string.Format("Server '127.0.0.1:{0}': 2", port), FileHelper.Instance.GetNumberOfPendingFtpFilesAsText());
                // Clearing drops the queued jobs, so b.txt and c.txt are never reported as failed.
                FileHelper.Instance.ClearPendingFtpFiles();
                Assert.Equal(string.Empty, FileHelper.Instance.GetNumberOfPendingFtpFilesAsText());

                // Closing the held socket ends the busy job.
                accepted.Close();
                hanging.Stop();

                // a server that is not there: the job is tried again and then given up
                string deadRoot = string.Format(":ftp,hostname=127.0.0.1:{0},username=u,password=p,directory=x", ConnectionTests.FreePort());
                // Nothing listens on the free port, so connecting fails, and the first
                // FileAccessError sets gaveUp.
                FileHelper.Instance.DumpDocumentToFile(new byte[] { 1 }, new[] { deadRoot }, "d.txt");
                // 20 seconds leave room for the retries before the job is given up.
                Assert.True(gaveUp.WaitOne(20000));
                Assert.Contains("Could not send 'd.txt'", errors);
                Assert.DoesNotContain("b.txt", errors);
            }
            finally
            {
                FileHelper.FileAccessError -= onError;
                hanging.Stop();
            }
        }

        [Fact]
        public void UnwritableFolderRootIsReportedAndTheOthersAreWritten()
        {
            string blocked = Path.Combine(mFolder, "blocked");
            // A file with the folder's name makes writing below that path fail.
            File.WriteAllText(blocked, "a file where a folder should be");
            string good = Path.Combine(mFolder, "good");
            string errors = string.Empty;
            MessageEventHandler onError = (s, e) => errors += e.Message;
            FileHelper.FileAccessError += onError;
            try
            {
                // With false no delivery file is written, so good gets no _froBravorio folder.
                FileHelper.Instance.DumpDocumentToFile(new byte[] { 7 }, new[] { blocked, good }, "list.txt", false);
            }
            finally
            {
                FileHelper.FileAccessError -= onError;
            }
            // Checked after unsubscribing: the failure is reported with the full path, and the
            // second root is still written.
            Assert.Contains("Could not write " + Path.Combine(blocked, "list.txt"), errors);
            Assert.Equal(new byte[] { 7 }, File.ReadAllBytes(Path.Combine(good, "list.txt")));
            Assert.False(Directory.Exists(Path.Combine(good, "_froBravorio")));
        }

        [Fact]
        public void SearchAndReadFileFindsTheFileInTheFirstRootThatHasIt()
        {
            string first = Path.Combine(mFolder, "first");
            string second = Path.Combine(mFolder, "second");
            // first holds only an unrelated subfolder and the logo sits two levels below second,
            // so the search goes into subfolders and moves on to the next root.
            Directory.CreateDirectory(Path.Combine(first, "other"));
            Directory.CreateDirectory(Path.Combine(second, "a", "deep"));
            File.WriteAllBytes(Path.Combine(second, "a", "deep", "logo.png"), new byte[] { 1, 2, 3 });

            byte[] data = null;
            string found = FileHelper.SearchAndReadFile(ref data, new[] { first, second }, "logo.png");

            Assert.Equal(Path.Combine(second, "a", "deep", "logo.png"), found);
            Assert.Equal(new byte[] { 1, 2, 3 }, data);
            // When no root holds the file the result is null, and ReadFile on a missing path also
            // returns null.
            Assert.Null(FileHelper.SearchAndReadFile(ref data, new[] { first }, "logo.png"));
            Assert.Null(FileHelper.ReadFile(Path.Combine(first, "logo.png")));
        }
    }
}
