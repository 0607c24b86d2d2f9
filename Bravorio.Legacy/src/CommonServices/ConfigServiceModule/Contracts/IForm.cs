namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    using System.Windows.Forms;

    /// <summary>
    /// Defines a form.
    /// </summary>
    public interface IForm
    {
        /// <summary>
        /// Shows the <see cref="Control"/> on a form with given parameters.
        /// </summary>
        /// <param name="control">the control</param>
        /// <param name="formInfo">form parameter</param>
        /// <returns>dialog result</returns>
        DialogResult Show(Control control, FormInfo formInfo);

        /// <summary>
        /// Shows the <see cref="Control"/> on a form.
        /// </summary>
        /// <param name="control">the control</param>
        void Show(Control control);
        DialogResult ShowDialog();

        /// <summary>
        /// Gets the content control..
        /// </summary>
        Control ContentControl { get; }
        T GetContentControl<T>() where T : Control;

        /// <summary>Hides the form.</summary>
        void Hide();

        /// <summary>Gets or sets the active control.</summary>
        Control ActiveControl { get; set; }
    }
}
