/*
 * Class with only an empty public constructor and no other members.
 */
namespace Bravorio.Legacy.Common.Helper
{
  public class ListHelper
  {
    public ListHelper()
    {
    }
  }
}
