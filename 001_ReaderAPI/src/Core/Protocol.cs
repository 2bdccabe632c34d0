/// <summary>
/// Imported by four GRP message files; it declares nothing.
/// </summary>
namespace ReaderAPI.Core.Protocol
{
}
