// Stand-in for the uFrame MVVM runtime: view models and their observable properties and collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

public abstract class ViewModel
{
	private string identifier;

	protected ViewModel()
	{
		Bind();
	}

	protected ViewModel(Controller controller, bool initialize = true) : this()
	{
		WireCommands(controller);
		if (initialize) {
			controller.Initialize(this);
		}
	}

	public virtual string Identifier
	{
		get { return identifier ?? (identifier = Guid.NewGuid().ToString()); }
		set
		{
			identifier = value;
			// Views whose identifier is this one share this view model.
			if (GameManager.ViewModels != null) {
				GameManager.ViewModels[value] = this;
			}
		}
	}

	public virtual void Bind()
	{
	}

	protected virtual void WireCommands(Controller controller)
	{
	}
}

public class P<T>
{
	private T value;
	private bool stored;

	public P(ViewModel owner, string propertyName)
	{
	}

	internal event Action<T> Changed;

	// The value stored before the latest one; null until a second value is stored.
	public object LastValue { get; private set; }

	public T Value
	{
		get { return value; }
		set
		{
			LastValue = stored ? (object)this.value : null;
			this.value = value;
			stored = true;
			if (Changed != null) {
				Changed(value);
			}
		}
	}
}

public class ModelCollection<T> : IList<T>
{
	private readonly List<T> items = new List<T>();

	public ModelCollection(ViewModel owner, string propertyName)
	{
	}

	public event Action<NotifyCollectionChangedEventArgs> CollectionChanged;

	public int Count
	{
		get { return items.Count; }
	}

	public bool IsReadOnly
	{
		get { return false; }
	}

	public T this[int index]
	{
		get { return items[index]; }
		set
		{
			T old = items[index];
			items[index] = value;
			Notify(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, old, index));
		}
	}

	public void Add(T item)
	{
		Insert(items.Count, item);
	}

	public void Insert(int index, T item)
	{
		items.Insert(index, item);
		Notify(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
	}

	public bool Remove(T item)
	{
		int index = items.IndexOf(item);
		if (index < 0) {
			return false;
		}
		RemoveAt(index);
		return true;
	}

	public void RemoveAt(int index)
	{
		T item = items[index];
		items.RemoveAt(index);
		Notify(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
	}

	// Reports every removed item, so views free what they made for each.
	public void Clear()
	{
		List<T> old = new List<T>(items);
		items.Clear();
		if (old.Count > 0) {
			Notify(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, old, 0));
		}
	}

	public bool Contains(T item)
	{
		return items.Contains(item);
	}

	public int IndexOf(T item)
	{
		return items.IndexOf(item);
	}

	public void CopyTo(T[] array, int arrayIndex)
	{
		items.CopyTo(array, arrayIndex);
	}

	public IEnumerator<T> GetEnumerator()
	{
		return items.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return items.GetEnumerator();
	}

	private void Notify(NotifyCollectionChangedEventArgs args)
	{
		if (CollectionChanged != null) {
			CollectionChanged(args);
		}
	}
}
