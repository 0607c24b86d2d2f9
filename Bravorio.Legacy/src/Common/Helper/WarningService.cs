/*
 * Collects warnings into one shared, timestamped text for the whole process, logs each change
 * through log4net and announces it through the static WarningTextChanged event.
 */
using System;

namespace Bravorio.Legacy.Common.Helper
{
   public class WarningService
   {
      #region Member

      private static string sWarningText;

      public static event EventHandler WarningTextChanged;

      private static void OnWarningTextChanged()
      {
         if (WarningTextChanged != null)
         {
            // The event is static, so it is raised with a null sender.
            WarningTextChanged(null, EventArgs.Empty);
         }
      }

      #endregion

      #region Properties

      /// <summary>
      /// Never returns null; an unset or cleared text reads as an empty string.
      /// </summary>
      public static string WarningText
      {
         get 
         {
            if (sWarningText == null)
            {
               sWarningText = string.Empty;
            }
            return sWarningText; 
         }
         // Logs only non-empty texts but raises the event on every real change, including
         // clearing.
         private set 
         {
            if (sWarningText != value)
            {
               sWarningText = value;
               if (!string.IsNullOrEmpty(sWarningText))
               {
                  sLog.WarnFormat("WarningText Changed '{0}'", sWarningText);
               }
               OnWarningTextChanged();
            }
         }
      }
		
		#endregion

      #region API

      public static void AddWarning(string warning)
      {
         if (!string.IsNullOrEmpty(warning))
         {
            LastWarning = warning;

            // Duplicates are found by substring match over the whole text, so a warning already
            // contained in an earlier line is not added again, though LastWarning is still
            // updated.
            if (!WarningText.Contains(warning))
            {
               WarningText = string.Format("{0}[{1}] {2}\r\n", WarningText, DateTimeHelper.GetTimeHHMMSS(DateTime.Now), warning);
            }
         }
       }

      public static void AddWarningFormat(string format, params object[] args)
      {
         AddWarning(string.Format(format, args));
      }

      /// <summary>
      /// LastWarning is left as it was.
      /// </summary>
      public static void ClearWarnings()
      {
         WarningText = null;
      }
		
		#endregion

      #region static member

      private static readonly log4net.ILog sLog = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

      #endregion

      #region internal properties

      /// <summary>
      /// Das zuletzt anzeigte Warning
      /// </summary>
      public static object LastWarning { get; set; }

      #endregion

	}
}
