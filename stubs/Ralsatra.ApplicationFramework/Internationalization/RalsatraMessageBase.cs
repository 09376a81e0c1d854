// Stand-in for the application framework's translatable message base (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Internationalization
{
    /// <summary>
    /// A message that becomes text for the user only when it is shown.
    /// </summary>
    public abstract class RalsatraMessageBase
    {
        /// <summary>
        /// Gets the text for the user in the current culture.
        /// </summary>
        public abstract string ToStringUI();

        public override string ToString()
        {
            return this.ToStringUI();
        }
    }
}
