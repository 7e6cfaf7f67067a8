using System;
using System.Globalization;

namespace ValidationFramework
{
	/// <summary>
	/// The common base of the rule attributes: each holds its error message and decides whether
	/// the value of the property it stands on is valid.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public abstract class ValidatorAttribute : Attribute
	{
		private string errorMessage;

		protected ValidatorAttribute(string errorMessage)
		{
			this.errorMessage = errorMessage;
		}

		public string ErrorMessage
		{
			get { return errorMessage; }
			set { errorMessage = value; }
		}

		/// <summary>
		/// Decides the rule for the current value of a property of type propertyType on target.
		/// </summary>
		public abstract bool IsValid(object target, Type propertyType, object value);

		/// <summary>
		/// Attribute arguments can't be DateTime or decimal, so a value given in the attribute is
		/// converted to the property's type (the underlying type of a nullable), with the
		/// invariant culture.
		/// </summary>
		protected static object ConvertTo(object value, Type propertyType)
		{
			Type type = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
}
