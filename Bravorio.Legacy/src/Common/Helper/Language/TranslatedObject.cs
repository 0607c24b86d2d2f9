/*
 * Pairs a value with a caption; ToString returns the caption and the hash code comes from the
 * value.
 */
namespace Bravorio.Legacy.Common.Helper.Language
{
   public class TranslatedObject<T>
   {
      public TranslatedObject(T value, string caption)
      {
         mValue = value;
         mCaption = caption;
      }
      private string mCaption;
      private T mValue;

      public override string ToString()
      {
         return mCaption;
      }

      public string Caption
      {
         get { return mCaption; }
      }

      public T Value
      {
         get { return mValue; }
      }

      /// <summary>
      /// Equals is not overridden, so two instances holding equal values are still different
      /// objects to Equals.
      /// </summary>
      public override int GetHashCode()
      {
         return mValue.GetHashCode();
      }

   }
}
