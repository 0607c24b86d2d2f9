/*
 * Gives any object a display text taken from one of its properties, named at construction and
 * changeable later.
 */
namespace Bravorio.Legacy.Common.Helper
{
   public class ToStringWrapper
   {
      private object mWrappedObject;
      public object WrappedObject
      {
         get { return mWrappedObject; }
         set { mWrappedObject = value; }
      }

      private string mNameOfPropertyToBeUsedAsToString;
      public string NameOfPropertyToBeUsedAsToString
      {
         get { return mNameOfPropertyToBeUsedAsToString; }
         set { mNameOfPropertyToBeUsedAsToString = value; }
      }

      public ToStringWrapper(object wrappedObject, string propertyToBeUsedAsToString)
      {
         mWrappedObject = wrappedObject;
         mNameOfPropertyToBeUsedAsToString = propertyToBeUsedAsToString;
      }

      public override string ToString()
      {
         string result = null;

         if (mWrappedObject != null)
         {
            if (mNameOfPropertyToBeUsedAsToString != null)
            {
               // The name must match a public property on the runtime type, looked up by
               // reflection on every call; a null property value, like a null name, falls back to
               // the object's own ToString, and a null wrapped object yields null.
               object value = mWrappedObject.GetType().GetProperty(mNameOfPropertyToBeUsedAsToString).GetValue(mWrappedObject, null);
               if (value != null)
               {
                  result = value.ToString();
               }
            }

            if (result == null)
            {
               result = mWrappedObject.ToString();
            }
         }

         return result;
      }
   }
}
