using System;

namespace ValidationFramework
{
	/// <summary>
	/// Calls the validated object's own instance method of the given name, with the signature
	/// void M(object sender, CustomValidationEventArgs e) and the object as sender; the rule
	/// passes or fails by what the method sets in e.IsValid.
	/// </summary>
	public class CustomValidatorAttribute : ValidatorAttribute
	{
		private string methodName;

		public CustomValidatorAttribute(string errorMessage, string methodName)
			: base(errorMessage)
		{
			this.methodName = methodName;
		}

		public override bool IsValid(object target, Type propertyType, object value)
		{
			EventHandler<CustomValidationEventArgs> method = (EventHandler<CustomValidationEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<CustomValidationEventArgs>), target, methodName);
			CustomValidationEventArgs e = new CustomValidationEventArgs();
			method(target, e);
			return e.IsValid;
		}
	}
}
