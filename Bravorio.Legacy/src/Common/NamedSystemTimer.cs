/*
 * A System.Timers.Timer that carries a settable Name, which ToString puts in front of the base
 * text.
 */
namespace Bravorio.Legacy.Common
{
    public class NamedSystemTimer : System.Timers.Timer
    {
        #region Properties...

        public string Name { get; set; }
        #endregion

        public override string ToString()
        {
            return string.Format("{0} {1}", this.Name, base.ToString());
        }
    }
}
