/*
 * Holds one RGBA colour as four separately settable int channels. Each channel starts at 255 and
 * is stored without any range check.
 */
namespace NORRANO;

public class Color
{
    public int Alpha { get => alpha; set => alpha = value; }
    public int Blue { get => blue; set => blue = value; }
    public int Green { get => green; set => green = value; }
    public int Red { get => red; set => red = value; }

    private int alpha = 255;
    private int blue = 255;
    private int green = 255;
    private int red = 255;
}
