/*
 * Values shared by the app's and the server's DTOs; with no explicit numbers, their order sets the
 * values, so iOS, AppStore and Pending are each 0.
 */
namespace ValroNor.DTO.Enums
{
    public enum OS
    {
        iOS,
        Android,
        WindowsPhone
    }

    public enum PaymentMethod
    {
        AppStore,
        PayPal,
        GoogleInAppBilling
    }

    public enum OrderStatus
    {
        Pending,
        Completed,
        Failed
    }
}
