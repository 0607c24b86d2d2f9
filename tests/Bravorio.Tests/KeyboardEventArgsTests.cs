/*
 * Checks that a key parsed from its semicolon-separated text form of key, modifier and action
 * numbers survives a round trip through ToXml and the XML Parse overload, giving an equal value
 * with an equal hash. It also checks that the two-part text form leaves the action at KeyDown.
 */
using System.Windows.Forms;
using System.Xml;
using Bravorio.Legacy.Common.KeyboardHook;
using Xunit;

namespace Bravorio.Tests
{
    public class KeyboardEventArgsTests
    {
        [Fact]
        public void ToXmlParsesBackToTheSameKey()
        {
            // The text parts are the integer values of the enums, here F5, Control|Shift and
            // KeyUp.
            KeyboardEventArgs key = KeyboardEventArgs.Parse(string.Format("{0};{1};{2}", (int)Keys.F5, (int)(Keys.Control | Keys.Shift), (int)KeyboardAction.KeyUp));
            Assert.Equal(Keys.F5, key.KeyChar);
            Assert.Equal(Keys.Control | Keys.Shift, key.ControlKeys);
            Assert.Equal(KeyboardAction.KeyUp, key.KeyAction);

            var document = new XmlDocument();
            document.LoadXml(key.ToXml());
            KeyboardEventArgs read = KeyboardEventArgs.Parse(document.DocumentElement);
            Assert.Equal(key, read);
            Assert.Equal(key.GetHashCode(), read.GetHashCode());

            // without the third part the action is KeyDown (0)
            KeyboardEventArgs shortForm = KeyboardEventArgs.Parse(string.Format("{0};{1}", (int)Keys.A, (int)Keys.Alt));
            Assert.Equal(KeyboardAction.KeyDown, shortForm.KeyAction);
            // Key, modifiers and action all differ here, so equality must depend on at least one
            // of them.
            Assert.NotEqual(key, shortForm);
        }
    }
}
