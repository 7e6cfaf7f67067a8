using System;
using System.Collections.Generic;
using System.Reflection;

namespace ValidationFramework
{
	/// <summary>
	/// Validates the properties of any object by the rule attributes on them, and keeps the
	/// messages of the rules that failed.
	/// </summary>
	public class ValidationManager
	{
		private object target;
		private Dictionary<string, string> errorMessages = new Dictionary<string, string>();

		public ValidationManager(object target)
		{
			this.target = target;
		}

		/// <summary>
		/// Runs every rule attribute on the property against its current value.
		/// </summary>
		public void Validate(string propertyName)
		{
			PropertyInfo property = target.GetType().GetProperty(propertyName);
			object value = property.GetValue(target, null);
			List<string> failed = new List<string>();
			foreach (ValidatorAttribute validator in property.GetCustomAttributes(typeof(ValidatorAttribute), true))
			{
				if (!validator.IsValid(target, property.PropertyType, value))
				{
					failed.Add(validator.ErrorMessage);
				}
			}

			errorMessages[propertyName] = String.Join(Environment.NewLine, failed);
		}

		/// <summary>
		/// The messages of the rules that failed when the property was last validated, one a
		/// line; String.Empty when none did.
		/// </summary>
		public string GetErrorMessages(string propertyName)
		{
			string messages;
			return errorMessages.TryGetValue(propertyName, out messages) ? messages : String.Empty;
		}
	}
}
