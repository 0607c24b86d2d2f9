/*
 * Holds one keyboard event as a key, its modifier keys and an action. Equality is by value over
 * those three fields. ToXml writes them as semicolon-separated integers in a Data attribute plus a
 * readable Text attribute, and Parse reads only the Data form back.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Bravorio.Legacy.Common.KeyboardHook
{
    public class KeyboardEventArgs
    {
        /// <summary>
        /// Separator for the Data attribute that ToXml writes.
        /// </summary>
        static readonly char[] sSemicolon = new char[]{ ';' };

        private Keys mKeyChar;
        public Keys KeyChar
        {
            get { return mKeyChar; }
            internal set { mKeyChar = value; }
        }
        
        private Keys mControlKeys;
        public Keys ControlKeys
        {
            get { return mControlKeys; }
            internal set { mControlKeys = value; }
        }

        private KeyboardAction mKeyAction;

        public KeyboardAction KeyAction
        {
            get { return mKeyAction; }
            internal set { mKeyAction = value; }
        }

        #region Equals

        /// <summary>
        /// Two instances are equal only when all three fields match; null or any other type gives
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            KeyboardEventArgs lKeyboardEvent = obj as KeyboardEventArgs;
            if (lKeyboardEvent == null)
                return false;
            return (this.KeyChar == lKeyboardEvent.KeyChar &&
                    this.ControlKeys == lKeyboardEvent.ControlKeys &&
                    this.KeyAction == lKeyboardEvent.KeyAction);
        }

        #endregion Equals

        #region GetHashCode

        /// <summary>
        /// XOR of the three field hashes, which agrees with Equals because equal instances share
        /// all three values.
        /// </summary>
        public override int GetHashCode()
        {
            return (mKeyChar.GetHashCode() ^
                           mControlKeys.GetHashCode() ^
                           mKeyAction.GetHashCode());
        }
        #endregion GetHashCode

        #region ToString
        public override string ToString()
        {
            return String.Format("{0} {1} {2}", KeyChar, ControlKeys, KeyAction);
        }
        #endregion
        #region XML support
        /// <summary>
        /// Example: Keys.A with no modifiers and an action of 0 gives Data="65;0;0". Parse reads
        /// back only Data; Text is for people.
        /// </summary>
        public string ToXml()
        {
            return
                String.Format("<KeyboardEventArgs Data=\"{0};{1};{2}\" Text=\"{3};{4};{5}\" />",
                    ( int )mKeyChar, ( int )mControlKeys, ( int )mKeyAction, mKeyChar, mControlKeys, mKeyAction);
        }

        public static KeyboardEventArgs Parse(string data)
        {
            KeyboardEventArgs lResult = new KeyboardEventArgs();
            // String.Format turns a null input into an empty string, so Split never sees null.
            // Empty entries are dropped, so "65;;2" gives two parts and the 2 lands in
            // ControlKeys, not KeyAction.
            string[] lArguments = String.Format( "{0}", data ).Split( sSemicolon, StringSplitOptions.RemoveEmptyEntries );
            int lValue;
            // A missing or non-numeric part leaves that field at its default of zero instead of
            // failing.
            if (lArguments.Length > 0 )
                if ( int.TryParse( lArguments[0], out lValue ))
                    lResult.KeyChar = ( Keys ) lValue;
            if (lArguments.Length > 1 )
                if (int.TryParse( lArguments[1], out lValue ))
                    lResult.ControlKeys = ( Keys ) lValue;
            if (lArguments.Length > 2 )
                if (int.TryParse( lArguments[2], out lValue ))
                    lResult.KeyAction = ( KeyboardAction ) lValue;
            return lResult;
        }

        /// <summary>
        /// Only the Data attribute is read; if it is absent GetAttribute returns an empty string,
        /// so every field stays at its default.
        /// </summary>
        public static KeyboardEventArgs Parse( XmlElement childNode )
        {
            return KeyboardEventArgs.Parse( childNode.GetAttribute( "Data" ) );
        }
        #endregion
    }
}
