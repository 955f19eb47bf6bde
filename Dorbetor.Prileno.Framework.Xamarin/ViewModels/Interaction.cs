/*
 * Lets a view model signal its view: Raise fires Requested with no payload or with the request
 * wrapped in ValueEventArgs, and does nothing when no handler is attached.
 */
using System;
using Dorbetor.Prileno.Framework.Xamarin.Core;

namespace Dorbetor.Prileno.Framework.Xamarin.ViewModels
{
	public class Interaction : IInteraction
	{
		public event EventHandler Requested;

		public void Raise()
		{
			Requested?.Invoke(this, EventArgs.Empty);
		}
	}

	public class Interaction<T> : IInteraction<T>
	{
		public event EventHandler<ValueEventArgs<T>> Requested;

		public void Raise(T request)
		{
			Requested?.Invoke(this, new ValueEventArgs<T>(request));
		}
	}
}
