/*
 * Interface that asks the platform whether the device is plugged in.
 */
namespace ElraLin
{
    public interface IBatteryExtra
    {
        bool IsPluggedIn();
    }
}
