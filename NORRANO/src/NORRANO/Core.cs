/*
 * Holds application settings as one mutable object. Each public property only reads or writes its
 * private backing field, with no validation, events or side effects. Defaults come entirely from
 * field initializers: the first block of fields has none and starts at false or 0, while the later
 * fields get explicit numbers, Color instances built from channel values, fresh Location, Size and
 * Crop objects, or strings from StringTable. Reference-typed settings are returned by reference,
 * so a caller can change a stored setting without going through its setter.
 */
namespace NORRANO;

using Newtonsoft.Json;
using App.CertificatePrinting;
using StringResources;

[ByteFlag(1)]
[ByteData(0)]
public partial class Core
{
	/// <summary>
	/// These fields, down to useImageCounter, have no initializer, so every one starts at the C#
	/// default on a new instance. For example, rotation, imageCompression and each window-state int
	/// begin at 0, and every bool here begins false.
	/// </summary>
	private bool askBeforeSave;

	private bool cameraSettingsVisible;

	private bool flattenDate;

	private bool hideToTray;

	private int imageCompression;

	private bool limitImageSize;

	private bool lockOnExit;

	private bool lockedMode;

	private int mwCropWindowState;

	private int mwRulerType;

	private int mwScaleBarType;

	private bool mwUseCrop;

	private int mwWindowState;

	private bool nextCameraAuto;

	private int overlayCrossHairType;

	private int previewWindowState;

	private bool previewWindowVisible;

	private int resultImageSavingOption;

	private int rotation;

	private int rulerType;

	private int scaleBarType;

	private bool separateDay;

	private bool separateMonth;

	private bool separateYear;

	private bool setImageResolution;

	private bool showCaptureToClipboardButton;

	private bool showCaptureToTwainButton;

	private bool showCloseButton;

	private bool showProfileButton;

	private bool showUpdateAeAfButton;

	private bool touchscreenInterface;

	private bool twainBackup;

	private bool useImageCounter;

	/// <summary>
	/// Every property below is a bare pass-through. Setters accept any int, including negatives,
	/// and any reference, including null. Nothing clamps values or ties related settings together.
	/// </summary>
	public bool AskBeforeSave { get => askBeforeSave; set => askBeforeSave = value; }

	/// <summary>
	/// Defaults to -1 through calibrationIndex. That can never be a valid position in a zero-based
	/// list, so code that indexes with it must handle the case.
	/// </summary>
	public int CalibrationIndex { get => calibrationIndex; set => calibrationIndex = value; }

	public string CameraName { get => cameraName; set => cameraName = value; }

	public bool CameraSettingsVisible { get => cameraSettingsVisible; set => cameraSettingsVisible = value; }

	public bool CloseOnCapture { get => closeOnCapture; set => closeOnCapture = value; }

	public bool CompactMode { get => compactMode; set => compactMode = value; }

	public int DestinationFormat { get => destinationFormat; set => destinationFormat = value; }

	public bool EnableFaceDetection { get => enableFaceDetection; set => enableFaceDetection = value; }

	public bool EnableFaceTracking { get => enableFaceTracking; set => enableFaceTracking = value; }

	public bool EnableImageProcessing { get => enableImageProcessing; set => enableImageProcessing = value; }

	/// <summary>
	/// The setter replaces the whole list and accepts null. The getter returns the stored list
	/// itself, so Add or Remove on the result edits the setting directly. Items are typed object,
	/// so nothing here limits what they hold.
	/// </summary>
	public System.Collections.Generic.List<object> ExternalTools { get => externalTools; set => externalTools = value; }

	public int FaceTrackingSpeed { get => faceTrackingSpeed; set => faceTrackingSpeed = value; }

	public bool FlattenDate { get => flattenDate; set => flattenDate = value; }

	public bool HideToTray { get => hideToTray; set => hideToTray = value; }

