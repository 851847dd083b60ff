// Stand-in for ToastNotifications.Core, part of the ToastNotifications library, which no registry serves.
namespace ToastNotifications.Core
{
    public class MessageOptions
    {
    }
}
