namespace ValidationFramework.Example
{
	/// <summary>
	/// A person whose rules the example checks: a required name, an email checked by a regex and
	/// a required age between 18 and 120.
	/// </summary>
	public class Person : ValidatableBase
	{
		private string name;
		private string email;
		private int? age;

		[RequiredValidator("Name is required.")]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		[RegexValidator(@"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$", "Invalid email format.")]
		public string Email
		{
			get { return email; }
			set { email = value; }
		}

		[RequiredValidator("Age is required.")]
		[RangeValidator(18, 120, "Age must be between 18 and 120.")]
		public int? Age
		{
			get { return age; }
			set { age = value; }
		}
	}
}
