using System.Globalization;

using alleBex;

namespace SecurityContracts
{
    /// <summary>
    /// The hidden values of the security contracts, read by key as text: a number of the constant
    /// table as its digits, any other key as its hidden-string placeholder.
    /// </summary>
    internal sealed class Label
    {
        internal static Label Instance { get; } = new Label();

        public string this[int key] => ConstantTable.HasNumber(key)
            ? ConstantTable.GetInt32(key).ToString(CultureInfo.InvariantCulture)
            : ParameterIds.GetString(key);
    }
}
