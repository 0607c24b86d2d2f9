/*
 * Dates an assembly's build from the Build and Revision parts of its version, falling back to its
 * file's last write time whenever the version cannot be used, and can read the link timestamp from
 * the calling assembly's PE header. Every AssemblyBuildDate overload ends in the two-argument
 * form.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.IO;

namespace Bravorio.Legacy.Common.Helper
{
   public class SystemHelper
   {
      /// <summary>
      /// Returned by AssemblyLastWriteTime when the file time cannot be read, so callers get a date
      /// instead of an exception.
      /// </summary>
      public const long cDateTimeMaxTicks = 3155378975999970000L;

      public static bool IsDebug
      {
         get { return Debugger.IsAttached; }
      }

      public static DateTime AssemblyLastWriteTime(System.Reflection.Assembly assembly)
      {
         try
         {
            return File.GetLastWriteTime(assembly.Location);
         }
         catch
         {
         }

         return new DateTime(cDateTimeMaxTicks);
      }

      /// <param name="forceFileDate">Datum immer vom Dateisystem holen!</param>
      public static DateTime AssemblyBuildDate(System.Reflection.Assembly assembly, bool forceFileDate)
      {
         DateTime buildDate;
         
         Version version = assembly.GetName().Version;
         // The version is used only when forceFileDate is false, Build is at least 730 and
         // Revision is non-zero.
         if (forceFileDate || version.Build < 730 || version.Revision == 0)
         {
            buildDate = AssemblyLastWriteTime(assembly);
         }
         else
         {
            DateTime referenceDate = new DateTime(2000, 1, 1, 0, 0, 0);
            // Build 5000 with Revision 21600 gives 5000 days after 1 Jan 2000 plus 43200 seconds,
            // which is noon of that day.
            referenceDate = referenceDate.AddDays(version.Build);
            // Component of Revision gives the Seconds of the day
            buildDate = referenceDate.AddSeconds(version.Revision * 2);

            // Adjust the date to DST
            if (TimeZone.IsDaylightSavingTime(buildDate, TimeZone.CurrentTimeZone.GetDaylightChanges(buildDate.Year)))
            {
               buildDate = buildDate.AddHours(1);
            }

            // Invalid
            if (buildDate.CompareTo(DateTime.Now) > 0 || buildDate.CompareTo(new DateTime(2000, 1, 1, 0, 0, 0)) < 0)
            {
               // Dates after now or before 1 Jan 2000 fall back to the file time.
               buildDate = AssemblyLastWriteTime(assembly);
            }
         }
         return buildDate;
      }

      public static DateTime AssemblyBuildDate(System.Reflection.Assembly assembly)
      {
         return AssemblyBuildDate(assembly, false);
      }

      public static DateTime AssemblyBuildDate()
      {
         return AssemblyBuildDate(Assembly.GetCallingAssembly(), false);
      }

      /// <summary>
      /// Findet in dem PE - Header der Exe den Link-Zeit-Stempel
      /// </summary>
      public static DateTime RetrieveLinkerTimestamp()
      {
         string filePath = Assembly.GetCallingAssembly().Location;
         // The PE header offset stored at byte 60 must leave the four timestamp bytes at that
         // offset plus 8 inside these 2048 bytes.
         byte[] b = new byte[2048];
         Stream s = null;
         try
         {
            s = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            s.Read(b, 0, 2048);
         }
         finally
         {
            if (s != null) s.Close();
         }

         // PE num
         int i = BitConverter.ToInt32(b, 60);
         // unix timestamp
         int secondsSince1970 = BitConverter.ToInt32(b, i + 8);

         DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
         dt = dt.AddSeconds(secondsSince1970);
         // Only the whole hours of the UTC offset are added, so a +05:30 zone shifts the result by
         // five hours.
         dt = dt.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(dt).Hours);
         return dt; 
      }


      /// <summary>
      /// Nulls sort after non-null values; two nulls give 1, and two non-null values always give 0
      /// whatever their content.
      /// </summary>
      public static int CompareByNullReference(object x, object y)
      {
         if (y == null || x == null)
         {
            return (x == null ? 1 : -1);
         }

         return 0;
      }

   }
}
