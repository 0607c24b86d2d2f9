/*
 * Exception subclass that adds only a constructor taking the message.
 */
namespace Bravorio.Legacy.Common.Helper
{
  using System;


  public class InfoException : Exception
  {
    public InfoException(String message)
      : base(message)
    {
    }
  }
}
