using System;
using NUnit.Framework;

namespace ValidationFramework.Tests
{
	/// <summary>
	/// How ValidationManager reports the messages of several rules on one property.
	/// </summary>
	[TestFixture]
	public class ValidationManagerTestFixture
	{
		[Test]
		public void TestMessagesOneALine()
		{
			CodeItem item = new CodeItem();
			ValidationManager mgr = new ValidationManager(item);
			// "a" is too short and has no digit, so both rules fail.
			item.Code = "a";
			mgr.Validate("Code");
			string[] lines = mgr.GetErrorMessages("Code").Split(Environment.NewLine);

			CollectionAssert.AreEquivalent(new string[] { "Code is too short", "Code needs a digit" }, lines);

			// Validating again replaces the earlier messages.
			item.Code = "abc1";
			mgr.Validate("Code");

			Assert.AreEqual(String.Empty, mgr.GetErrorMessages("Code"));
		}

		private class CodeItem
		{
			private string code;

			[LengthValidator(3, 10, "Code is too short")]
			[RegexValidator(@"\d", "Code needs a digit")]
			public string Code
			{
				get { return code; }
				set { code = value; }
			}
		}
	}
}