	/// <summary>
	/// Nothing keeps ImageCompression at or below MaxImageCompression. A new instance has 0 here
	/// and 90 there.
	/// </summary>
	public int ImageCompression { get => imageCompression; set => imageCompression = value; }

	public int ImageCounter { get => imageCounter; set => imageCounter = value; }

	public string ImageFolder { get => imageFolder; set => imageFolder = value; }

	public string ImagePrefix { get => imagePrefix; set => imagePrefix = value; }

	public string ImageProcessingType { get => imageProcessingType; set => imageProcessingType = value; }

	public int ImageResolution { get => imageResolution; set => imageResolution = value; }

	public int ImageSizeLimit { get => imageSizeLimit; set => imageSizeLimit = value; }

	public string Language { get => language; set => language = value; }

	public string LastSavedToFolder { get => lastSavedToFolder; set => lastSavedToFolder = value; }

	public bool LimitImageSize { get => limitImageSize; set => limitImageSize = value; }

	public bool LockOnExit { get => lockOnExit; set => lockOnExit = value; }

	public bool LockedMode { get => lockedMode; set => lockedMode = value; }

	public int MaxImageCompression { get => maxImageCompression; set => maxImageCompression = value; }

	public int MwCalibrationIndex { get => mwCalibrationIndex; set => mwCalibrationIndex = value; }

	/// <summary>
	/// Location, Size and Crop values are returned by reference. Changing a member on the returned
	/// object alters the stored setting in place.
	/// </summary>
	public Location MwCropFormLocation { get => mwCropFormLocation; set => mwCropFormLocation = value; }

	public Size MwCropFormSize { get => mwCropFormSize; set => mwCropFormSize = value; }

	public Crop Crop { get => crop; set => crop = value; }

	public Size MwCropLastImageSize { get => mwCropLastImageSize; set => mwCropLastImageSize = value; }

	public int MwCropWindowState { get => mwCropWindowState; set => mwCropWindowState = value; }

	public Location MwFormLocation { get => mwFormLocation; set => mwFormLocation = value; }

	public Size MwFormSize { get => mwFormSize; set => mwFormSize = value; }

	/// <summary>
	/// Color is a class, so this getter returns the stored instance. Setting Red on the result
	/// changes MwRulerColor in place. Assigning one Color object to two properties makes both
	/// settings share it.
	/// </summary>
	public Color MwRulerColor { get => mwRulerColor; set => mwRulerColor = value; }

	public bool MwRulerGrid { get => mwRulerGrid; set => mwRulerGrid = value; }

	public int MwRulerType { get => mwRulerType; set => mwRulerType = value; }

	public Color MwScaleBarColor { get => mwScaleBarColor; set => mwScaleBarColor = value; }

	public int MwScaleBarType { get => mwScaleBarType; set => mwScaleBarType = value; }

	public bool MwUseCrop { get => mwUseCrop; set => mwUseCrop = value; }

	public bool MwUsePreviewSettings { get => mwUsePreviewSettings; set => mwUsePreviewSettings = value; }

	public int MwWindowState { get => mwWindowState; set => mwWindowState = value; }

	public bool NextCameraAuto { get => nextCameraAuto; set => nextCameraAuto = value; }

	public Color OverlayCrossHairColor { get => overlayCrossHairColor; set => overlayCrossHairColor = value; }

	public int OverlayCrossHairType { get => overlayCrossHairType; set => overlayCrossHairType = value; }

	public Color OverlayGridColor { get => overlayGridColor; set => overlayGridColor = value; }

	public int OverlayGridType { get => overlayGridType; set => overlayGridType = value; }

	public bool OverwriteExistingImage { get => overwriteExistingImage; set => overwriteExistingImage = value; }

	public Location PreviewWindowLocation { get => previewWindowLocation; set => previewWindowLocation = value; }

	public Size PreviewWindowSize { get => previewWindowSize; set => previewWindowSize = value; }

	public int PreviewWindowState { get => previewWindowState; set => previewWindowState = value; }

