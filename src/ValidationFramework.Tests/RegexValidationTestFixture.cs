/*
 * Checks that a RegexValidator attribute on a property decides the IsValid result of a
 * ValidatableBase subclass, using one failing and one passing email.
 */
using NUnit.Framework;
using ValidationFramework;

namespace ValidationFramework.Tests
{
	[TestFixture]
	public class RegexValidationTestFixture
	{
		[Test]
		public void TestRegex()
		{
			Person person = new Person();

			// "abc" has no '@', so the pattern cannot match anywhere in it.
			person.Email = "abc";
			Assert.IsFalse(person.IsValid, "Regex validation - Item should not be valid");

			person.Email = "jane.doe@mail.example";
			Assert.IsTrue(person.IsValid, "Regex validation - Item should be valid.");
		}

		private class Person : ValidatableBase
		{
			private string email;

			/// <summary>
			/// The pattern needs word characters, '@', more word characters, then at least one
			/// dot-separated part.
			/// </summary>
			[RegexValidator(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", "Invalid email format.")]
			public string Email 
			{
				get { return email; }
				set { email = value; }
			}
		}
	}
}
