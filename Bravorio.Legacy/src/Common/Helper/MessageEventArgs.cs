/*
 * Event data holding one settable message string, which FtpPutQueue uses to report a failed
 * upload.
 */
namespace Bravorio.Legacy.Common.Helper
{
  using System;


  public delegate void MessageEventHandler(object sender, MessageEventArgs args);

  public class MessageEventArgs : EventArgs
  {
    private string mMessage;

    public MessageEventArgs(string message)
    {
      this.mMessage = message;
    }

    public string Message
    {
      get
      {
        return this.mMessage;
      }
      set
      {
        this.mMessage = value;
      }
    }
  }
}
