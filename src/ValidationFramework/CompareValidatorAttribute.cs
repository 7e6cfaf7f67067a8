using System;

namespace ValidationFramework
{
	/// <summary>
	/// Compares the property against a fixed value; a null property passes.
	/// </summary>
	public class CompareValidatorAttribute : ValidatorAttribute
	{
		private object valueToCompare;
		private ValidationCompareOperator op;

		public CompareValidatorAttribute(object valueToCompare, ValidationCompareOperator op, string errorMessage)
			: base(errorMessage)
		{
			this.valueToCompare = valueToCompare;
			this.op = op;
		}

		public override bool IsValid(object target, Type propertyType, object value)
		{
			return value == null || Validation.IsCompareValid((IComparable)value, (IComparable)ConvertTo(valueToCompare, propertyType), op);
		}
	}
}
