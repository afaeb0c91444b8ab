namespace alleBex
{
    /// <summary>
    /// The validation of a form, as the forms reach it when they add their rules.
    /// </summary>
    internal static class FormBinder
    {
        internal static FormValidator2 Invoke(ValidatedForm form) => form.Validation;

        internal static FormValidator2 Get(ValidatedForm form) => form.Validation;

        internal static FormValidator2 For(ValidatedForm form) => form.Validation;

        internal static FormValidator2 Create(ValidatedForm form) => form.Validation;
    }
}
