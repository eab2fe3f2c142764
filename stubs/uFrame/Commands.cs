// Stand-in for the uFrame MVVM runtime: commands that call their controller method, then tell the views bound to them.
using System;
using System.Collections;

public interface ICommand
{
	object Parameter { get; set; }

	event Action OnCommandExecuted;

	IEnumerator Execute();
}

public interface ICommandWith<TArgument> : ICommand
{
}

public class CommandWithSender<TSender> : ICommand
{
	private readonly TSender sender;
	private readonly Action<TSender> handler;

	public CommandWithSender(TSender sender, Action<TSender> handler)
	{
		this.sender = sender;
		this.handler = handler;
	}

	public object Parameter { get; set; }

	public event Action OnCommandExecuted;

	public IEnumerator Execute()
	{
		handler(sender);
		if (OnCommandExecuted != null) {
			OnCommandExecuted();
		}
		return null;
	}
}

public class CommandWithSenderAndArgument<TSender, TArgument> : ICommandWith<TArgument>
{
	private readonly TSender sender;
	private readonly Action<TSender, TArgument> handler;

	public CommandWithSenderAndArgument(TSender sender, Action<TSender, TArgument> handler)
	{
		this.sender = sender;
		this.handler = handler;
	}

	public object Parameter { get; set; }

	public event Action OnCommandExecuted;

	public IEnumerator Execute()
	{
		handler(sender, (TArgument)Parameter);
		if (OnCommandExecuted != null) {
			OnCommandExecuted();
		}
		return null;
	}
}
