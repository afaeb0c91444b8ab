namespace alleBex
{
    internal partial class ValidatedForm
    {
        /// <summary>
        /// Gets a value indicating whether the form can be refreshed from its header button; a
        /// form that can overrides this.
        /// </summary>
        public virtual bool CanUpdate => false;
    }
}
