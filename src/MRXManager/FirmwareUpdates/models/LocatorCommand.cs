/*
 * Empty common base that lets text and file commands share one LocatorCommand list.
 */
namespace MRXManager.FirmwareUpdates.models
{
    internal abstract class LocatorCommand
    {
    }
}