	public bool PreviewWindowVisible { get => previewWindowVisible; set => previewWindowVisible = value; }

	public int ProcessingWindowMode { get => processingWindowMode; set => processingWindowMode = value; }

	public int ResultImageSavingOption { get => resultImageSavingOption; set => resultImageSavingOption = value; }

	public int Rotation { get => rotation; set => rotation = value; }

	public Color RulerColor { get => rulerColor; set => rulerColor = value; }

	public bool RulerGrid { get => rulerGrid; set => rulerGrid = value; }

	public int RulerType { get => rulerType; set => rulerType = value; }

	public bool SaveCalibrationProfile { get => saveCalibrationProfile; set => saveCalibrationProfile = value; }

	public Color ScaleBarColor { get => scaleBarColor; set => scaleBarColor = value; }

	public int ScaleBarType { get => scaleBarType; set => scaleBarType = value; }

	public bool SeparateDay { get => separateDay; set => separateDay = value; }

	public bool SeparateMonth { get => separateMonth; set => separateMonth = value; }

	public bool SeparateYear { get => separateYear; set => separateYear = value; }

	public bool SetImageResolution { get => setImageResolution; set => setImageResolution = value; }

	public bool ShowCameraSettingsButton { get => showCameraSettingsButton; set => showCameraSettingsButton = value; }

	public bool ShowCaptureToClipboardButton { get => showCaptureToClipboardButton; set => showCaptureToClipboardButton = value; }

	public bool ShowCaptureToFileButton { get => showCaptureToFileButton; set => showCaptureToFileButton = value; }

	public bool ShowCaptureToTwainButton { get => showCaptureToTwainButton; set => showCaptureToTwainButton = value; }

	public bool ShowCloseButton { get => showCloseButton; set => showCloseButton = value; }

	public bool ShowProfileButton { get => showProfileButton; set => showProfileButton = value; }

	public bool ShowUpdateAeAfButton { get => showUpdateAeAfButton; set => showUpdateAeAfButton = value; }

	public int TlcInterval { get => tlcInterval; set => tlcInterval = value; }

	public bool TouchscreenInterface { get => touchscreenInterface; set => touchscreenInterface = value; }

	public bool TwainBackup { get => twainBackup; set => twainBackup = value; }

	public bool UseImageCounter { get => useImageCounter; set => useImageCounter = value; }

	public bool UseWindows10Theme { get => useWindows10Theme; set => useWindows10Theme = value; }

	public bool Windows10Checked { get => windows10Checked; set => windows10Checked = value; }

	/// <summary>
	/// No code keeps ZebraMinLightness below ZebraMaxLightness. The defaults are 2 and 253, and
	/// each setter accepts any int on its own.
	/// </summary>
	public int ZebraMaxLightness { get => zebraMaxLightness; set => zebraMaxLightness = value; }

	public int ZebraMinLightness { get => zebraMinLightness; set => zebraMinLightness = value; }

	public Color ZebraOverExpositionColor { get => zebraOverExpositionColor; set => zebraOverExpositionColor = value; }

	public Color ZebraUnderExpositionColor { get => zebraUnderExpositionColor; set => zebraUnderExpositionColor = value; }

	/// <summary>
	/// The fields from here on carry explicit defaults that are applied again for each new Core.
	/// Every Color, Size, Location, Crop and list default is a new object per instance, so two
	/// instances never share one.
	/// </summary>
	private int calibrationIndex = -1;

	/// <summary>
	/// StringTable.GetString8 runs once for each field that uses it: cameraName, imageFolder,
	/// imagePrefix and lastSavedToFolder. If a lookup throws, the exception leaves the constructor
	/// and no Core is created.
	/// </summary>
	private string cameraName = StringTable.GetString8();

	private bool closeOnCapture = true;

	private bool compactMode = true;

	private int destinationFormat = 2;

	private bool enableFaceDetection = true;

	private bool enableFaceTracking = true;

	private bool enableImageProcessing = true;

