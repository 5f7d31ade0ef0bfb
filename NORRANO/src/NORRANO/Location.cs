/*
 * Stores a point's coordinates, zero by default, with IsEmpty set.
 */
namespace NORRANO;

public class Location
{
    public bool IsEmpty { get; set; } = true;
    public int X { get; set; } = 0;
    public int Y { get; set; } = 0;
}
