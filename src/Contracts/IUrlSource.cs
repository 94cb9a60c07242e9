/*
 * Read-only contract pairing a display caption with a target URL.
 */
namespace Contracts
{
    public interface IUrlSource
    {
        string Caption
        {
            get;
        }

        string TargetUrl
        {
            get;
        }
    }
}
