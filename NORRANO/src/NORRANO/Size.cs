/*
 * Stores width and height, zero by default, with IsEmpty set.
 */
namespace NORRANO;

public class Size
{
    public int Height { get; set; } = 0;
    public bool IsEmpty { get; set; } = true;
    public int Width { get; set; } = 0;
}
