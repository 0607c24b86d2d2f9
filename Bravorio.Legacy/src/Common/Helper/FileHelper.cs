/*
 * Finds and reads files under a list of root paths, and writes a document to every root in a list.
 * Roots beginning with ":ftp," go to a per-root FtpPutQueue that is created and started on first
 * use; other roots are written to disk, with an optional .dlv delivery record. Write failures from
 * all roots are gathered and raised once through the static FileAccessError event, which FTP queue
 * errors also feed. The singleton owns the FTP queues and stops them on application exit or
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Bravorio.Legacy.Common.Helper {
	public class FileHelper : IDisposable {
		private static FileHelper sFileHelper = null;
		public static FileHelper Instance {
			get {
				if (sFileHelper == null) {
					sFileHelper = new FileHelper();
				}
				return sFileHelper;
			}
		}
		/// <summary>
		/// Returns null when the file does not exist; otherwise the whole file is read into a
		/// buffer of its length.
		/// </summary>
		public static byte[] ReadFile(String filename) {
			byte[] data = null;
			if (File.Exists(filename)) {
				using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read)){
					data = new byte[fs.Length];
					fs.Read(data, 0, (int)fs.Length);
					fs.Flush();
					fs.Close();
				}
			}
			return data;
		}
        /// <summary>
        /// Searches depth first: if the path is missing, the same file name is tried in each
        /// subdirectory of its folder, recursively, and the first hit wins. For C:\r\a.txt it tries
        /// C:\r\s1\a.txt, then C:\r\s1\t\a.txt, before C:\r\s2\a.txt.
        /// </summary>
        public static String SearchFileRec(String filename)
        {
            if (File.Exists(filename))
            {
                return filename;
            }
            else
            {
                String path = Path.GetDirectoryName(filename);
                String fn = Path.GetFileName(filename);
                if (Directory.Exists(path))
                {
                    foreach (String d in Directory.GetDirectories(path))
                    {
                        String result = SearchFileRec(Path.Combine(d, fn));
                        if (result != null)
                        {
                            return result;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Roots are tried in order and the first root with a match supplies fileData. Results
        /// beginning with ":" are not read, and null is returned with fileData untouched when
        /// nothing is found.
        /// </summary>
        public static String SearchAndReadFile(ref byte[] fileData, String[] pathRoots, String relativeFilename) {
			foreach (String pathRoot in pathRoots) {
                String fn = SearchFileRec(Path.Combine(pathRoot, relativeFilename));
                if (fn != null && !fn.StartsWith(":")) {
                    fileData = ReadFile(fn);
                    return fn;
                }
            }
			return null;
		}
		/// <summary>
		/// Reports carry the singleton Instance as sender; with no handler attached they are
		/// dropped.
		/// </summary>
		public static event MessageEventHandler FileAccessError;

		private static void OnFileAccessError(String message) {
			if (FileAccessError != null) {
				FileAccessError(Instance, new MessageEventArgs(message));
			}
		}
		private List<FtpPutQueue> mFtpPutQueues;

		private FileHelper() {
			mFtpPutQueues = new List<FtpPutQueue>();
            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
		}
		/// <summary>
		/// Lists only queues with pending files, joined by "; ", as in "Server 'a': 2; Server 'b':
		/// 5"; the result is empty when nothing is pending.
		/// </summary>
		public String GetNumberOfPendingFtpFilesAsText() {
			String countText = String.Empty;
			for (int i = 0; i < mFtpPutQueues.Count; i++) {
				FtpPutQueue ftpPutQueue = mFtpPutQueues[i];
				if (ftpPutQueue.GetNumberOfPendingFiles() > 0) {
					if (!String.IsNullOrEmpty(countText)) {
						countText = String.Format("{0}; Server '{1}': {2}", countText, ftpPutQueue.HostName, ftpPutQueue.GetNumberOfPendingFiles());
					} else {
						countText = String.Format("Server '{0}': {1}", ftpPutQueue.HostName, ftpPutQueue.GetNumberOfPendingFiles());
					}
				}
			}
			return countText;
		}
		public void ClearPendingFtpFiles() {
			foreach (FtpPutQueue ftpPutQueue in mFtpPutQueues) {
				ftpPutQueue.ClearPendingFtpFiles();
			}
		}
        private void DumpDocumentToFile(byte[] data, String[] pathRoots, String relativePath, String filename, Boolean createDeliveryFile) {
			String errors = String.Empty;
			foreach (String pathRoot in pathRoots) {
				Boolean wroteFile = false;
                if (pathRoot.StartsWith(":ftp,")) {
                    FtpPutQueue ftpPutQueue = null;
                    foreach (FtpPutQueue wkftpPutQueue in this.mFtpPutQueues) {
                        // Queues are matched on the exact root string, so each distinct FTP root
                        // gets one queue that keeps running for later documents.
                        if (wkftpPutQueue.PutPath.Equals(pathRoot)) {
                            ftpPutQueue = wkftpPutQueue;
                            break;
                        }
                    }
                    if (ftpPutQueue == null) {
                        ftpPutQueue = new FtpPutQueue(pathRoot);
                        ftpPutQueue.FtpErrorOccured += new MessageEventHandler(this.ActFtpPutQueue_FtpErrorOccured);
                        mFtpPutQueues.Add(ftpPutQueue);
                        ftpPutQueue.Start();
                    }
                    // FTP delivery is only queued here, so wroteFile stays false and no delivery
                    // file is written for FTP roots.
                    ftpPutQueue.EnqueueJob(relativePath, filename, data);
                } else {
                    String outputFilename = pathRoot;
                    if (relativePath.Length > 0) {
                        outputFilename = Path.Combine(outputFilename, relativePath);
                    }
                    outputFilename = Path.Combine(outputFilename, filename);
                    try {
                        // Creates the target folder, including any missing parents, before the
                        // write.
                        Directory.CreateDirectory(Path.Combine(pathRoot, relativePath));
                        using (FileStream fs = new FileStream(outputFilename, FileMode.Create)) {
                            fs.Write(data, 0, data.Length);
                            fs.Close();
                        }
                        wroteFile = true;
                    } catch (Exception e1) {
                        // A failed write is recorded and the loop goes on, so one bad root doesn't
                        // stop delivery to the rest.
                        errors = String.Format("{0}Could not write {1}! {2}\n", errors, outputFilename, e1.Message);
                    }
                    // Write .dlv delivery file with date/time
                    outputFilename = Path.Combine(pathRoot, Path.Combine("_froBravorio", filename + ".dlv"));
                    if (wroteFile && createDeliveryFile) {
                        try {
                            String basePath = pathRoot,
                                   deliveryPath = relativePath;
                            // When the root contains DATA past its start, the record splits the
                            // root there: for root D:\Share\DATA\Out and relative path X, the base
                            // is D:\Share and the delivery path is DATA\Out\X.
                            if (pathRoot.IndexOf("DATA") > 0) {
                                basePath = pathRoot.Substring(0, pathRoot.IndexOf("DATA") - 1);
                                deliveryPath = Path.Combine(pathRoot.Substring(pathRoot.IndexOf("DATA")), relativePath);
                            }
                            Directory.CreateDirectory(Path.Combine(pathRoot, "_froBravorio"));
                            using (StreamWriter sw = new StreamWriter(new FileStream(outputFilename, FileMode.Create))) {
                                // The record is one quoted, comma-separated line: base path,
                                // delivery path, file name, date and time.
                                sw.Write(String.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\"", basePath, deliveryPath, filename, DateTimeHelper.GetDateDDMMYYYY(DateTime.Now), DateTimeHelper.GetTimeHHMMSS(DateTime.Now)));
                                sw.Close();
                            }
                        } catch (Exception e1) {
                            errors = String.Format("{0}Could not write {1}! {2}\n", errors, outputFilename, e1.Message);
                        }
                    }
                }
			}
			if (errors.Length > 0) {
				OnFileAccessError(errors);
			}
		}
		private void ActFtpPutQueue_FtpErrorOccured(object sender, MessageEventArgs args) {
			OnFileAccessError(args.Message);
		}

		public void DumpDocumentToFile(byte[] data, String[] pathRoots, String relativeFilename, Boolean createDeliveryFile) {
             DumpDocumentToFile(data, pathRoots, Path.GetDirectoryName(relativeFilename), Path.GetFileName(relativeFilename), createDeliveryFile);
		}
        public void DumpDocumentToFile(byte[] data, String[] pathRoots, String relativeFilename) {
            DumpDocumentToFile(data, pathRoots, relativeFilename, true);
        }

		private void Application_ApplicationExit(object sender, EventArgs e) {
			foreach (FtpPutQueue ftpPutQueue in mFtpPutQueues) {
				ftpPutQueue.FtpErrorOccured -= new MessageEventHandler(ActFtpPutQueue_FtpErrorOccured);
				ftpPutQueue.Stop();
			}
		}
		/// <summary>
		/// Unhooks ApplicationExit first so the same shutdown cannot run again when the application
		/// exits, then stops the queues at once.
		/// </summary>
		public void Dispose() {
			Application.ApplicationExit -= new EventHandler(Application_ApplicationExit);
			Application_ApplicationExit(this, EventArgs.Empty);
		}
	}
}
