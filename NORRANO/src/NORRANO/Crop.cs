/*
 * Holds a crop rectangle as plain settable numbers plus a nested location and size, all starting
 * at zero with IsEmpty true; nothing here keeps the fields consistent.
 */
namespace NORRANO;

public class Crop
{
    public int Bottom { get; set; } = 0;
    public int Height { get; set; } = 0;
    public bool IsEmpty { get; set; } = true;
    public int Left { get; set; } = 0;
    public Location Location { get; set; } = new Location();
    public int Right { get; set; } = 0;
    public Size Size { get; set; } = new Size();
    public int Top { get; set; } = 0;
    public int Width { get; set; } = 0;
    public int X { get; set; } = 0;

    public int Y { get; set; } = 0;
}
