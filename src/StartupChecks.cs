/// <summary>
/// 메뉴 창이 뜬 뒤 실행하는 시작 검사.
/// </summary>
internal static class StartupChecks
{
	/// <summary>
	/// 저장된 키를, 없거나 만료되었으면 체험 기간을 확인하여 Gather 버튼이 읽는 사용 가능 여부를 정한다.
	/// </summary>
	public static void Run()
	{
		LicenseGate.CheckLicense(true);
	}
}
