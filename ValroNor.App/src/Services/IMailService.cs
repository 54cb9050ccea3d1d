/*
 * An interface without members, so implementing it promises nothing.
 */
namespace ValroNor.App.Services
{
    public interface IMailService
    {
    }
}
