/*
 * Declares an interface with no members and a class that implements it.
 */
namespace MobileEra.Models
{
    public interface IMobileInfo
    {
    }

    public class MobileInfo : IMobileInfo
    {
    }
}
