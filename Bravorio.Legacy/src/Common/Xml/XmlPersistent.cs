namespace Bravorio.Legacy.Common.Xml
{
    using System;

    /// <summary>
    /// Attribute identifies properties of a Data Object which are to be persisted in recording file.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class XmlPersistent : Attribute
    {
    }
}
