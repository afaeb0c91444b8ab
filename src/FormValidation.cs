/*
 * Attaches validation rules to DevExpress editors and shows their failures through the form's
 * DevExpress validation provider. Each EditValidator registers a RuleSet for its control when it
 * is built. When the provider validates, RuleSet.Validate calls GetNames, which runs each stored
 * rule against the control and gathers the error messages. A rule is a function that returns a
 * message on failure or null on success. Rules are added through chained AddRule calls and run
 * only while the validator counts as enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace alleBex
{
    internal class EditValidator<T> : INameProvider where T : BaseEdit
    {
        private readonly FormValidator2 formValidation;

        private readonly Control control;

        private readonly BaseEdit devExpress;

        private Func<bool> IsEnabledFunction { get; set; }

        public RuleSet<T> DevExpressRule { get; }

        private List<ValidationRule2<T>> RulesList { get; } = new List<ValidationRule2<T>>();

        public ValidationRule2<T>[] Rules => RulesList.ToArray();

        public EditValidator(FormValidator2 formValidation, T componentControl)
        {
            this.formValidation = formValidation;
            this.control = componentControl;
            this.devExpress = componentControl;
            DevExpressRule = new RuleSet<T>(this);
            // Registered before any rules exist; rules added later still count because Validate
            // reads the list on every call.
            FormValidation.DevExpressValidation.SetValidationRule(Control, DevExpressRule);

            // Default predicate, so a new validator is active whenever its control is enabled.
            EnabledWhen(() => true);
        }

        public FormValidator2 FormValidation => formValidation;

        /// <summary>
        /// A disabled control never yields errors; otherwise the predicate decides, and a null
        /// predicate counts as enabled.
        /// </summary>
        public bool IsEnabled => Control.Enabled ? IsEnabledFunction?.Invoke() ?? true : false;

        public Control Control => control;

        public BaseEdit BaseEdit => devExpress;

        public EditValidator<T> EnabledWhen(Func<bool> isEnabledFunction)
        {
            IsEnabledFunction = isEnabledFunction;
            return this;
        }

        public EditValidator<T> RequireChecked(CheckEdit checkBox, bool negation = false)
        {
            // The XOR flips the condition: with negation true, the rules apply only while the box
            // is unchecked.
            return EnabledWhen(() => checkBox.Checked ^ negation);
        }

        private static bool HasText(T value)
        {
            object editValue = value.EditValue;
            // A null EditValue counts as empty, and whitespace-only text also fails.
            string text = editValue == null ? string.Empty : editValue.ToString();
            return !string.IsNullOrWhiteSpace(text);
        }

        public EditValidator<T> RequireText(string message) => AddRule(HasText, message, ErrorType.Critical);

        /// <summary>
        /// The message is the caller's text followed by the string ParameterIds returns for 5142.
        /// </summary>
        public EditValidator<T> RequireTextFor(string text) => AddRule(HasText, text + ParameterIds.GetString(5142), ErrorType.Critical);

        public EditValidator<T> AddRule(Func<T, string> check, ErrorType errorType = ErrorType.Critical)
        {
            RulesList.Add(new ValidationRule2<T>(this, check, errorType));
            return this;
        }

        public EditValidator<T> AddRule(Func<T, bool> check, string message, ErrorType errorType = ErrorType.Critical)
        {
            return AddRule(check, _ => message, errorType);
        }

        public EditValidator<T> AddRule(Func<T, bool> check, Func<T, string> message, ErrorType errorType = ErrorType.Critical)
        {
            // Turns a boolean check into the message convention: a passing value gives null, and a
            // failing one gives message(value).
            return AddRule(value => !check(value) ? message(value) : null, errorType);
        }

        public EditValidator<T> RequireNumeric(bool isInverted, string message)
        {
            return AddRule(value =>
            {
                object editValue = value.EditValue;
                bool isValid;
                // Zero fails when isInverted is false and passes when it is true; negatives always
                // fail.
                if (editValue is int checkInt)
                    isValid = isInverted ? checkInt >= 0 : checkInt > 0;
                else if (editValue is double checkDouble)
                    isValid = isInverted ? checkDouble >= 0d : checkDouble > 0d;
                else if (editValue is decimal checkDecimal)
                    isValid = isInverted ? checkDecimal >= 0m : checkDecimal > 0m;
                else
                    isValid = double.TryParse(editValue?.ToString() ?? "", out double doubleEntered)
                        && (isInverted ? doubleEntered >= 0 : doubleEntered > 0);
                if (!isValid)
                    return string.Format(isInverted ? alleBexStrings.Validation_MustBeGreaterOrEqualToZero : alleBexStrings.Validation_MustBeGreaterThanZero, message);
                return null;
            }, ErrorType.Critical);
        }

        public string[] GetNames()
        {
            if (IsEnabled)
                return CollectionHelper.WhereNotNull(Rules.Select(RunRule)).ToArray();
            return Array.Empty<string>();
        }

        public void Reset()
        {
            // Validates everything the provider holds, not only this control.
            FormValidation.DevExpressValidation.Validate();
        }

        /// <summary>
        /// The cast holds because the constructor stored the same T instance as Control.
        /// </summary>
        private string RunRule(ValidationRule2<T> rule) => rule.Rule((T)Control);
    }

    /// <summary>
    /// Holds one message-returning rule together with its owning validator and error type.
    /// </summary>
    internal class ValidationRule2<T> where T : BaseEdit
    {
        private readonly EditValidator<T> validation;

        private readonly Func<T, string> rule;

        private readonly ErrorType ruleErrorType;

        public ValidationRule2(EditValidator<T> validation, Func<T, string> rule, ErrorType errorType)
        {
            this.validation = validation;
            this.rule = rule;
            this.ruleErrorType = errorType;
        }

        public EditValidator<T> Validation => validation;

        public Func<T, string> Rule => rule;

        public ErrorType RuleErrorType => ruleErrorType;
    }

    /// <summary>
    /// The editor's rules as one DevExpress rule, so the error provider shows the validator's
    /// messages on the control.
    /// </summary>
    internal class RuleSet<T> : ValidationRule where T : BaseEdit
    {
        private readonly EditValidator<T> validator;

        public RuleSet(EditValidator<T> validator)
        {
            this.validator = validator;
        }

        public override bool Validate(Control control, object value)
        {
            // The value argument is ignored; the rules read the control's current EditValue
            // through the validator.
            string[] errors = validator.GetNames();
            // Two failing rules, for example, give two lines of ErrorText and a false result.
            ErrorText = string.Join(Environment.NewLine, errors);
            return errors.Length == 0;
        }
    }
}
