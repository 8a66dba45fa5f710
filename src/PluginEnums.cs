/// <summary>
/// Declares integer-backed enums with explicit values, so each member keeps a fixed number when
/// cast to or from int or stored. Nothing here has logic; the only rules are the numbers
/// themselves. Several enums share a shape but not always a numbering, and some use unusual values,
/// such as Yes being 0 in AN_Bool, so values passed between enums or to native code should be
/// matched member by member.
/// </summary>
public enum AN_Bool {
	Yes = 0,
	No = 1
}

public enum AN_CameraCaptureType {
	Thumbnail = 0,
	FullSizePhoto = 1
}

public enum AN_ExternalStorageType {
	Music = 0,
	Podcasts = 1,
	Ringtones = 2,
	Alarms = 3,
	Notifications = 4,
	Pictures = 5,
	Movies = 6,
	Download = 7,
	DCIM = 8,
	Documents = 9
}

public enum AN_InAppType {
	Consumable = 0,
	NonConsumable = 1,
	Subscription = 2
}

public enum AN_LicenseErrorCode {
	ERROR_NONE = 0,
	ERROR_RETRY = 1,
	ERROR_CHECK_IN_PROGRESS = 2,
	ERROR_INVALID_PACKAGE_NAME = 3,
	ERROR_INVALID_PUBLIC_KEY = 4,
	ERROR_MISSING_PERMISSION = 5,
	ERROR_NON_MATCHING_UID = 6,
	ERROR_NOT_MARKET_MANAGED = 7,
	ERROR_UNKNOWN = 8
}

public enum AN_LicenseStatusCode {
	RESULT_ALLOW = 0,
	RESULT_DONTALLOW = 1,
	RESULT_ERROR = 2
}

/// <summary>
/// Granted is 0 and denied is -1, so a test such as value &gt; 0 matches neither member.
/// </summary>
public enum AN_PermissionState {
	PERMISSION_GRANTED = 0,
	PERMISSION_DENIED = -1
}

public enum AN_PlusBtnAnnotation {
	ANNOTATION_NONE = 0,
	ANNOTATION_BUBBLE = 1,
	ANNOTATION_INLINE = 2
}

public enum AN_PlusBtnSize {
	SIZE_SMALL = 0,
	SIZE_MEDIUM = 1,
	SIZE_TALL = 2,
	SIZE_STANDARD = 3
}

public enum AN_PushNotificationService {
	Google = 0,
	OneSignal = 1,
	Parse = 2
}

/// <summary>
/// Numbering starts at 1, so default(AN_SoomlaEventType), which is 0, matches no member.
/// </summary>
public enum AN_SoomlaEventType {
	SOOMLA_EVENT_STARTED = 1,
	SOOMLA_EVENT_FINISHED = 2,
	SOOMLA_EVENT_CNACELED = 3,
	SOOMLA_EVENT_FAILED = 4
}

public enum AN_SoomlaSocialProvider {
	FACEBOOK = 1,
	TWITTER = 2,
	GOOGLE = 3,
	INSTAGRAM = 4
}

/// <summary>
/// OK is -1 and canceled is 0, so a zero result means cancellation, not success.
/// </summary>
public enum AdroidActivityResultCodes {
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1
}

public enum AndroidCameraImageFormat {
	JPG = 0,
	PNG = 1
}

public enum AndroidDialogResult {
	YES = 0,
	NO = 1,
	RATED = 2,
	REMIND = 3,
	DECLINED = 4,
	CLOSED = 5
}

/// <summary>
/// None is last at 6 rather than 0, so default(Area) is Top.
/// </summary>
public enum Area {
	Top = 0,
	Left = 1,
	Right = 2,
	Normal = 3,
	CornerLeft = 4,
	CornerRight = 5,
	None = 6
}

public enum Direction {
	Left = 0,
	Right = 1,
	Both = 2
}

/// <summary>
/// Starts at 1, so an unset field of this type holds 0, which is no named size.
/// </summary>
public enum GADBannerSize {
	BANNER = 1,
	SMART_BANNER = 2,
	FULL_BANNER = 3,
	LEADERBOARD = 4,
	MEDIUM_RECTANGLE = 5
}

public enum GADInAppResolution {
	RESOLUTION_SUCCESS = 0,
	RESOLUTION_FAILURE = 1,
	RESOLUTION_INVALID_PRODUCT = 2,
	RESOLUTION_CANCELLED = 3
}

