// Stand-in for ToastNotifications, part of the ToastNotifications library, which no registry serves.
namespace ToastNotifications
{
    public class Notifier
    {
    }
}
