using System;

namespace ValidationFramework
{
	/// <summary>
	/// Handed to the method named by a CustomValidatorAttribute, which sets IsValid.
	/// </summary>
	public class CustomValidationEventArgs : EventArgs
	{
		private bool isValid = true;

		public bool IsValid
		{
			get { return isValid; }
			set { isValid = value; }
		}
	}
}
