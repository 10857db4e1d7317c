/*
 * Decides whether the program may run from a stored key and a trial date, keeping every result in
 * static flags. CheckLicense(true) reads the key from isolated storage, or from a file named by a
 * resource string, which it then saves to storage. It validates the key through AesSerialize and
 * falls back to the registry trial check when the key is not usable. GetLicenseStatus and the
 * IsValid, IsKeyValid and UsesStorage getters only report these flags, so they reflect whatever
 * the last check set.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;
using Velrorix;

/// <summary>
/// 프로그램의 사용가능여부 정보를 시리얼라이즈하고,
/// 해당 정보를 읽어서 사용가능 여부를 결정한다.
/// </summary>
internal sealed class LicenseGate : DependencyObject
{
    public LicenseGate()
	{
		
	}

	#region Private Field
	/// <summary>
	/// 시리얼라이저
	/// </summary>
    private static AesSerialize Ser = new AesSerialize();
	/// <summary>
	/// 정상정보 여부
	/// </summary>
	private static bool IsReceiveData = false;
	/// <summary>
	/// 사용기간 내 여부
	/// </summary>
	private static bool IsUsableTime = false;
	/// <summary>
	/// 사용 가능 여부
	/// </summary>
	private static bool IsUsingValidate = false;
	/// <summary>
	/// 저장된 키 사용 여부.
	/// </summary>
	private static bool IsHandling = false;
	/// <summary>
	/// 체험 기간 내 여부.
	/// </summary>
	private static bool IsTrialPeriod = false;
	/// <summary>
	/// 체험 기간의 남은 일수.
	/// </summary>
	private static int Day;
    #endregion

    /// <summary>
	/// 프로그램 정보를 시리얼라이즈
	/// </summary>
    public static void SaveStoredKey(string key)
    {
        // Machine-scoped isolated storage for this assembly, so every user of the machine sees the
        // same stored key.
        IsolatedStorageFile store = IsolatedStorageFile.GetMachineStoreForAssembly();

        if (store.DirectoryExists(ResourceStrings.GetString(1610985268)) == false)
        {
            store.CreateDirectory(ResourceStrings.GetString(1610985268));
        }

        // FileMode.Create replaces any earlier content, so only the last saved key is kept.
        using (IsolatedStorageFileStream isfs = new IsolatedStorageFileStream(ResourceStrings.GetString(1610985274), FileMode.Create, FileAccess.Write, store))
        {
            using (TextWriter tw = new StreamWriter(isfs))
            {
                tw.Write(key);

                tw.Flush();
                tw.Close();
            }
        }
    }
	/// <summary>
	/// 프로그램의 사용 상태를 나타내는 문자열을 반환
	/// </summary>
	public static string GetLicenseStatus()
	{
		if(IsHandling == true)
        {
            return DeSerializeExpire();
        }
        else if( IsTrialPeriod == true )
        {
            return string.Format(LicenseResource.GetRemainingDaysFormat(), Day);
        }

        return LicenseResource.GetDemoCaption();
    }

	/// <summary>
	/// 저장된 키 정보를 읽어서 반환한다. 저장된 정보가 없으면 파일에서 읽어 저장한다.
	/// </summary>
    private static string DeSerializeExpire()
    {
        string enc;
        IsolatedStorageFile store = IsolatedStorageFile.GetMachineStoreForAssembly();
        if (store.FileExists(ResourceStrings.GetString(1610985274)) == true)
        {
            using (IsolatedStorageFileStream isfs = new IsolatedStorageFileStream(ResourceStrings.GetString(1610985274), FileMode.Open, FileAccess.Read, store))
            {
                using (TextReader tr = new StreamReader(isfs))
                {
                    enc = tr.ReadLine();
                    tr.Close();
                }
            }
        }
        else
        {
            using (TextReader tr = new StreamReader(ResourceStrings.GetString(1610985244)))
            {
                enc = tr.ReadLine();
                tr.Close();
            }

            // Saving the key read from the file makes later calls take the isolated storage branch
            // instead of reading the file again.
            if (enc != string.Empty)
            {
                SaveStoredKey(enc);
            }
        }
        return enc;
    }

	public static bool ValidateKey(string enc, out string message)
    {
        IsReceiveData = Ser.DeSerialize(enc, out message);
        if (IsReceiveData)
        {
            DateTime expireDate = Ser.GetExpireDate(enc);
            // TimeSpan.Days truncates toward zero, so a key expiring at 00:00 today, checked at
            // 12:00, gives -12 hours, which is 0 days, and still counts as usable. Only a full day
            // past the expiry gives -1.
            IsUsableTime = expireDate.Subtract(DateTime.Now).Days >= 0;
            message += " " + LicenseResource.GetRestPeriodLabel() + " " + expireDate.ToString("yyyy-MM-dd");
        }
        IsUsingValidate = (IsReceiveData && IsUsableTime) == true ? true : false;
        return IsReceiveData;
    }

	public static bool CheckLicense( bool usePrimaryHandler )
	{
		if ( usePrimaryHandler )
        {
            // This local shadows the static IsReceiveData, so it only tracks whether reading the
            // key threw. The static field is set inside ValidateKey.
            bool IsReceiveData = true;
            string strEnc = string.Empty;
            try
            {
                strEnc = DeSerializeExpire();
            }
            catch( Exception e )
            {
                IsReceiveData = false;
                App.Log.Error( ResourceStrings.GetString(1610985420) );
                App.Log.Error( e.Message );
            }

            if( IsReceiveData )
            {
                IsHandling = true;
                string message;
                bool IsReceiveData2 = ValidateKey( strEnc , out message );

                // This overwrites the flag ValidateKey just set, so here IsUsingValidate means
                // only that the key decoded. The next step adds the expiry test against today's
                // date, e.g. an expiry of tomorrow at 00:00 gives 1 day and keeps it true.
                IsUsingValidate = IsReceiveData2;
                if( IsUsingValidate )
                {
                    AesSerialize serializer = new AesSerialize();
                    int RestDate = serializer.GetExpireDate( strEnc ).Subtract( DateTime.Today ).Days;
                    IsUsingValidate &= RestDate >= 0;
                }
            }

            // The trial check runs when reading the key threw, or when the key was invalid or
            // expired. With usePrimaryHandler false, nothing is checked and the flags from earlier
            // calls decide the result.
            if ( !IsUsingValidate )
            {
                IsTrialPeriod = CheckTrialPeriod();
            }
        }

		return IsUsingValidate || IsTrialPeriod;
	}

	#region Private Method

    /// <summary>
    /// 등록된 날짜까지 남은 기간이 있는지 판별한다.
    /// </summary>
    public static bool CheckTrialPeriod()
	{
		// Day counts from today to the registry date, so the trial holds only while that date is
		// still ahead. A missing registry key gives -1 and a date equal to today gives 0, and both
		// fail.
		Day = getInstalledDate();
		return Day > 0;
	}

	/// <summary>
	/// 레지스트리에 등록된 날짜에서 오늘까지의 일수. 등록 정보가 없으면 -1.
	/// </summary>
    private static int getInstalledDate()
    {
        Microsoft.Win32.RegistryKey rk = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32);
        Microsoft.Win32.RegistryKey resultKey = rk.OpenSubKey(ResourceStrings.GetString(1610985386));

        if (resultKey == null)
        {
            return -1;
        }
        
        DateTime installDate = DateTime.FromBinary(long.Parse((string)resultKey.GetValue(ResourceStrings.GetString(1610985373))));
        TimeSpan serialDay = installDate.Subtract(DateTime.Today.Date);
        return serialDay.Days;

	}
	#endregion

    #region Public Property
	public static bool IsValid()
	{
		return IsUsingValidate;
	}

	public static bool IsKeyValid()
	{
		return IsReceiveData;
	}

	public static bool UsesStorage()
	{
        return IsHandling;
	}
	#endregion

}