/// <summary>
/// GLOBAL is 1 and FRIENDS is 0 here, the reverse of GPCollectionType, so casting one to the other
/// through int swaps their meaning.
/// </summary>
public enum GK_CollectionType {
	GLOBAL = 1,
	FRIENDS = 0
}

public enum GK_InviteRecipientResponse {
	Accepted = 0,
	Declined = 1,
	Failed = 2,
	Incompatible = 3,
	UnableToConnect = 4,
	NoAnswer = 5
}

public enum GK_MatchSendDataMode {
	RELIABLE = 0,
	UNRELIABLE = 1
}

public enum GK_MatchType {
	TurnBased = 0,
	RealTime = 1
}

public enum GK_PhotoSize {
	GKPhotoSizeSmall = 0,
	GKPhotoSizeNormal = 1
}

public enum GK_PlayerConnectionState {
	Unknown = 0,
	Connected = 1,
	Disconnected = 2
}

/// <summary>
/// Members are listed from high to low, but the numbers match GPBoardTimeSpan, so int casts between
/// the two keep their meaning.
/// </summary>
public enum GK_TimeSpan {
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}

public enum GK_TurnBasedMatchStatus {
	Unknown = 0,
	Open = 1,
	Ended = 2,
	Matching = 3
}

public enum GK_TurnBasedParticipantStatus {
	Unknown = 0,
	Invited = 1,
	Declined = 2,
	Matching = 3,
	Active = 4,
	Done = 5
}

public enum GPAchievementState {
	STATE_UNLOCKED = 0,
	STATE_REVEALED = 1,
	STATE_HIDDEN = 2
}

public enum GPAchievementType {
	TYPE_STANDARD = 0,
	TYPE_INCREMENTAL = 1
}

public enum GPBoardTimeSpan {
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}

public enum GPCollectionType {
	GLOBAL = 0,
	FRIENDS = 1
}

public enum GPConnectionState {
	STATE_UNCONFIGURED = 0,
	STATE_DISCONNECTED = 1,
	STATE_CONNECTING = 2,
	STATE_CONNECTED = 3
}

public enum GPGameRequestType {
	TYPE_GIFT = 1,
	TYPE_WISH = 2
}

/// <summary>
/// Levels rise with severity from 0, so a numeric comparison orders them.
/// </summary>
public enum GPLogLevel {
	VERBOSE = 0,
	INFO = 1,
	WARNING = 2,
	ERROR = 3
}

/// <summary>
/// Values are not contiguous: they jump from 7 to 14 and then to 2000–2003, so they cannot serve as
/// array indices or a 0..N loop range.
/// </summary>
public enum GP_AppStateStatusCodes {
	STATUS_OK = 0,
	STATUS_INTERNAL_ERROR = 1,
	STATUS_CLIENT_RECONNECT_REQUIRED = 2,
	STATUS_NETWORK_ERROR_STALE_DATA = 3,
	STATUS_NETWORK_ERROR_NO_DATA = 4,
	STATUS_NETWORK_ERROR_OPERATION_DEFERRED = 5,
	STATUS_NETWORK_ERROR_OPERATION_FAILED = 6,
	STATUS_DEVELOPER_ERROR = 7,
	STATUS_INTERRUPTED = 14,
	STATUS_TIMEOUT = 15,
	STATUS_WRITE_OUT_OF_DATE_VERSION = 2000,
	STATUS_WRITE_SIZE_EXCEEDED = 2001,
	STATUS_STATE_KEY_NOT_FOUND = 2002,
	STATUS_STATE_KEY_LIMIT_EXCEEDED = 2003
}

/// <summary>
/// Shares its first three values with AdroidActivityResultCodes and adds codes from 10001 upward.
/// </summary>
public enum GP_GamesActivityResultCodes {
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1,
	RESULT_RECONNECT_REQUIRED = 10001,
	RESULT_SIGN_IN_FAILED = 10002,
	RESULT_LICENSE_FAILED = 10003,
	RESULT_APP_MISCONFIGURED = 10004,
	RESULT_LEFT_ROOM = 10005,
	RESULT_NETWORK_FAILURE = 10006,
	RESULT_SEND_REQUEST_FAILED = 10007,
	RESULT_INVALID_ROOM = 10008
}
