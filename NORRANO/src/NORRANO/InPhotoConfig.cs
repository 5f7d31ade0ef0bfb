namespace NORRANO;

/// <summary>
/// Session config of the InPhoto camera program (its Config.json).
/// </summary>
public class InPhotoConfig
{
    public Core Core { get; set; } = new Core();

    public BackgroundCorrection BackgroundCorrection { get; set; } = new BackgroundCorrection();

    public Common Common { get; set; } = new Common();
}
