/// <summary>
/// Members are not in numeric order, and the values have gaps. SUCCESS is 0, SERVICE_MISSING 1,
/// SERVICE_VERSION_UPDATE_REQUIRED 2 and SERVICE_DISABLED 3. SERVICE_INVALID is 9, and
/// SERVICE_UPDATING is 18 even though it is declared second. Do not treat the values as contiguous
/// or as indexes. Casting an unlisted code gives a value that matches no member.
/// </summary>
public enum GP_PlayServicesStatus : int {
    /**
     * Success indicator constant. Use `ConnectionResult.isSuccess()` to check
     * if a result is successful rather than comparing with this constant.
     */
    SUCCESS = 0,

    /**
     * Local app device doesn't have a usable installation of "Google Play services" (the
     * core library that provides location-aware services). The user can take
     * an action, such as tapping on a button available from a dialog that the
     * error code brings up. That action can bring them to a page where they
     * can enable "Google Play services".
     *
     * @see com.google.android.gms.common.GooglePlayServicesUtil#GOOGLE_PLAY_SERVICES_PACKAGE Package
     * to update
     */
    SERVICE_MISSING = 1,
    
	/**
     * Local app device has "Google Play services", but Google Play Services needs to be updated to
     * work with this version of the app. This error can occur when downgrading
     * app that depends on a currently-installed version of Google Play
     * Services. Going to an associated activity will prompt the user to update
     * Google Play Services.
     *
     */
	SERVICE_UPDATING = 18,
	
    /**
     * Local app device of "Google Play services" is out of date. The user
     * can take an action, such as tapping on a button available from a dialog
     * that the error code brings up. That action takes them to a page where
     * they can update "Google Play services".
     *
     * @see com.google.android.gms.common.GooglePlayServicesUtil#isGooglePlayServicesAvailable
     */
    SERVICE_VERSION_UPDATE_REQUIRED = 2,

    /**
     * Local app device of "Google Play services" has been disabled. The current installation of
     * "Google Play services" is (perhaps) valid, but "Google Play services" is
     * currently disabled on the system. The user can take an action, such as
     * tapping on a button available from a dialog that the error code brings
     * up. That action takes them to a page where they can re-enable "Google
     * Play services".
     *
     * @see com.google.android.gms.common.GooglePlayServicesUtil#isGooglePlayServicesAvailable
     */
    SERVICE_DISABLED = 3,
    
    /**
     * The version of the Google Play services installed on this device is not authentic.
     */
	SERVICE_INVALID = 9
}
