/*
 * A user control that exposes fullscreen and enhancement-button switches and three button margins
 * as plain auto-properties, next to matching static DependencyProperty fields.
 */
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using SoldeNia.Standard.Models;
using SymeBex.SoldeNiaLive.ViewModels;
using System.Windows.Interop;
using SymeBex.DVR.Features.Encoding;
using DravaFen.Features.Output;
using SymeBex.Extensions;
using SoldeNia.Standard.Enum;
using GalaSoft.MvvmLight.Command;
using SoldeNia.Core.Features.Identity;

namespace DravaFen.Views;

public partial class Video : UserControl
{
	/// <summary>
	/// The dependency property fields are not registered, so they stay null and no binding can
	/// reach the properties below.
	/// </summary>
	public static readonly DependencyProperty EnhancementButtonMarginProperty;
	public static readonly DependencyProperty OverallButtonMarginProperty;
	public static readonly DependencyProperty PopOutButtonMarginProperty;
	public static readonly DependencyProperty ShowEnhancementButtonsProperty;
	public static readonly DependencyProperty ShowFullscreenProperty;

	/// <summary>
	/// Auto-property with its own backing field, separate from the ShowFullscreenProperty field
	/// above.
	/// </summary>
	public bool ShowFullscreen { get; set; }

	/// <summary>
	/// Thickness is a struct, so each margin is zero on all four sides until set.
	/// </summary>
	public Thickness EnhancementButtonMargin { get; set; }

	public Thickness PopOutButtonMargin { get; set; }

	public Thickness OverallButtonMargin { get; set; }

	public bool ShowEnhancementButtons { get; set; }
}
