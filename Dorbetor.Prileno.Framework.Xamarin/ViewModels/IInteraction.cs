/*
 * Lets code raise a request that subscribers of Requested receive, either bare or carrying a typed
 * value.
 */
using System;
using Dorbetor.Prileno.Framework.Xamarin.Core;

namespace Dorbetor.Prileno.Framework.Xamarin.ViewModels
{
	public interface IInteraction
	{
		event EventHandler Requested;

		void Raise();
	}

	public interface IInteraction<T>
	{
		event EventHandler<ValueEventArgs<T>> Requested;

		void Raise(T request);
	}
}
