/*
 * Keeps app configuration as typed static properties over the CrossSettings.Current key-value
 * store. Each property pairs a private string key with a typed default. The getter returns the
 * stored value, or the default when the key is absent, and the setter writes through
 * AddOrUpdateValue. Defaults are never written to the store, so after Reset clears it, every
 * getter falls back to its default again. MinimumMobileAppVersion is stored as an int and cast
 * back to the MobileAppVersion enum when read.
 */
using System;
using ZenneVio.Infrastructure.Enumerations;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace ZenneVio.Helpers
{
  /// <summary>
	/// This is the Settings static class that can be used in your Core solution or in any
	/// of your client applications. All settings are laid out the same exact way with getters
	/// and setters. 
	/// </summary>
	public static class Settings
  {
    /// <summary>
    /// These strings name the entries in the persisted store. Renaming one leaves values saved
    /// under the old name unreachable, so reads return the default.
    /// </summary>
    private const string MinimumMobileAppVersionKey = "minimum_mobile_app_version_key";

    private const string AccessToken = "access_token";

    private const string UserIdKey = "user_id";
    private const string ParentWelcomeMessageKey = "parent_welcome_message";
    private const string ChildWelcomeMessageKey = "child_welcome_message";
    private const string ShowServerEndpointKey = "show_server_endpoint";
    private const string ServerEndpointKey = "server_endpoint";
    private const string AddExistingImageKey = "mobile_setting_addexistingimage";

    private const string TrackedItemsEnabledKey = "tracked_items_enabled";

    private const string TransectSubmittedCountEnabledKey = "transect_submitted_count_enabled";

    private const string RandomiserEnabledKey = "randomiser_enabled_key";
    private const string RandomiserInProgressLimitKey = "randomiser_in_progress_limit";
    private const string RandomiserTitleKey = "randomiser_title";
    private const string RandomiserUseListLocationOnlyKey = "randomiser_use_list_location_only";

    /// <summary>
    /// Defaults are used only when a key has no stored value. Their types (int, string, Guid, bool)
    /// select the matching GetValueOrDefault overload.
    /// </summary>
    private static readonly int MinimumMobileAppVersionDefault = (int)MobileAppVersion.Version2;

    /// <summary>
    /// An empty string is what reads return when no token has been stored or the store was reset.
    /// </summary>
    private static readonly string AccessTokenDefault = string.Empty;

    /// <summary>
    /// Guid.Empty is returned when no user id has been stored.
    /// </summary>
    private static readonly Guid UserIdDefault = Guid.Empty;
    private static readonly string ParentWelcomeMessageDefault = string.Empty;
    private static readonly string ChildWelcomeMessageDefault = string.Empty;
    private static readonly bool ShowServerEndpointDefault = false;
    /// <summary>
    /// Returned whenever no endpoint has been saved, including after Reset.
    /// </summary>
    private static readonly string ServerEndpointDefault = "https://surveys.example";
    /// <summary>
    /// AddExistingImage is the only boolean setting here that defaults to true.
    /// </summary>
    private static readonly bool AddExistingImageDefault = true;

    private static readonly bool TrackedItemsEnabledDefault = false;

    private static readonly bool TransectSubmittedCountEnabledDefault = false;

    private static readonly bool RandomiserEnabledDefault = false;
    /// <summary>
    /// With no stored value, the in-progress limit reads as 1.
    /// </summary>
    private static readonly int RandomiserInProgressLimitDefault = 1;
    private static readonly string RandomiserTitleDefault = "Randomiser";
    private static readonly bool RandomiserUseListLocationOnlyDefault = false;

    /// <summary>
    /// The store is looked up on every access rather than cached in a field.
    /// </summary>
    private static ISettings AppSettings => CrossSettings.Current;

    public static void Reset()
    {
      // After clearing, every property in this class reads its default until it is set again.
      AppSettings.Clear();
    }

    public static MobileAppVersion MinimumMobileAppVersion
    {
      // The enum round-trips through its int value. For example, the default Version2 is read back
      // from its stored integer, and an int with no matching member still casts without error.
      get => (MobileAppVersion)AppSettings.GetValueOrDefault(MinimumMobileAppVersionKey, MinimumMobileAppVersionDefault);
      set => AppSettings.AddOrUpdateValue(MinimumMobileAppVersionKey, (int)value);
    }

    public static string AuthAccessToken
    {
      get => AppSettings.GetValueOrDefault(AccessToken, AccessTokenDefault);
      // Each setter writes straight to the store, and values are stored as given with no checks in
      // this class.
      set => AppSettings.AddOrUpdateValue(AccessToken, value);
    }

    public static Guid UserId
    {
      get => AppSettings.GetValueOrDefault(UserIdKey, UserIdDefault);
      set => AppSettings.AddOrUpdateValue(UserIdKey, value);
    }

    public static string ParentWelcomeMessage
    {
      get => AppSettings.GetValueOrDefault(ParentWelcomeMessageKey, ParentWelcomeMessageDefault);
      set => AppSettings.AddOrUpdateValue(ParentWelcomeMessageKey, value);
    }

    public static string ChildWelcomeMessage
    {
      get => AppSettings.GetValueOrDefault(ChildWelcomeMessageKey, ChildWelcomeMessageDefault);
      set => AppSettings.AddOrUpdateValue(ChildWelcomeMessageKey, value);
    }

    public static bool ShowServerEndpoint
    {
      get => AppSettings.GetValueOrDefault(ShowServerEndpointKey, ShowServerEndpointDefault);
      set => AppSettings.AddOrUpdateValue(ShowServerEndpointKey, value);
    }

    public static string ServerEndpoint
    {
      get => AppSettings.GetValueOrDefault(ServerEndpointKey, ServerEndpointDefault);
      set => AppSettings.AddOrUpdateValue(ServerEndpointKey, value);
    }

    public static bool AddExistingImage
    {
      get => AppSettings.GetValueOrDefault(AddExistingImageKey, AddExistingImageDefault);
      set => AppSettings.AddOrUpdateValue(AddExistingImageKey, value);
    }

    public static bool TrackedItemsEnabled
    {
      get => AppSettings.GetValueOrDefault(TrackedItemsEnabledKey, TrackedItemsEnabledDefault);
      set => AppSettings.AddOrUpdateValue(TrackedItemsEnabledKey, value);
    }

    public static bool TransectSubmittedCountEnabled
    {
      get => AppSettings.GetValueOrDefault(TransectSubmittedCountEnabledKey, TransectSubmittedCountEnabledDefault);
      set => AppSettings.AddOrUpdateValue(TransectSubmittedCountEnabledKey, value);
    }

    public static bool RandomiserEnabled
    {
      get => AppSettings.GetValueOrDefault(RandomiserEnabledKey, RandomiserEnabledDefault);
      set => AppSettings.AddOrUpdateValue(RandomiserEnabledKey, value);
    }

    public static int RandomiserInProgressLimit
    {
      // A stored value replaces the default of 1 as it is, and no range is enforced here.
      get => AppSettings.GetValueOrDefault(RandomiserInProgressLimitKey, RandomiserInProgressLimitDefault);
      set => AppSettings.AddOrUpdateValue(RandomiserInProgressLimitKey, value);
    }

    public static string RandomiserTitle
    {
      get => AppSettings.GetValueOrDefault(RandomiserTitleKey, RandomiserTitleDefault);
      set => AppSettings.AddOrUpdateValue(RandomiserTitleKey, value);
    }

    public static bool RandomiserUseListLocationOnly
    {
      get => AppSettings.GetValueOrDefault(RandomiserUseListLocationOnlyKey, RandomiserUseListLocationOnlyDefault);
      set => AppSettings.AddOrUpdateValue(RandomiserUseListLocationOnlyKey, value);
    }
  }
}
