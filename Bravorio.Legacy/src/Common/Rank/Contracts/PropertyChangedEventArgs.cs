using System;
namespace Bravorio.Legacy.Common.Rank.Contracts
{
    /// <summary>
    /// Provides data for the property changed event.
    /// </summary>
    /// <typeparam name="T">The type of the property value.</typeparam>
    public class PropertyChangedEventArgs<T> : EventArgs
    {
        private T mPropertyValue;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="propertyValue">The property value.</param>
        public PropertyChangedEventArgs(T propertyValue)
        {
            mPropertyValue = propertyValue;
        }

        /// <summary>
        /// Gets the property value.
        /// </summary>
        /// <value>The property value.</value>
        public T PropertyValue
        {
            get
            {
                return mPropertyValue;
            }
        }
    }
}
