/// <summary>
/// 사용 상태를 나타내는 문자열.
/// </summary>
internal static class LicenseResource
{
	/// <summary>
	/// 체험 기간의 남은 일수를 나타내는 형식. {0}은 남은 일수.
	/// </summary>
	public static string GetRemainingDaysFormat()
	{
		return "Trial version: {0} days left";
	}

	/// <summary>
	/// 키도 체험 기간도 없을 때의 문자열.
	/// </summary>
	public static string GetDemoCaption()
	{
		return "Demo version";
	}

	/// <summary>
	/// 만료일 앞에 붙는 문자열.
	/// </summary>
	public static string GetRestPeriodLabel()
	{
		return "Valid until";
	}
}
