using System;

namespace ValidationFramework
{
	/// <summary>
	/// Passes when the property lies between min and max, both inclusive; a null property passes.
	/// </summary>
	public class RangeValidatorAttribute : ValidatorAttribute
	{
		private object min;
		private object max;

		public RangeValidatorAttribute(object min, object max, string errorMessage)
			: base(errorMessage)
		{
			this.min = min;
			this.max = max;
		}

		public override bool IsValid(object target, Type propertyType, object value)
		{
			return Validation.IsRangeValid((IComparable)value, (IComparable)ConvertTo(min, propertyType), (IComparable)ConvertTo(max, propertyType));
		}
	}
}
