/*
 * Pairs a language id with a translated caption, so a combo box displays the caption while the
 * code reads Id.
 */
namespace Bravorio.BarcodeLibrary.Forms
{
    internal class TranslatedObject
    {
        public TranslatedObject(string id, string caption)
        {
            Id = id;
            Caption = caption;
        }


        public string Id { get; set; }

        public string Caption { get; set; }


        /// <summary>
        /// Equality and the hash use Id only. Any other argument is compared by its ToString with
        /// Id, so a plain id string matches.
        /// </summary>
        public override bool Equals(object obj)
        {
            TranslatedObject translatedObject = obj as TranslatedObject;
            if (translatedObject != null)
            {
                return Id == translatedObject.Id;
            }
            else
            {
                return obj != null && obj.ToString() == Id;
            }
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            return Caption.ToString();
        }
    }
}
