using System;

namespace ValidationFramework
{
	/// <summary>
	/// Passes when the pattern matches anywhere in the string property.
	/// </summary>
	public class RegexValidatorAttribute : ValidatorAttribute
	{
		private string pattern;

		public RegexValidatorAttribute(string pattern, string errorMessage)
			: base(errorMessage)
		{
			this.pattern = pattern;
		}

		public override bool IsValid(object target, Type propertyType, object value)
		{
			return Validation.IsRegexValid((string)value, pattern);
		}
	}
}
