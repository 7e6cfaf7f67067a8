using System;
using System.Reflection;

namespace ValidationFramework
{
	/// <summary>
	/// A base for classes that check themselves: IsValid validates every property that carries a
	/// rule each time it is read.
	/// </summary>
	public abstract class ValidatableBase
	{
		public bool IsValid
		{
			get
			{
				ValidationManager manager = new ValidationManager(this);
				bool valid = true;
				foreach (PropertyInfo property in GetType().GetProperties())
				{
					if (property.IsDefined(typeof(ValidatorAttribute), true))
					{
						manager.Validate(property.Name);
						valid = valid && manager.GetErrorMessages(property.Name) == String.Empty;
					}
				}

				return valid;
			}
		}
	}
}
