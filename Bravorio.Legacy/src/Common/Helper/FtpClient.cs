/*
 * Uploads byte arrays to an FTP server from one background thread. The constructor reads host,
 * user, password and base directory from a comma-separated key=value string. EnqueueJob adds or
 * replaces jobs in a list that is locked on every access. Start launches Run, which takes jobs
 * from the front one at a time, connects on demand, creates missing remote folders and puts each
 * file. Failed jobs are queued again until their retry count runs out, and then FtpErrorOccured is
 * raised; Stop ends the loop, and Dispose calls Stop.
 */
namespace Bravorio.Legacy.Common.Helper
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.IO;
  using System.Threading;

  using EnterpriseDT.Net.Ftp;

  internal class FtpPutQueue : IDisposable
  {
    private FTPClient mFtpClient;
    private string mUsername;
    private string mPassword;
    private string mDirectory;
    /// <summary>
    /// Remote folder chains already walked since the last Start, so each chain is checked only once
    /// per run; Start replaces it with an empty table.
    /// </summary>
    private Hashtable mEnsuredPaths;
    private bool mIsRunning;
    private Thread mThread;
    private List<FileData> mFilesToPut = new List<FileData>();

    public FtpPutQueue(String putPath)
    {
      // 'Format'=""hostname=nn.nn.nn.nn,username=test,password=test,directory=file,passwort=test,sauger=test2,pumpe=test3,...""
      PutPath = putPath;
      this.mFtpClient = new FTPClient();

      Hashtable arguments = new Hashtable();
      // Entries without exactly one '=' are ignored, and a key given twice makes Hashtable.Add
      // throw; keys match case-sensitively, so 'HostName=' is not read as the host.
      Array.ForEach<string>(putPath.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries), (s) =>
      {
        string[] p = s.Split(new char[] { '=' });
        if (p.Length == 2)
        {
          arguments.Add(p[0], p[1]);
        }
      });

      // A missing key yields an empty string rather than null, because concatenating null with
      // string.Empty gives an empty string.
      this.HostName = string.Empty + arguments["hostname"];
      this.mUsername = string.Empty + arguments["username"];
      this.mPassword = string.Empty + arguments["password"];
      this.mDirectory = string.Empty + arguments["directory"];
      this.mFtpClient.RemoteHost = this.HostName;
      this.mFtpClient.ConnectMode = FTPConnectMode.PASV;
    }

    public String HostName { get; private set; }

    public String PutPath { get; private set; }

    public void Start()
    {
      // A second Start while the thread exists does nothing; after Stop, a new thread and a fresh
      // path cache are created.
      if (mThread == null)
      {
        mThread = new Thread(new ThreadStart(this.Run));
        mThread.Name = string.Format("FtpPutQueue: {0}", this.HostName);
        this.mIsRunning = true;
        this.mEnsuredPaths = new Hashtable();
        mThread.Start();
      }
    }

    public void Stop()
    {
      if (mThread != null)
      {
        this.mIsRunning = false;
        // The worker sees the cleared flag only between jobs or after its one-second idle sleep;
        // if it is still busy after one second, it is aborted.
        mThread.Join(1000);
        if (mThread.IsAlive)
        {
          mThread.Abort();
          if (mFtpClient.IsConnected)
          {
            mFtpClient.QuitImmediately();
          }
        }
        this.mThread = null;
      }
    }

    public event MessageEventHandler FtpErrorOccured;

    private void OnFtpErrorOccured(string message)
    {
      if (this.FtpErrorOccured != null)
      {
        this.FtpErrorOccured(this, new MessageEventArgs(message));
      }
    }

    /// <summary>
    /// Jobs are keyed by relative path and file name. A match keeps its queue position and retry
    /// count and only gets the new data, so a file enqueued twice before upload is sent once with
    /// the latest bytes.
    /// </summary>
    public FileData EnqueueJob(String relativePath, String fileName, Byte[] data)
    {
      FileData p = null;
      lock (mFilesToPut)
      {
        int g = -1;
        for (int k = 0; k < mFilesToPut.Count; k++)
        {
          FileData si = mFilesToPut[k];
          if (relativePath == si.RelativePath && fileName.Equals(si.FileName))
          {
            g = k;
            break;
          }
        }

        if (g >= 0)
        {
          p = mFilesToPut[g];
          p.FileName = fileName;
          p.DataStream = data;
          return p;
        }

        p = new FileData(relativePath, fileName, data);
        mFilesToPut.Add(p);
      }

      return p;
    }

    public int GetNumberOfPendingFiles()
    {
      int anzahl = 0;
      lock (mFilesToPut)
      {
        anzahl = mFilesToPut.Count;
      }

      return anzahl;
    }

    private void Run()
    {
      while (mIsRunning)
      {
        FileData job = null;
        bool flag = false;
        lock (mFilesToPut)
        {
          if (mFilesToPut.Count > 0)
          {
            job = mFilesToPut[0];
            // Removing the job before the upload keeps the lock out of network work;
            // ClearPendingFtpFiles therefore cannot stop a job already taken.
            mFilesToPut.RemoveAt(0);
          }
          else
          {
            flag = true;
          }
        }

        if (flag)
        {
          Thread.Sleep(1000);
        }
        else
        {
          try
          {
            // 'connect to ftp site if not already connected'
            if (!mFtpClient.Connected)
            {
              this.mFtpClient.Connect();
              this.mFtpClient.Login(this.mUsername, this.mPassword);
              this.mFtpClient.ChDir("/");
            }
            // 'ensure the directory path is available'
            string paths = Path.Combine(this.mDirectory, job.RelativePath);
            this.mFtpClient.ChDir("/");
            if (!mEnsuredPaths.ContainsKey(paths))
            {
              // Path.Combine may join with a backslash, so both separators are split. Example:
              // directory 'out' and relative path 'a\b' give the segments out, a and b; each is
              // entered, and is created first if ChDir fails.
              foreach (string singlePath in paths.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
              {
                try
                {
                  this.mFtpClient.ChDir(singlePath);
                }
                catch
                {
                  this.mFtpClient.MkDir(singlePath);
                  this.mFtpClient.ChDir(singlePath);
                }
              }
              this.mEnsuredPaths.Add(paths, null);
              this.mFtpClient.ChDir("/");
            }

            // 'set the file transfer type'
            string extension = Path.GetExtension(job.FileName);
            // The comparison is case-sensitive, so only lower-case '.csv' and '.txt' go as ASCII;
            // '.CSV' is sent binary.
            if (".csv".Equals(extension) || ".txt".Equals(extension))
            {
              this.mFtpClient.TransferType = FTPTransferType.ASCII;
            }
            else
            {
              this.mFtpClient.TransferType = FTPTransferType.BINARY;
            }
            // 'save the file to the ftp site'
            string fullFilename = Path.Combine(paths, job.FileName).Replace("\\", "/");
            this.mFtpClient.Put(job.DataStream, fullFilename);
          }
          catch (Exception ex)
          {
            // Retry counts start at 0. A failure at counts 0 to 10 re-enqueues the job through
            // EnqueueJob with the count plus one, so a file gets 12 attempts before the error
            // event is raised and the job is dropped.
            if (job.NumberOfRetries > 10)
            {
              this.OnFtpErrorOccured(string.Format("Could not send '{0}' via ftp '{1}: {2}\n", job.FileName, this.HostName, ex.Message));
            }
            else
            {
              lock (mFilesToPut)
              {
                if (!mFilesToPut.Exists(f => job.RelativePath == f.RelativePath && job.FileName.Equals(f.FileName)))
                {
                  this.EnqueueJob(job.RelativePath, job.FileName, job.DataStream).NumberOfRetries = job.NumberOfRetries + 1;
                }
              }
            }
          }
        }
      }
      if (mFtpClient.IsConnected)
      {
        mFtpClient.QuitImmediately();
      }
    }

    #region IDisposable Members

    public void Dispose()
    {
      this.Stop();
    }

    #endregion

    internal void ClearPendingFtpFiles()
    {
      lock (mFilesToPut)
      {
        if (mFilesToPut.Count > 0)
        {
          mFilesToPut.Clear();
        }
      }
    }
  }

  public class FileData
  {
    public FileData(String relativePath, String fileName, byte[] data)
    {
      this.RelativePath = relativePath;
      this.FileName = fileName;
      this.DataStream = data;
    }

    public string RelativePath { get; set; }

    public string FileName { get; set; }

    public byte[] DataStream { get; set; }

    public int NumberOfRetries { get; set; }
  }
}
