/*
 * One properties-panel profile: its name, whether it is enabled on panel 1, its display text, its
 * order, and two display flags. Each instance owns a ChangeTracker that is given
 * GetValidationMessage as its message source. The method returns null when the profile passes its
 * checks. Otherwise it returns a formatted message naming the offending property, using a display
 * name that GridBinder resolves from a hand-built property expression.
 */
using System;
using System.Linq.Expressions;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Utilities
{
	[Serializable]
	public class PropertiesPanelProfileData : IStatusProvider
	{
		public string ProfileName { get; set; }

		public bool IsEnabledOnPanel1 { get; set; }

		public string DisplayTextOnPanel1 { get; set; }

		public int OrderOnPanel1 { get; set; }

		public bool ShowOnlyCommonValuesPanel1 { get; set; }

		public bool HideEmptyValuesPanel1 { get; set; }

		public ChangeTracker StatusInfo
		{
			get
			{
				return statusInfo;
			}
		}

		/// <summary>
		/// Marked NonSerialized, so the tracker is not written out with the profile data.
		/// </summary>
		[NonSerialized]
		private readonly ChangeTracker statusInfo;

		public PropertiesPanelProfileData()
		{
			// The validation method is passed as a delegate, not called here, so the tracker can
			// read a current message later.
			statusInfo = new ChangeTracker(ConstantTable.GetInt(2040) != 0, GetValidationMessage);
		}

		private string GetValidationMessage()
		{
			// The checks run only when DualHolder123 returns true for this profile. Otherwise the
			// method falls through and returns null.
			if (DualHolder123.Invoke(this))
			{
				// The order check comes first. If the value is at or below the table limit, only
				// the order message is returned and the display text is not checked.
				if (DuskyEmber.Invoke(this) <= ConstantTable.GetInt(2020))
				{
					string orderFormat = InstanceHolder175.Invoke();
					PropertiesPanelProfileData profile = this;
					// Builds the equivalent of p => p.OrderOnPanel1 by hand: a parameter of this
					// type, a member access through the property getter, and a parameter array
					// with that parameter at the table index.
					ParameterExpression parameter = ObjectHolder064.Invoke(SingletonHolder0273.Invoke(PropertiesPanelProfileDataTypeHandle.GetTypeHandle()), ParameterIds.GetString(17173));
					MemberExpression orderMember = HollowKiln.Invoke(parameter, MethodInfoCaster.CastToMethodInfo(IvoryLantern.Invoke(typeof(PropertiesPanelProfileData).GetMethod("get_OrderOnPanel1", new Type[0]).MethodHandle)));
					ParameterExpression[] parameters = ParameterExpressionArrayFactory.CreateParameterExpressionArray(ConstantTable.GetInt(2024));
					parameters[ConstantTable.GetInt(2028)] = parameter;
					return InstanceHolder586.Invoke(orderFormat, GridBinder.GetDisplayName<PropertiesPanelProfileData, int>(profile, Expression.Lambda<Func<PropertiesPanelProfileData, int>>(orderMember, parameters)));
				}
				// Second check: the value from ViewportSerializer is null or empty. It builds a p
				// => p.DisplayTextOnPanel1 expression the same way, so the message names that
				// property.
				if (StringExtensions.IsNullOrEmpty(ViewportSerializer.Invoke(this)))
				{
					string displayTextFormat = InstanceHolder10210.Invoke();
					PropertiesPanelProfileData profile2 = this;
					ParameterExpression parameter2 = ObjectHolder064.Invoke(SingletonHolder0273.Invoke(PropertiesPanelProfileDataTypeHandle.GetTypeHandle()), ParameterIds.GetString(17173));
					MemberExpression displayTextMember = HollowKiln.Invoke(parameter2, MethodInfoCaster.CastToMethodInfo(IvoryLantern.Invoke(typeof(PropertiesPanelProfileData).GetMethod("get_DisplayTextOnPanel1", new Type[0]).MethodHandle)));
					ParameterExpression[] parameters2 = ParameterExpressionArrayFactory.CreateParameterExpressionArray(ConstantTable.GetInt(2032));
					parameters2[ConstantTable.GetInt(2036)] = parameter2;
					return InstanceHolder586.Invoke(displayTextFormat, GridBinder.GetDisplayName<PropertiesPanelProfileData, string>(profile2, Expression.Lambda<Func<PropertiesPanelProfileData, string>>(displayTextMember, parameters2)));
				}
			}
			// Null means the profile has no validation message.
			return null;
		}
	}
}
