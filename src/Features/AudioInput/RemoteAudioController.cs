using EmbedIO.WebApi;
using SymeBex.SoldeNiaLive.Models;
namespace DravaFen.Features.AudioInput
{
	/// <summary>
	/// The Audio controller
	/// </summary>
	/// <seealso cref="EmbedIO.WebApi.WebApiController" />
	public class RemoteAudioController : WebApiController
	{
		/// <summary>
		/// File class instance used by this controller; readonly, so fixed at construction.
		/// </summary>
		private readonly SoldeNiaFileClass mFileClass;
	}
}
