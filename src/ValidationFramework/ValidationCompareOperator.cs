namespace ValidationFramework
{
	/// <summary>
	/// How a value is compared against another by a compare rule.
	/// </summary>
	public enum ValidationCompareOperator
	{
		Equal,
		NotEqual,
		GreaterThan,
		GreaterThanEqual,
		LessThan,
		LessThanEqual
	}
}
