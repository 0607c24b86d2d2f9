using System;

namespace Bravorio.Legacy.Common.BravorioClock.Controller
{
    #region using statements

    #endregion using statements

    #region ITimeController

    /// <summary>
    /// Contract for a time controller.
    /// </summary>
    public interface ITimeController
    {
        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="Guid"/> of the timer.
        /// </summary>
        /// <value>The id of the time controller.</value>
        Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the current <see cref="Value"/>.
        /// </summary>
        /// <value>The current time value.</value>
        long Value { get; set; }

        /// <summary>
        /// Gets or sets the value of the alarm clock.
        /// </summary>
        /// <value>The value of the alarm clock.</value>
        long AlarmValue { get; set; }


        /// <summary>
        /// Gets or sets the count <see cref="CountDirectionAsString"/>.
        /// </summary>
        /// <value>The count <see cref="CountDirectionAsString"/>.</value>
        string CountDirectionAsString { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Starts the instance.
        /// </summary>
        void Start();

        /// <summary>
        /// Stops the instance.
        /// </summary>
        void Stop();

        /// <summary>
        /// Sets the value from datetime.
        /// </summary>
        /// <param name="value">The value.</param>
        void SetValueFromDatetime(DateTime value);

        #endregion Methods

        #region Events

        /// <summary>
        /// Occurs when [current value changed].
        /// </summary>
        event BravorioTimerEventHandler ValueChanged;

        /// <summary>
        /// Occurs when <see cref="Enabled"/> has changed.
        /// </summary>
        event BravorioTimerEventHandler EnabledChanged;

        #endregion Events

        /// <summary>
        /// Gets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        bool Enabled { get; }

        /// <summary>
        /// Gets or sets the direction.
        /// </summary>
        /// <value>The direction.</value>
        CountDirection Direction { get; set; }
    }
    #endregion ITimeController

    #region BravorioTimerEventHandler

    /// <summary>
    /// Represents the method that will handle the event <see cref="ITimeController.ValueChanged"/>
    /// or <see cref="ITimeController.EnabledChanged"/>.
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">arguments</param>
    public delegate void BravorioTimerEventHandler(object sender, BravorioTimerEventArgs e);

    #endregion BravorioTimerEventHandler
}
