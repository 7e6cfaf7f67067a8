using System;

namespace ValidationFramework
{
	/// <summary>
	/// Fails when the property holds its type's default, an empty string, or the initial value
	/// given.
	/// </summary>
	public class RequiredValidatorAttribute : ValidatorAttribute
	{
		private string initialValue;

		public RequiredValidatorAttribute(string errorMessage)
			: base(errorMessage)
		{
		}

		public RequiredValidatorAttribute(string initialValue, string errorMessage)
			: base(errorMessage)
		{
			this.initialValue = initialValue;
		}

		public override bool IsValid(object target, Type propertyType, object value)
		{
			if (propertyType == typeof(string))
			{
				return Validation.IsRequiredValid((string)value, initialValue);
			}

			object initial = initialValue != null ? ConvertTo(initialValue, propertyType) : (propertyType.IsValueType ? Activator.CreateInstance(propertyType) : null);
			return Validation.IsRequiredValid<object>(value, initial);
		}
	}
}
