/*
 * Pairs a presentation with a read-only access code, both open to binding.
 */
using GalaSoft.MvvmLight;
using SoldeNia.Standard.Models;

namespace DravaFen.Models;

public class PresentationAccessCodeEntry : ObservableObject
{
	private string accessCode;

	public string AccessCode => accessCode;

	public Presentation Presentation { get; init; }
}
