/*
 * Declares getting and setting named values on a target object, plus formatting values and
 * matching them against that target.
 */
namespace alleBex
{
    internal interface IValueAccessor
    {
        object GetValue(object target, string name);

        string Format(object target, object value);

        bool IsMatch(object target, object value);

        void SetValue(object target, string name, object value);
    }
}
