using System;

namespace ValidationFramework
{
	/// <summary>
	/// Passes when a string property has between minLength and maxLength characters, both
	/// inclusive. On a property of any other type it throws ArgumentException.
	/// </summary>
	public class LengthValidatorAttribute : ValidatorAttribute
	{
		private int minLength;
		private int maxLength;

		public LengthValidatorAttribute(int minLength, int maxLength, string errorMessage)
			: base(errorMessage)
		{
			this.minLength = minLength;
			this.maxLength = maxLength;
		}

		public override bool IsValid(object target, Type propertyType, object value)
		{
			if (propertyType != typeof(string))
			{
				throw new ArgumentException("A length rule applies only to a string property, not to " + propertyType.Name + ".");
			}

			return Validation.IsLengthValid((string)value, minLength, maxLength);
		}
	}
}
