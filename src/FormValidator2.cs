/*
 * Collects validation rules for a form and merges their failures into one error message. Grid,
 * editor and delegate rules all go into one list of INameProvider objects. Each check first runs
 * the DevExpress provider and calls Reset on every rule, then gathers each rule's error texts.
 * BuildErrorMessage merges those texts with any extra ones, and HasErrors is true whenever that
 * merge yields a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex;

internal class FormValidator2 : DisposableBase
{
	private readonly Form form;

	private readonly List<INameProvider> validators;

	private readonly DXValidationProvider devExpressValidation = new DXValidationProvider();

	public Form Form => form;

	private List<INameProvider> Validators => validators;

	public DXValidationProvider DevExpressValidation => devExpressValidation;

	public bool HasErrors
	{
		get
		{
			// Reading this property runs validation, so it has the same side effects as calling
			// ValidateAll.
			ValidateAll();
			return BuildErrorMessage(null) != null;
		}
	}

	public FormValidator2(Form form)
	{
		this.form = form;
		validators = new List<INameProvider>();
		// In manual mode the DevExpress rules run only when ValidateAll calls Validate.
		devExpressValidation.ValidationMode = ValidationMode.Manual;
	}

	public GridValidator<T> AddGridValidator<T>(GridView gridView, string columnName)
	{
		GridValidator<T> gridValidator = new GridValidator<T>(gridView);
		Validators.Add(gridValidator);
		AddRule(delegate
		{
			// The rule passes when the data source is not an IEnumerable<T>, or when no row that
			// is an IStatusProvider is in the Error change state.
			if (!(gridView.GridControl.DataSource is IEnumerable<T> rows) || !rows.OfType<IStatusProvider>().Any((IStatusProvider x) => ChangeTrackerGridExtensions.GetChangeState(x) == alleBex.Core.Revit.UI.ChangeTrackerState.Error))
			{
				return null;
			}
			// When a column name is given, it is inserted into the message with a suffix;
			// otherwise an empty string is inserted.
			return string.Format(Holder1253.GetMessage(), !StringExtensions.IsNullOrEmpty(columnName) ? (columnName + ParameterIds.Get(4653)) : "");
		});
		return gridValidator;
	}

	public EditValidator<T> AddControlValidator<T>(T editor, LabelControl label = null) where T : BaseEdit
	{
		EditValidator<T> editValidator = new EditValidator<T>(this, editor);
		Validators.Add(editValidator);
		if (label != null)
		{
			// The label caption is passed to RequireTextFor for this editor.
			editValidator.RequireTextFor(label.Text);
		}
		return editValidator;
	}

	public FormValidator2 AddRule(Func<bool> condition, string message)
	{
		// A true condition maps to null, which means the rule passes; false yields the given
		// message.
		return AddRule(() => condition() ? null : message);
	}

	public FormValidator2 AddRule(Func<string> condition)
	{
		DelegateValidator value = new DelegateValidator(condition);
		Validators.Add(value);
		return this;
	}

	public string[] GetErrors()
	{
		ValidateAll();
		return CollectionHelper.Flatten(Validators.SelectMany((INameProvider validator) => validator.GetNames())).ToArray();
	}

	public string BuildErrorMessage(string message = null, IEnumerable<string> additionalErrors = null)
	{
		if (message == null)
		{
			message = StaticHolder0724.GetDefaultMessage();
		}
		// Each error is split into tokens with empty ones dropped, then rejoined with one
		// separator, so texts that give the same tokens become equal and collapse under Distinct.
		string[] array = GetErrors().Concat(additionalErrors ?? Array.Empty<string>())
			.Where((string x) => !StringExtensions.IsNullOrEmpty(x))
			.Select((string x) => QueryHelpers.Join(StringExtensions.SplitTokens(x, StringSplitOptions.RemoveEmptyEntries), ParameterIds.Get(151383)))
			.Distinct()
			.ToArray();
		if (CollectionHelper.IsNullOrEmpty(array))
		{
			return null;
		}
		// A single error is returned alone, without the header message.
		if (array.Length == 1)
		{
			return array[0];
		}
		// With errors A and B, the result is the header, a separator, A, a separator, B, with the
		// outer whitespace trimmed.
		StringBuilder builder = new StringBuilder(message ?? "");
		QueryHelpers.ForEach(array, delegate(string error)
		{
			builder.Append(ParameterIds.Get(5179)).Append(error.Trim());
		});
		return builder.ToString().Trim();
	}

	public void ValidateAll()
	{
		bool isDevExpressValidationPerformed = DevExpressValidation.Validate();
		// Every rule is reset before GetErrors reads its error texts.
		Validators.ForEach(delegate(INameProvider validator)
		{
			validator.Reset();
		});
	}

	protected override void DisposeManaged(bool disposing)
	{
		if (disposing)
		{
			// The provider is disposed only on the explicit disposing path.
			DevExpressValidation.Dispose();
		}
	}
}

/// <summary>
/// A form rule given as a function that returns the error text, or null when the rule passes.
/// </summary>
internal class DelegateValidator : INameProvider
{
	private readonly Func<string> condition;

	public DelegateValidator(Func<string> condition)
	{
		this.condition = condition;
	}

	public string[] GetNames()
	{
		// The condition runs on each call, so no earlier result is reused.
		string message = condition();
		return message == null ? Array.Empty<string>() : new[] { message };
	}

	/// <summary>
	/// There is nothing to reset, since no result is stored between calls.
	/// </summary>
	public void Reset()
	{
	}
}
