// Stand-in for EmbedIO.WebApi, part of the EmbedIO web server library, which no registry serves.
namespace EmbedIO.WebApi
{
    public class WebApiController
    {
    }
}
