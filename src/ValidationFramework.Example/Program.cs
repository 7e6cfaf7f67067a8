using System;

namespace ValidationFramework.Example
{
	/// <summary>
	/// Fills a Person from the arguments name, email and age, where a missing one stays empty,
	/// and prints what each property's rules report, then whether the whole person is valid.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			Person person = new Person();
			person.Name = args.Length > 0 ? args[0] : String.Empty;
			person.Email = args.Length > 1 ? args[1] : String.Empty;
			int age;
			if (args.Length > 2 && Int32.TryParse(args[2], out age))
			{
				person.Age = age;
			}

			ValidationManager manager = new ValidationManager(person);
			foreach (string propertyName in new string[] { "Name", "Email", "Age" })
			{
				manager.Validate(propertyName);
				string messages = manager.GetErrorMessages(propertyName);
				Console.WriteLine(propertyName + ": " + (messages == String.Empty ? "ok" : messages));
			}

			Console.WriteLine("IsValid: " + person.IsValid);
		}
	}
}