	/// <summary>
	/// Starts as an empty list rather than null, so a new instance can be enumerated at once.
	/// </summary>
	private System.Collections.Generic.List<object> externalTools = new System.Collections.Generic.List<object>();

	private int faceTrackingSpeed = 5;

	private int imageCounter = 1;

	private string imageFolder = StringTable.GetString8();

	private string imagePrefix = StringTable.GetString8();

	private string imageProcessingType = StringTable.GetString10();

	private int imageResolution = 300;

	private int imageSizeLimit = 4194304;

	private string language = StringTable.GetString11();

	private string lastSavedToFolder = StringTable.GetString8();

	private int maxImageCompression = 90;

	private int mwCalibrationIndex = -1;

	/// <summary>
	/// new Location() with no initializer leaves X, Y and IsEmpty at whatever Location itself sets.
	/// previewWindowLocation below, by contrast, sets all three explicitly.
	/// </summary>
	private Location mwCropFormLocation = new Location();

	private Size mwCropFormSize = new Size();

	private Crop crop = new Crop();

	private Size mwCropLastImageSize = new Size();

	private Location mwFormLocation = new Location();

	private Size mwFormSize = new Size();

	/// <summary>
	/// The object initializer runs after Color's own field initializers, so these values overwrite
	/// its 255 defaults. The result is Alpha 255 with Red, Green and Blue each at 128.
	/// </summary>
	private Color mwRulerColor = new Color { Alpha = 255, Blue = 128, Green = 128, Red = 128 };

	private bool mwRulerGrid = true;

	private Color mwScaleBarColor = new Color { Alpha = 255, Blue = 128, Green = 128, Red = 128 };

	private bool mwUsePreviewSettings = true;

	/// <summary>
	/// All three colour channels are overwritten to 0, and Alpha is restated as 255, which matches
	/// Color's default.
	/// </summary>
	private Color overlayCrossHairColor = new Color { Alpha = 255, Blue = 0, Green = 0, Red = 0 };

	/// <summary>
	/// Each colour channel is 211, replacing Color's 255 default.
	/// </summary>
	private Color overlayGridColor = new Color { Alpha = 255, Blue = 211, Green = 211, Red = 211 };

	private int overlayGridType = 3;

	private bool overwriteExistingImage = true;

	/// <summary>
	/// This and previewWindowSize are the only Location or Size defaults that set IsEmpty, here to
	/// false, along with concrete values (X and Y of 104).
	/// </summary>
	private Location previewWindowLocation = new Location { X = 104, Y = 104, IsEmpty = false };

	/// <summary>
	/// Height 494 and Width 739 are assigned by name, so their order in the initializer does not
	/// matter.
	/// </summary>
	private Size previewWindowSize = new Size { Height = 494, Width = 739, IsEmpty = false };

	private int processingWindowMode = 2;

	private Color rulerColor = new Color { Alpha = 255, Blue = 128, Green = 128, Red = 128 };

	private bool rulerGrid = true;

	private bool saveCalibrationProfile = true;

	private Color scaleBarColor = new Color { Alpha = 255, Blue = 128, Green = 128, Red = 128 };

	private bool showCameraSettingsButton = true;

	private bool showCaptureToFileButton = true;

	private int tlcInterval = 1;

	private bool useWindows10Theme = true;

	private bool windows10Checked = true;

	private int zebraMaxLightness = 253;

	private int zebraMinLightness = 2;

	/// <summary>
	/// Channels are assigned by name, so initializer order has no effect. The result is Red 144,
	/// Green 238, Blue 144, with Alpha 255.
	/// </summary>
	private Color zebraOverExpositionColor = new Color { Alpha = 255, Blue = 144, Green = 238, Red = 144 };

	/// <summary>
	/// Red stays at 255, the same as Color's default, while Green and Blue are overwritten to 0.
	/// </summary>
	private Color zebraUnderExpositionColor = new Color { Alpha = 255, Blue = 0, Green = 0, Red = 255 };
}
