// Stand-in for the uFrame MVVM runtime: bindings that call a view's hooks when its view model changes.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

public static class ViewBindings
{
	// The hook gets the current value at once, then every later one; with onlyWhenChanged, a set that stores the same object again is dropped.
	public static IDisposable BindProperty<T>(this IBindable bindable, P<T> property, Action<T> changed, bool onlyWhenChanged = true)
	{
		object last = property.Value;
		changed(property.Value);
		Action<T> handler = value => {
			if (!onlyWhenChanged || !ReferenceEquals(last, value)) {
				last = value;
				changed(value);
			}
		};
		property.Changed += handler;
		return Keep(bindable, () => property.Changed -= handler);
	}

	// The hook for added items gets the items already there at once.
	public static IDisposable BindCollection<T>(this IBindable bindable, ModelCollection<T> collection, Action<T> added, Action<T> removed)
	{
		foreach (T item in new List<T>(collection)) {
			added(item);
		}
		Action<NotifyCollectionChangedEventArgs> handler = args => {
			if (args.OldItems != null) {
				foreach (T item in args.OldItems) {
					removed(item);
				}
			}
			if (args.NewItems != null) {
				foreach (T item in args.NewItems) {
					added(item);
				}
			}
		};
		collection.CollectionChanged += handler;
		return Keep(bindable, () => collection.CollectionChanged -= handler);
	}

	public static IDisposable BindCommandExecuted(this IBindable bindable, ICommand command, Action executed)
	{
		command.OnCommandExecuted += executed;
		return Keep(bindable, () => command.OnCommandExecuted -= executed);
	}

	private static IDisposable Keep(IBindable bindable, Action unbind)
	{
		Binding binding = new Binding(unbind);
		((ViewBase)bindable).bindings.Add(binding);
		return binding;
	}

	private class Binding : IDisposable
	{
		private Action unbind;

		public Binding(Action unbind)
		{
			this.unbind = unbind;
		}

		public void Dispose()
		{
			if (unbind != null) {
				unbind();
				unbind = null;
			}
		}
	}
}
